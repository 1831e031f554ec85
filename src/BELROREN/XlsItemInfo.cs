/*
 * Protobuf container that carries a list of ItemDetail records as field 1 and keeps any
 * unrecognised fields so they are written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BELROREN
{
    [global::ProtoBuf.ProtoContract(Name = @"XlsItemInfo")]
    [Serializable]
    public class XlsItemInfo : IExtensible
    {
        public XlsItemInfo()
        {

        }

        /// <summary>
        /// The list is created once and has no setter, so deserialization appends into it in place
        /// and callers must add or clear items rather than replace it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemDetail> _datas = new global::System.Collections.Generic.List<ItemDetail>();
        [global::ProtoBuf.ProtoMember(1, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDetail> datas
        {
            get { return _datas; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Storage for unknown fields is created only when createIfMissing is true.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

    }
}
