/*
 * Defines the protobuf-net message contracts that carry friend data: a request that names a friend
 * and a player, a reply that returns that friend's profile and placed items in repeated lists, a
 * love, like or pick request, and the item types those lists hold. Each class maps its properties
 * to fixed field numbers through ProtoMember attributes, and the serializer reads and writes them
 * through those properties. Members marked IsRequired = false carry a DefaultValue that matches
 * their field initializer. Each class keeps its own extension slot, so fields that no contract
 * here declares are kept when a message is read and written again.
 */
namespace proto {
  namespace RequestUser {
    
    /// <summary>
    /// Contract in which every member is optional and backed by a field initialised to the same
    /// value as its DefaultValue attribute. A member still at that value is not written, and a
    /// member absent from the input keeps that value. An instance left at all defaults therefore
    /// encodes to zero bytes and decodes back to empty strings and zeros.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"OneUser")]
    public class OneUser : ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// Each initializer here must stay equal to the DefaultValue on its property; if they differ,
      /// a decoded message with the field missing holds the initializer while an encoder treats the
      /// attribute value as "nothing to send".
      /// </summary>
      private string _friendID = string.Empty;
      private string _friendName = string.Empty;
      private int _friendGrade = default(int);
      private string _friendSex = string.Empty;
      private string _friendHead = string.Empty;
      private int _loveState = default(int);
      private int _pickState = default(int);
      private int _isSystemFriend = default(int);
      private string _playerID = string.Empty;
      /// <summary>
      /// Holds unknown fields for this instance; it stays null until the serializer asks for it
      /// with createIfMissing set to true.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;
      
    /// <summary>
    /// Field number 1 with a length-delimited string gives the key byte (1 &lt;&lt; 3) | 2 = 0x0A
    /// on the wire; changing the number breaks compatibility with peers, while renaming the
    /// property does not.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendID", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendName", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string friendName
    {
      get { return _friendName; }
      set { _friendName = value; }
    }
    /// <summary>
    /// TwosComplement writes the int as a plain varint: 5 takes one byte, 300 takes two (0xAC
    /// 0x02), and any negative value takes ten bytes because it is sign-extended to 64 bits.
    /// </summary>
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendGrade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int friendGrade
    {
      get { return _friendGrade; }
      set { _friendGrade = value; }
    }
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"friendSex", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string friendSex
    {
      get { return _friendSex; }
      set { _friendSex = value; }
    }
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"friendHead", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string friendHead
    {
      get { return _friendHead; }
      set { _friendHead = value; }
    }
    /// <summary>
    /// An int state value; 0 is the default and is therefore never sent, so a receiver cannot tell
    /// 0 from "not set".
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"loveState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int loveState
    {
      get { return _loveState; }
      set { _loveState = value; }
    }
    [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pickState", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int pickState
    {
      get { return _pickState; }
      set { _pickState = value; }
    }
    /// <summary>
    /// Kept as an int rather than a bool; with the zero default, only non-zero values reach the
    /// wire.
    /// </summary>
    [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isSystemFriend", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int isSystemFriend
    {
      get { return _isSystemFriend; }
      set { _isSystemFriend = value; }
    }
    /// <summary>
    /// Field 9 is read under the same playerID name as in the other contracts, but each contract
    /// numbers its fields on its own, so here it is 9 while in RequestFriendMsg it is 2.
    /// </summary>
    [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"playerID", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    /// <summary>
    /// Explicit interface implementation used by protobuf-net; passing the field by ref lets the
    /// library create the extension store lazily and keep it on this instance.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Two-field request naming a friend and a player. Both members are marked required and have no
    /// initializer, so they hold null until the caller sets them.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"RequestFriendMsg")]
    public class RequestFriendMsg : ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// No initializer: a freshly constructed message holds null here rather than an empty string.
      /// </summary>
      private string _friendID;
      private string _playerID;
      private ProtoBuf.IExtension extensionObject;
      
    /// <summary>
    /// IsRequired = true makes the serializer write this member even when it holds an empty string,
    /// unlike the optional strings in OneUser.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friendID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Reply contract that groups several repeated lists of friend items with one required int.
    /// Each list is exposed through a getter only, so the serializer fills it by adding items to
    /// the existing instance.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendMsg")]
    public class FriendMsg : ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// Lists are created with the object and the fields are readonly, so the properties never
      /// return null; an empty list is simply not written, and a reply with none of that field
      /// decodes to an empty list.
      /// </summary>
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendUsers> _users = new System.Collections.Generic.List<proto.RequestUser.FriendUsers>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendWallDecoration> _wallDecoration = new System.Collections.Generic.List<proto.RequestUser.FriendWallDecoration>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendWallPaper> _wallPaper = new System.Collections.Generic.List<proto.RequestUser.FriendWallPaper>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendFloor> _floor = new System.Collections.Generic.List<proto.RequestUser.FriendFloor>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendOrnament> _ornament = new System.Collections.Generic.List<proto.RequestUser.FriendOrnament>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendMaterialShelf> _materialShelf = new System.Collections.Generic.List<proto.RequestUser.FriendMaterialShelf>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendBioShelf> _bioShelf = new System.Collections.Generic.List<proto.RequestUser.FriendBioShelf>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendBuilding> _building = new System.Collections.Generic.List<proto.RequestUser.FriendBuilding>();
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendBiologyHome> _biologyHome = new System.Collections.Generic.List<proto.RequestUser.FriendBiologyHome>();
      /// <summary>
      /// The only scalar in this contract; with no initializer it starts at 0.
      /// </summary>
      private int _expandLevel;
      private readonly System.Collections.Generic.List<proto.RequestUser.FriendTree> _tree = new System.Collections.Generic.List<proto.RequestUser.FriendTree>();
      private ProtoBuf.IExtension extensionObject;
      
    /// <summary>
    /// Repeated field 1: each FriendUsers item is written as its own length-delimited entry with
    /// key 0x0A. Reading into an instance that already holds items appends to them instead of
    /// replacing them.
    /// </summary>
    [ProtoBuf.ProtoMember(1, Name=@"users", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendUsers> users
    {
      get { return _users; }
    }
      
    [ProtoBuf.ProtoMember(2, Name=@"wallDecoration", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendWallDecoration> wallDecoration
    {
      get { return _wallDecoration; }
    }
      
    [ProtoBuf.ProtoMember(3, Name=@"wallPaper", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendWallPaper> wallPaper
    {
      get { return _wallPaper; }
    }
      
    [ProtoBuf.ProtoMember(4, Name=@"floor", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendFloor> floor
    {
      get { return _floor; }
    }
      
    [ProtoBuf.ProtoMember(5, Name=@"ornament", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendOrnament> ornament
    {
      get { return _ornament; }
    }
      
    [ProtoBuf.ProtoMember(6, Name=@"materialShelf", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendMaterialShelf> materialShelf
    {
      get { return _materialShelf; }
    }
      
    [ProtoBuf.ProtoMember(7, Name=@"bioShelf", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendBioShelf> bioShelf
    {
      get { return _bioShelf; }
    }
      
    [ProtoBuf.ProtoMember(8, Name=@"building", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendBuilding> building
    {
      get { return _building; }
    }
      
    [ProtoBuf.ProtoMember(9, Name=@"biologyHome", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendBiologyHome> biologyHome
    {
      get { return _biologyHome; }
    }
      
    /// <summary>
    /// Marked required, so 0 is still written (key 0x50 followed by 0x00) instead of being omitted.
    /// </summary>
    [ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"expandLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int expandLevel
    {
      get { return _expandLevel; }
      set { _expandLevel = value; }
    }
    /// <summary>
    /// Field number 11 follows the scalar at 10; the wire order follows field numbers, not the
    /// order in which members are declared.
    /// </summary>
    [ProtoBuf.ProtoMember(11, Name=@"tree", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<proto.RequestUser.FriendTree> tree
    {
      get { return _tree; }
    }
    /// <summary>
    /// Same lazy extension store as the other contracts; each message instance has its own.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Request contract that carries a ReqType, two ids and an optional count; the nested enum
    /// restricts type to the values 1, 2 or 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"RequestLoveAndLike")]
    public class RequestLoveAndLike : ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// Starts as (ReqType)0, which matches none of the three members declared below.
      /// </summary>
      private proto.RequestUser.RequestLoveAndLike.ReqType _type;
      private string _playerID;
      private string _friendID;
      /// <summary>
      /// Optional count that defaults to 0; when it holds 0 it is left off the wire.
      /// </summary>
      private int _number = default(int);
      private ProtoBuf.IExtension extensionObject;
      
    /// <summary>
    /// The enum is written as the varint of its numeric value, so LIKE goes out as field 1 with
    /// value 2, bytes 0x08 0x02.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public proto.RequestUser.RequestLoveAndLike.ReqType type
    {
      get { return _type; }
      set { _type = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"friendID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }
    /// <summary>
    /// Field 4 is optional, so a request with number 0 encodes only fields 1 to 3.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"number", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
        /// <summary>
        /// Wire values are set explicitly through ProtoEnum and match the C# values, so renaming a
        /// member keeps the encoding but changing a Value does not.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ReqType")]
        public enum ReqType
        {
            
          [global::ProtoBuf.ProtoEnum(Name=@"LOVE", Value=1)]
          LOVE = 1,
            
          [global::ProtoBuf.ProtoEnum(Name=@"LIKE", Value=2)]
          LIKE = 2,
            
          [global::ProtoBuf.ProtoEnum(Name=@"PICK", Value=3)]
          PICK = 3
        }
  
    }
  
    /// <summary>
    /// Pair of required ints; both are written even when 0, so every FriendTree item encodes to at
    /// least four bytes (two keys and two zero values).
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendTree")]
    public class FriendTree : ProtoBuf.IExtensible
    {
      
      private int _pointID;
      private int _treeID;
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pointID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int pointID
    {
      get { return _pointID; }
      set { _pointID = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"treeID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int treeID
    {
      get { return _treeID; }
      set { _treeID = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Profile contract with thirteen required fields and one optional one. The required strings
    /// have no initializer and start as null, while the required ints start at 0 and are still
    /// written at that value.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendUsers")]
    public class FriendUsers : ProtoBuf.IExtensible
    {
      
      private string _playerID;
      private string _playerInvitationCode;
      private string _nickname;
      private int _grade;
      private int _gold;
      private int _diamond;
      private int _experience;
      private int _popularity;
      private int _friendship;
      private string _playerPic;
      private string _signature;
      private int _loveNum;
      private int _like;
      /// <summary>
      /// The only member here with an initializer; it matches the DefaultValue on sex, so an absent
      /// sex field reads back as an empty string.
      /// </summary>
      private string _sex = string.Empty;
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerInvitationCode", DataFormat = ProtoBuf.DataFormat.Default)]
    public string playerInvitationCode
    {
      get { return _playerInvitationCode; }
      set { _playerInvitationCode = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nickname", DataFormat = ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"grade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    [ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"gold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"diamond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    [ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"experience", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    [ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"popularity", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int popularity
    {
      get { return _popularity; }
      set { _popularity = value; }
    }
    [ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"friendship", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int friendship
    {
      get { return _friendship; }
      set { _friendship = value; }
    }
    [ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"playerPic", DataFormat = ProtoBuf.DataFormat.Default)]
    public string playerPic
    {
      get { return _playerPic; }
      set { _playerPic = value; }
    }
    [ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"signature", DataFormat = ProtoBuf.DataFormat.Default)]
    public string signature
    {
      get { return _signature; }
      set { _signature = value; }
    }
    /// <summary>
    /// Fields 12 and 13 are ints written as varints; as with the others, a negative count would
    /// cost ten bytes.
    /// </summary>
    [ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"loveNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int loveNum
    {
      get { return _loveNum; }
      set { _loveNum = value; }
    }
    [ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"like", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int like
    {
      get { return _like; }
      set { _like = value; }
    }
    /// <summary>
    /// Field 14 is optional, unlike fields 1 to 13, so an empty sex is dropped from the encoding.
    /// </summary>
    [ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"sex", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    /// <summary>
    /// Unknown fields received for a FriendUsers item are kept here and written back if the item is
    /// serialized again.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Three required members: an int at field 1, a string at field 2 and an int at field 3.
    /// FriendWallPaper and FriendFloor declare the same numbers and types, so their encodings are
    /// interchangeable byte for byte, yet each is its own contract and its own list in FriendMsg.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendWallDecoration")]
    public class FriendWallDecoration : ProtoBuf.IExtensible
    {
      
      private int _id;
      private string _decorateID;
      private int _decoratePoint;
      private ProtoBuf.IExtension extensionObject;
      
    /// <summary>
    /// Field 1 is required and written even when 0.
    /// </summary>
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"decoratePoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Same field numbers and types as FriendWallDecoration; it is kept as a separate class so
    /// FriendMsg can hold it in its own list at field 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendWallPaper")]
    public class FriendWallPaper : ProtoBuf.IExtensible
    {
      
      private int _id;
      private string _decorateID;
      private int _decoratePoint;
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"decoratePoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Same shape again, carried in FriendMsg's field 4.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendFloor")]
    public class FriendFloor : ProtoBuf.IExtensible
    {
      
      private int _id;
      private string _decorateID;
      private int _decoratePoint;
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"decoratePoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Takes the three members of FriendWallDecoration and adds a required direction int at field
    /// 4.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendOrnament")]
    public class FriendOrnament : ProtoBuf.IExtensible
    {
      
      private int _id;
      private string _decorateID;
      private int _decoratePoint;
      private int _direction;
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"decoratePoint", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    /// <summary>
    /// Required, so direction 0 is still written; a reader that knows only the three-field shape
    /// would keep this field as an unknown extension.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"direction", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// Contract in which every member is optional, with initializers matching each DefaultValue, so
    /// an item with all zero ints and an empty shefID encodes to nothing.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendMaterialShelf")]
    public class FriendMaterialShelf : ProtoBuf.IExtensible
    {
      
      /// <summary>
      /// The string member here is at field 1; FriendBioShelf has a similar layout but puts its
      /// string at field 2 and an int at field 1, so the two are not wire compatible.
      /// </summary>
      private string _shefID = string.Empty;
      private int _currentID = default(int);
      private int _currentNum = default(int);
      private int _pointID = default(int);
      private int _id = default(int);
      private int _timeStemp = default(int);
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shefID", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string shefID
    {
      get { return _shefID; }
      set { _shefID = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int currentID
    {
      get { return _currentID; }
      set { _currentID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int currentNum
    {
      get { return _currentNum; }
      set { _currentNum = value; }
    }
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pointID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int pointID
    {
      get { return _pointID; }
      set { _pointID = value; }
    }
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// timeStemp is a 32-bit int written as a varint; it is dropped from the encoding whenever it
    /// is 0.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timeStemp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
    /// <summary>
    /// All six members are optional with matching initializers; compared with FriendMaterialShelf,
    /// the ints and the string sit under different field numbers and names.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name=@"FriendBioShelf")]
    public class FriendBioShelf : ProtoBuf.IExtensible
    {
      
      private int _shelfID = default(int);
      private string _bioID = string.Empty;
      private int _timeStemp = default(int);
      private int _isCanSell = default(int);
      private int _point = default(int);
      private int _id = default(int);
      private ProtoBuf.IExtension extensionObject;
      
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shelfID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int shelfID
    {
      get { return _shelfID; }
      set { _shelfID = value; }
    }
    [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bioID", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string bioID
    {
      get { return _bioID; }
      set { _bioID = value; }
    }
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeStemp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }
    /// <summary>
    /// An int flag; only non-zero values are sent, so 0 and "absent" read the same.
    /// </summary>
    [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isCanSell", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int isCanSell
    {
      get { return _isCanSell; }
      set { _isCanSell = value; }
    }
    [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }
    /// <summary>
    /// Field 6 is optional; an item whose id is 0 leaves it off the wire.
    /// </summary>
    [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// As in every contract here, this explicit interface method gives protobuf-net access to the
    /// per-instance extension store created on first request.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  }
}
