/*
 * Gathers eight protobuf-net message contracts: small requests keyed by a required playerID or id,
 * a count reply, a state update with two int flags, and a list reply whose elements are
 * AwardEmailBack records. All types except AwardEmailList and AwardEmailBack use only required
 * fields, which are written even when zero. AwardEmailBack uses only optional fields, which are
 * dropped when equal to their defaults. AwardEmailList holds its entries in a readonly list that
 * deserialization fills in place.
 */
using System;
using System.Collections.Generic;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestEmailNum")]
  public partial class RequestEmailNum : global::ProtoBuf.IExtensible
  {
    public RequestEmailNum() {}
    
    /// <summary>
    /// No initializer, so playerID is null on a new instance until it is set.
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResponseEmailNum")]
  public partial class ResponseEmailNum : global::ProtoBuf.IExtensible
  {
    public ResponseEmailNum() {}
    
    private int _number;
    /// <summary>
    /// The count is always written, so a reply of 0 still sends the two bytes 8 and 0: the key for
    /// tag 1 as a varint, then the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateEmailState")]
  public partial class UpdateEmailState : global::ProtoBuf.IExtensible
  {
    public UpdateEmailState() {}
    
    /// <summary>
    /// Tag 1 carries the int id and tag 2 the string playerID, as in DeleteEmail below. The bytes
    /// of an UpdateEmailState therefore decode as a DeleteEmail with the same id and playerID, with
    /// tags 3 and 4 going to its extension store.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _playerID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private int _lookstate;
    /// <summary>
    /// The contract sets no range on lookstate or getstate. Being required, zeros are sent as
    /// explicit values rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lookstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lookstate
    {
      get { return _lookstate; }
      set { _lookstate = value; }
    }
    private int _getstate;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"getstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int getstate
    {
      get { return _getstate; }
      set { _getstate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeleteEmail")]
  public partial class DeleteEmail : global::ProtoBuf.IExtensible
  {
    public DeleteEmail() {}
    
    private int _id;
    /// <summary>
    /// DeleteEmail's id is written even when 0, so 0 arrives as an explicit value instead of an
    /// absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _playerID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdNumberAdd")]
  public partial class IdNumberAdd : global::ProtoBuf.IExtensible
  {
    public IdNumberAdd() {}
    
    /// <summary>
    /// IdNumberAdd carries only a required int id, so a message is the key byte 8 followed by the
    /// varint of id; for example, id 5 gives the two bytes 8 and 5.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestAwardEmail")]
  public partial class RequestAwardEmail : global::ProtoBuf.IExtensible
  {
    public RequestAwardEmail() {}
    
    /// <summary>
    /// Same single required playerID on tag 1 as RequestEmailNum, so for the same player the two
    /// messages are byte-for-byte alike.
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
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardEmailList")]
  public partial class AwardEmailList : global::ProtoBuf.IExtensible
  {
    public AwardEmailList() {}
    
    /// <summary>
    /// Readonly and created once; protobuf-net appends each decoded AwardEmailBack here, so
    /// deserializing into a reused instance keeps earlier entries. An empty list writes nothing,
    /// and each element is written as its own length-prefixed tag-1 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<proto.RequestUser.AwardEmailBack> _email = new global::System.Collections.Generic.List<proto.RequestUser.AwardEmailBack>();
    [global::ProtoBuf.ProtoMember(1, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<proto.RequestUser.AwardEmailBack> email
    {
      get { return _email; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardEmailBack")]
  public partial class AwardEmailBack : global::ProtoBuf.IExtensible
  {
    public AwardEmailBack() {}
    
    /// <summary>
    /// Every AwardEmailBack field is optional with a default that matches its initializer. An entry
    /// whose fields are all 0 or empty therefore serializes to zero bytes and still reads back
    /// equal.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _headline = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string headline
    {
      get { return _headline; }
      set { _headline = value; }
    }
    /// <summary>
    /// createtime and pasttime are plain strings; the contract applies no date format, so whatever
    /// text the sender sets is passed through unchanged.
    /// </summary>
    private string _createtime = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"createtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string createtime
    {
      get { return _createtime; }
      set { _createtime = value; }
    }
    private string _pasttime = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pasttime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pasttime
    {
      get { return _pasttime; }
      set { _pasttime = value; }
    }
    private string _content = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private string _signature = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string signature
    {
      get { return _signature; }
      set { _signature = value; }
    }
    /// <summary>
    /// awared is carried as a single string, not a number or list; any structure inside it is left
    /// to the code that reads it.
    /// </summary>
    private string _awared = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"awared", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string awared
    {
      get { return _awared; }
      set { _awared = value; }
    }
    private int _lookstate;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lookstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int lookstate
    {
      get { return _lookstate; }
      set { _lookstate = value; }
    }
    private int _getstate;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"getstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int getstate
    {
      get { return _getstate; }
      set { _getstate = value; }
    }
    /// <summary>
    /// Each message class keeps its own extension slot. It is filled only when the stream holds
    /// tags unknown to this class and is written back on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
