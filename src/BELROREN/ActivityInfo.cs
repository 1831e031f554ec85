/*
 * A protobuf-net message that declares no members; any field read lands in the lazily created
 * extension object, so writing reproduces it.
 */
using System;
using ProtoBuf;

namespace BELROREN
{
    [global::ProtoBuf.ProtoContract(Name = @"ActivityInfo")]
    [Serializable]
    public class ActivityInfo : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
