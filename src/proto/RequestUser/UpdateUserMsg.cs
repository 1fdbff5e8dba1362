/*
 * Defines three protobuf-net messages about player data: a full profile update, a single value
 * update keyed by a data ID, and a nickname change. Every field except the profile's nickname is
 * required, so each is written on every serialization even when it holds 0. The nickname is
 * written only when it differs from its default.
 */
using ProtoBuf;
using System;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateUserMsg")]
  public class UpdateUserMsg : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Unlike nickname, the required strings here (accountid, signature, sex, playerPic) have no
    /// initializer, so they start null until assigned.
    /// </summary>
    private string _accountid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accountid
    {
      get { return _accountid; }
      set { _accountid = value; }
    }
    private string _nickname = string.Empty;
    /// <summary>
    /// The only optional field in this message. Its initializer matches its DefaultValue, so an
    /// unchanged nickname is left out of the stream and reads back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    /// <summary>
    /// Required ints are always written. A grade of 0 still costs one tag byte and one value byte.
    /// A grade of 300 costs one tag byte and two varint bytes.
    /// </summary>
    private int _grade;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    /// <summary>
    /// gold, diamond and the other counters use the same varint form, so a negative amount is
    /// encoded in ten bytes rather than rejected.
    /// </summary>
    private int _gold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _diamond;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    private int _experience;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    private int _popularity;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"popularity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int popularity
    {
      get { return _popularity; }
      set { _popularity = value; }
    }
    private int _friendship;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"friendship", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friendship
    {
      get { return _friendship; }
      set { _friendship = value; }
    }
    private string _signature;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string signature
    {
      get { return _signature; }
      set { _signature = value; }
    }
    /// <summary>
    /// Field numbers run up to 13. A new field needs a number not already used here, because
    /// numbers identify fields on the wire.
    /// </summary>
    private int _loveNum;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"loveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loveNum
    {
      get { return _loveNum; }
      set { _loveNum = value; }
    }
    private int _like;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"like", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int like
    {
      get { return _like; }
      set { _like = value; }
    }
    private string _sex;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private string _playerPic;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"playerPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerPic
    {
      get { return _playerPic; }
      set { _playerPic = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the unknown-field store, creating it only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
    /// <summary>
    /// Updates one value: dataId names it, dataNum carries it, and playerId is field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSingleData")]
  public class UpdateSingleData : global::ProtoBuf.IExtensible
  {
    private string _playerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _dataId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dataId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dataId
    {
      get { return _dataId; }
      set { _dataId = value; }
    }
    private int _dataNum;
    /// <summary>
    /// Required, so a dataNum of 0 is still written, unlike the optional ints in other classes,
    /// which drop 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dataNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dataNum
    {
      get { return _dataNum; }
      set { _dataNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Carries a player ID with a new nickname. Both fields are required and start null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateNickName")]
    public class UpdateNickName : global::ProtoBuf.IExtensible
    {
        private string _playerID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }

        private string _nickname;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
