/*
 * Protobuf message with no declared fields; any unknown fields read from the wire are kept in its
 * extension data.
 */
using ProtoBuf;

namespace Fudaocmd
{
	[ProtoContract]
	public class OpenVideo : IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
