/*
 * Defines a protobuf-net reply that carries a repeated list of UserFive entries. Each entry is a
 * record of nine optional fields numbered 1 to 9. On reading, entries are added to the existing
 * list. On writing, a field equal to its default is left out, so both sides must agree on the
 * defaults.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReturnFiveUser")]
    public class ReturnFiveUser : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and getter-only: protobuf-net fills this same list while reading, so it is
        /// never null. An empty list writes no bytes for field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UserFive> _userFive = new global::System.Collections.Generic.List<UserFive>();
        [global::ProtoBuf.ProtoMember(1, Name = @"userFive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserFive> userFive
        {
            get { return _userFive; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }  

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserFive")]
  public class UserFive : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each initializer matches its DefaultValue because a value equal to the default is not
    /// written, and an absent field reads back as whatever the initializer set.
    /// </summary>
    private string _friendID = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }
    private string _friendName = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string friendName
    {
      get { return _friendName; }
      set { _friendName = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint. A friendGrade of 5 takes one byte, while -1 takes ten
    /// because negatives are sign-extended to 64 bits. A value of 0 equals the default and is not
    /// written at all.
    /// </summary>
    private int _friendGrade = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int friendGrade
    {
      get { return _friendGrade; }
      set { _friendGrade = value; }
    }
    private string _friendSex = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friendSex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string friendSex
    {
      get { return _friendSex; }
      set { _friendSex = value; }
    }
    private string _friendHead = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friendHead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string friendHead
    {
      get { return _friendHead; }
      set { _friendHead = value; }
    }
    /// <summary>
    /// Starts at 0. A receiver that gets no field 6 keeps 0, so it cannot tell an unsent value from
    /// a sent 0.
    /// </summary>
    private int _loveState = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int loveState
    {
      get { return _loveState; }
      set { _loveState = value; }
    }
    private int _pickState = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pickState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pickState
    {
      get { return _pickState; }
      set { _pickState = value; }
    }
    private int _isSystemFriend = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isSystemFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int isSystemFriend
    {
      get { return _isSystemFriend; }
      set { _isSystemFriend = value; }
    }
    /// <summary>
    /// playerID is number 9 here, unlike the other classes in this namespace, where it is number 1.
    /// Numbers, not names, decide the wire layout.
    /// </summary>
    private string _playerID = string.Empty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields with numbers other than 1 to 9 so that rewriting an entry does not drop them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
