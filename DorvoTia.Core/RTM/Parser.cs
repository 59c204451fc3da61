/*
 * Defines a callback type that takes one Packet and returns nothing.
 */
namespace DorvoTia.Core.RTM
{
    public delegate void Parser(Packet packet);
}
