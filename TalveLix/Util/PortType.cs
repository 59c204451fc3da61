/*
 * Transport protocol of a port: TCP is zero, UDP one.
 */
namespace TalveLix.Util
{
    public enum PortType
    {
        TCP = 0, UDP = 1
    }
}
