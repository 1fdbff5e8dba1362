/*
 * Declares four protobuf-net messages, each with a string playerID in field 1. Three of them add
 * an int number and a string type as fields 2 and 3; UpdateGrade carries playerID alone. The wire
 * holds field numbers and values but no message name, so the three three-field messages encode
 * byte for byte alike. The receiver must already know which one it is reading. Each class keeps
 * unrecognised fields in its extension object, so they survive a read followed by a write.
 */
using ProtoBuf;

namespace proto.UserCheckData {
    
   [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateGold")]
  public class UpdateGold : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _number;
    private string _type;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The field number 1 is what identifies this value on the wire. Name only labels it in
    /// generated schemas, so renaming the property leaves the bytes unchanged, but changing the
    /// number breaks compatibility with the other end.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint, so 5 takes one byte while any negative
    /// number takes ten, because it is sign-extended to 64 bits. IsRequired = true writes the field
    /// even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// protobuf-net calls this while reading and writing. createIfMissing true lazily allocates the
    /// store that holds unknown fields; false returns whatever is already there.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same field numbers and types as UpdateGold, so a payload of one decodes as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateDiamond")]
  public class UpdateDiamond : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _number;
    private string _type;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Also identical in layout to UpdateGold and UpdateDiamond. Only the class the receiver picks
  /// tells them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateExperience")]
  public class UpdateExperience : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _number;
    private string _type;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    
  /// <summary>
  /// Only playerID is sent. With a single string field this encodes as one tag byte, a length
  /// varint and the string's UTF-8 bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateGrade")]
  public class UpdateGrade : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
