/*
 * Defines a protobuf-net message that carries one player ID as required field 1.
 */
using System;
using ProtoBuf;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegisterUserMsg")]
  public class RegisterUserMsg : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    /// <summary>
    /// Required and without an initializer, so it starts null and has no default value to leave out
    /// when writing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds unknown fields in a lazily created store so they survive a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
