/*
 * Names the transport protocol for a port; TCP is 0 and UDP is 1.
 */
namespace sellaVio.UtilityHelper
{
    public enum PortType { TCP, UDP };

}
