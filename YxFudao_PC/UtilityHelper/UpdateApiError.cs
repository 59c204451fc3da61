/*
 * Update API result: 0 for success, 1 for failure.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum UpdateApiError
    {
        SUCCESS = 0,
        FAIL = 1
    }
}
