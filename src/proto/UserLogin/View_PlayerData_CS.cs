/*
 * Declares protobuf-net messages. RequestLogin sends accountid and sessionid. RequestExpandLevel,
 * RequestShopAndShelf and RequestTime each send only accountid in field 1 and so encode
 * identically, which means the receiver must choose the class from context outside these bytes.
 * ReturnTimeStemp carries its timeStemp as a string rather than a number, and UpdateGaeventType
 * pairs a string typeId with an int number. Every member is required and is written even at its
 * default.
 */
using ProtoBuf;

namespace proto.UserLogin {
    
    /// <summary>
    /// Both strings are required and are written as fields 1 and 2. A 10-character ASCII accountid
    /// and a 16-character sessionid encode as (1+1+10) + (1+1+16) = 30 bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RequestLogin")]
  public class RequestLogin : global::ProtoBuf.IExtensible
  {
    private string _accountid;
    private string _sessionid;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountid
    {
      get { return _accountid; }
      set { _accountid = value; }
    }
    /// <summary>
    /// Field 2 is independent of field 1 on the wire, and protobuf-net fills whichever numbers
    /// arrive, in any order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sessionid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sessionid
    {
      get { return _sessionid; }
      set { _sessionid = value; }
    }

    /// <summary>
    /// createIfMissing false returns the existing unknown-field store or null; true allocates it on
    /// first use.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// A single-field message whose bytes match RequestShopAndShelf and RequestTime exactly.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RequestExpandLevel")]
  public class RequestExpandLevel : global::ProtoBuf.IExtensible
  {
    private string _accountid;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountid
    {
      get { return _accountid; }
      set { _accountid = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RequestShopAndShelf")]
  public class RequestShopAndShelf : global::ProtoBuf.IExtensible
  {
    private string _accountid;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountid
    {
      get { return _accountid; }
      set { _accountid = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Carries only accountid. What is returned in reply is decided outside this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RequestTime")]
  public class RequestTime : global::ProtoBuf.IExtensible
  {
    private string _accountid;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountid
    {
      get { return _accountid; }
      set { _accountid = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// timeStemp is a string, so any numeric use requires parsing it, and serialization does not
    /// check the format of the text.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ReturnTimeStemp")]
  public class ReturnTimeStemp : global::ProtoBuf.IExtensible
  {
    private string _timeStemp;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"timeStemp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// typeId is a string in field 2 and number is an int varint in field 3. A number of 0 is still
  /// written because every member is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateGaeventType")]
  public class UpdateGaeventType : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private string _typeId;
    private int _number;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string typeId
    {
      get { return _typeId; }
      set { _typeId = value; }
    }

    /// <summary>
    /// Negative numbers are legal but take ten bytes under TwosComplement, while 1 through 127 take
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
