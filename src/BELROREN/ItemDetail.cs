/*
 * A protobuf-net contract with no declared members, which keeps every field it reads in its
 * extension object for writing back.
 */
using System;
using ProtoBuf;

namespace BELROREN
{
    [global::ProtoBuf.ProtoContract(Name = @"ItemDetail")]
    [Serializable]
    public class ItemDetail : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
