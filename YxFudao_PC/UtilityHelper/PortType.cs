/*
 * Transport protocol choice: TCP is 0 and UDP is 1.
 */
namespace YxFudao_PC.UtilityHelper
{
    public enum PortType
    {
        TCP,
        UDP
    };
}
