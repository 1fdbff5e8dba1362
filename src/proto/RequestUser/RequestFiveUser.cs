/*
 * Defines a protobuf-net request that holds a single required player ID at field number 1.
 */
using ProtoBuf;
using System;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestFiveUser")]
  public class RequestFiveUser : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    /// <summary>
    /// Peers match this field by the number 1, not by the name playerID, so the number must stay
    /// fixed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields go into an extension store that is created only when needed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
