/*
 * Describes a protobuf-net message with one required string field, playerID on tag 1, and an
 * extension store for unknown tags.
 */
using System;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestUserState")]
  public partial class RequestUserState : global::ProtoBuf.IExtensible
  {
    public RequestUserState() {}
    
    /// <summary>
    /// Required, so it is written on every serialization; it starts null because it has no
    /// initializer.
    /// </summary>
    private string _playerID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
