/*
 * Worker outcome codes starting at 1, so 0 has no name.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum RunWorkerResult
    {
        sucess = 1,
        fail = 2
    }
}
