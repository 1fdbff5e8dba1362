/*
 * Defines three protobuf-net messages: a request with an optional playerID and a required code, a
 * reply with a required int flag and a repeated list of UserCodeList entries, and that entry type
 * with three optional fields. The deserializer fills the reply's list in place. Each class keeps
 * an extension store for tags it does not map.
 */
using System;
using System.Collections.Generic;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestUserCode")]
  public partial class RequestUserCode : global::ProtoBuf.IExtensible
  {
    public RequestUserCode() {}
    
    /// <summary>
    /// Optional, unlike the required playerID in the other request messages: an empty playerID is
    /// not written at all and reads back as string.Empty.
    /// </summary>
    private string _playerID = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    /// <summary>
    /// Required, so it is written on every serialization; it has no initializer and starts null.
    /// </summary>
    private string _code;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResponseUserCode")]
  public partial class ResponseUserCode : global::ProtoBuf.IExtensible
  {
    public ResponseUserCode() {}
    
    private int _isNull;
    /// <summary>
    /// Sent even when 0. The contract does not tie this int to whether codeList is empty, so the
    /// two are set independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isNull", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isNull
    {
      get { return _isNull; }
      set { _isNull = value; }
    }
    /// <summary>
    /// Readonly list filled by appending, so reusing one instance for several replies keeps entries
    /// from earlier ones unless the caller clears it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<proto.RequestUser.UserCodeList> _codeList = new global::System.Collections.Generic.List<proto.RequestUser.UserCodeList>();
    [global::ProtoBuf.ProtoMember(2, Name=@"codeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<proto.RequestUser.UserCodeList> codeList
    {
      get { return _codeList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserCodeList")]
  public partial class UserCodeList : global::ProtoBuf.IExtensible
  {
    public UserCodeList() {}
    
    /// <summary>
    /// All three UserCodeList fields drop out at their defaults. An entry with awardType 0, an
    /// empty awardID and number 0 is therefore an empty length-prefixed element, the bytes 18 and 0
    /// within the reply.
    /// </summary>
    private int _awardType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int awardType
    {
      get { return _awardType; }
      set { _awardType = value; }
    }
    private string _awardID = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"awardID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string awardID
    {
      get { return _awardID; }
      set { _awardID = value; }
    }
    private int _number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
