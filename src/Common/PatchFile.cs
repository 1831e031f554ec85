/*
 * Protobuf-net message holding a file name and integer patch type, whose extension object keeps
 * unknown fields read from the wire.
 */
using System;
using ProtoBuf;

namespace Common
{
  [Serializable, ProtoContract(Name=@"PatchFile")]
  public class PatchFile : IExtensible
  {
    private string _fileName;
    /// <summary>
    /// Field 1; the constructor sets it to empty, matching its declared default, so an absent field
    /// reads back as "" rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fileName
    {
      get { return _fileName; }
      set { _fileName = value; }
    }
    private int _patchType;
    /// <summary>
    /// TwosComplement is a plain varint, so negative values take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"patchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int patchType
    {
      get { return _patchType; }
      set { _patchType = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    public PatchFile(){_fileName = string.Empty;
    }
  }
}
