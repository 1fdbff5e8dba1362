/*
 * Declares a protobuf-net message contract with two required string fields on tags 1 and 2, plus
 * an extension store that keeps unknown tags so they survive a read and rewrite.
 */
using System;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BindUserCode")]
  public partial class BindUserCode : global::ProtoBuf.IExtensible
  {
    public BindUserCode() {}
    
    private string _playerID;
    /// <summary>
    /// IsRequired means this field is written on every serialization; tag 1, not the property name,
    /// identifies it on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private string _bindID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bindID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bindID
    {
      get { return _bindID; }
      set { _bindID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
