/*
 * Declares protobuf-net message contracts in two namespaces. Each class is a plain holder whose
 * properties read and write private fields, and the ProtoMember tag numbers decide what is written
 * and read, not member names or declaration order. Optional scalars start at the value their
 * DefaultValue attribute names, so an untouched field is left out of the output and reads back as
 * that same default. The classes in the second namespace pair a player identifier and an operation
 * enum with one nested record, written as a length-prefixed submessage. Every class keeps an
 * extension object, so fields it does not declare survive being read and then written again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using proto.UserMaterials;

namespace proto.UserMaterials {
  /// <summary>
  /// Shelf record with three always-written fields (tags 1, 2 and 7) and four optional ones. Tags
  /// run from 1 to 7 without gaps, so a new field needs tag 8 or higher to stay readable alongside
  /// existing data.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ADDBioShelf")]
  public class ADDBioShelf : IExtensible
  {
    /// <summary>
    /// Required fields have no initializer: the enum and ints start at 0 and the string starts at
    /// null until assigned.
    /// </summary>
    private ShelfType _shelfType;
    private string _playerID;
    /// <summary>
    /// Optional fields start at the same value their DefaultValue attribute names. If the two
    /// differed, say an initializer of 5 with a default of 0, a value of 0 would be left out on
    /// write and then read back as 5.
    /// </summary>
    private int _shelfID = default(int);
    private string _bioID = string.Empty;
    private int _isCanSell = default(int);
    private int _point = default(int);
    private int _id;
    /// <summary>
    /// The enum is written as a plain varint of its underlying value under key byte 0x08.
    /// IsRequired makes it appear even when the value is 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"shelfType", DataFormat = DataFormat.TwosComplement)]
    public ShelfType shelfType {
      get { return _shelfType; }
      set { _shelfType = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    /// <summary>
    /// Left out when 0. shelfID = 300 is written as key 0x18 followed by the varint bytes 0xAC
    /// 0x02.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"shelfID", DataFormat = DataFormat.TwosComplement)]
    public int shelfID {
      get { return _shelfID; }
      set { _shelfID = value; }
    }
    /// <summary>
    /// An empty bioID writes nothing. Reading a message without tag 4 leaves the string.Empty
    /// initializer in place, not null.
    /// </summary>
    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name=@"bioID", DataFormat = DataFormat.Default)]
    public string bioID {
      get { return _bioID; }
      set { _bioID = value; }
    }
    /// <summary>
    /// Stored as an int rather than a bool, so any integer round-trips; only 0 is dropped from the
    /// output.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"isCanSell", DataFormat = DataFormat.TwosComplement)]
    public int isCanSell {
      get { return _isCanSell; }
      set { _isCanSell = value; }
    }
    /// <summary>
    /// point = 5 writes 0x30 0x05. With TwosComplement, a negative value such as -1 costs ten
    /// bytes, because an int32 varint is sign-extended to 64 bits.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"point", DataFormat = DataFormat.TwosComplement)]
    public int point {
      get { return _point; }
      set { _point = value; }
    }
    /// <summary>
    /// Required even though it is declared last, so id = 0 is still written, as 0x38 0x00.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Holds fields read from input whose tags this class does not declare. protobuf-net writes
    /// them back on serialization, so additions from another schema are kept when this object is
    /// passed on.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. The helper
    /// creates the store in the field when createIfMissing is true; otherwise it returns whatever
    /// the field already holds.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// decorateID is declared first but has tag 3. Only the tag numbers link a property to its data,
  /// so moving declarations changes nothing on the wire, while renumbering a tag does.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateShops")]
  public class UpdateShops : IExtensible
  {
    private string _decorateID = string.Empty;
    private string _playerID;
    private int _decoratePoint = default(int);
    private int _direction = default(int);
    private int _id;
    /// <summary>
    /// Required, so updateShopType is written as a varint under key 0x30 even when its value is 0.
    /// </summary>
    private UpdateShopType _updateShopType;
    private int _count = default(int);
    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"decorateID", DataFormat = DataFormat.Default)]
    public string decorateID {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"decoratePoint", DataFormat = DataFormat.TwosComplement)]
    public int decoratePoint {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"direction", DataFormat = DataFormat.TwosComplement)]
    public int direction {
      get { return _direction; }
      set { _direction = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"updateShopType", DataFormat = DataFormat.TwosComplement)]
    public UpdateShopType updateShopType {
      get { return _updateShopType; }
      set { _updateShopType = value; }
    }
    /// <summary>
    /// After a round trip, count = 0 cannot be told apart from an absent count, since both read
    /// back as 0.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    public int count {
      get { return _count; }
      set { _count = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same tags, types and required flags as AddUserMaterials, so bytes written from either class
  /// deserialize into the other. Only the contract name, which is not on the wire, sets them apart.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateMaterilas")]
  public class UpdateMaterilas : IExtensible
  {
    private string _playerID;
    private int _materialID;
    private int _number;
    /// <summary>
    /// All three fields are required and uninitialized. A fresh instance therefore writes
    /// materialID 0 and number 0 under keys 0x10 and 0x18, with playerID still null until set.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"materialID", DataFormat = DataFormat.TwosComplement)]
    public int materialID {
      get { return _materialID; }
      set { _materialID = value; }
    }
    /// <summary>
    /// A negative number is legal on the wire. Under TwosComplement, -3 takes ten bytes, where
    /// zigzag encoding would use one.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"number", DataFormat = DataFormat.TwosComplement)]
    public int number {
      get { return _number; }
      set { _number = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two required strings. The wire layout matches UserShopFloor exactly, so the bytes alone do not
  /// show which of the two types wrote them.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserWallPapaer")]
  public class UserWallPapaer : IExtensible
  {
    private string _playerID;
    private string _decorateID;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    /// <summary>
    /// Strings are written length-prefixed in UTF-8: decorateID "ab" becomes 0x12 0x02 0x61 0x62.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = DataFormat.Default)]
    public string decorateID {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same two-field, two-tag layout as UserWallPapaer; only the contract name differs.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserShopFloor")]
  public class UserShopFloor : IExtensible
  {
    private string _playerID;
    private string _decorateID;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = DataFormat.Default)]
    public string decorateID {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Layout identical to UpdateMaterilas: playerID, materialID and number, all required, under tags
  /// 1 to 3.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AddUserMaterials")]
  public class AddUserMaterials : IExtensible
  {
    private string _playerID;
    private int _materialID;
    private int _number;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"materialID", DataFormat = DataFormat.TwosComplement)]
    public int materialID {
      get { return _materialID; }
      set { _materialID = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"number", DataFormat = DataFormat.TwosComplement)]
    public int number {
      get { return _number; }
      set { _number = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

namespace proto.UserMoreData {
  
  /// <summary>
  /// Wrapper with three tags: the player identifier, an operation kind, and one
  /// UserIndentBioIndents record nested under tag 3. UpdateMatIndents and UpdateTraveman follow the
  /// same shape with their own enum and record types.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateBioIndents")]
  public class UpdateBioIndents : IExtensible
  {
    private string _playerID;
    /// <summary>
    /// _type starts at 0, which matches no BioType member because the enum begins at 1, so assign
    /// it before serializing.
    /// </summary>
    private BioType _type;
    private UserIndentBioIndents _bio;
    
    /// <summary>
    /// Nested enum. The ProtoEnum Value fixes each wire number, so renaming a member leaves stored
    /// data readable, but changing a Value does not.
    /// </summary>
    [ProtoContract(Name=@"BioType")]
    public enum BioType
    {
      
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE_2", Value=2)]
      UPDATE_2 = 2,
            
      [ProtoEnum(Name=@"UPDATE_3", Value=3)]
      UPDATE_3 = 3
    }
  
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public BioType type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Encoded as a length-prefixed submessage under key 0x1A. A record left at all defaults still
    /// produces 0x1A 0x00, because every one of its fields is optional and at its default.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"bio", DataFormat = DataFormat.Default)]
    public UserIndentBioIndents bio {
      get { return _bio; }
      set { _bio = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Eleven optional fields and no required ones, so any subset may be present. Tags 1 to 11 each
  /// fit a one-byte key, and tags up to 15 keep that size.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserIndentBioIndents")]
  public class UserIndentBioIndents : IExtensible
  {
    private int _id = default(int);
    private int _npcID = default(int);
    private int _biologyNumDemand = default(int);
    private int _boneIDDemand = default(int);
    private int _drawingIDDemand = default(int);
    /// <summary>
    /// The two strings sit among the integer fields and follow the same rule: an empty string is
    /// dropped just like a zero int.
    /// </summary>
    private string _attributeDemand = string.Empty;
    private string _originDrawingDemand = string.Empty;
    private int _expNum = default(int);
    private int _goldCoefficient = default(int);
    private int _diamondNum = default(int);
    private int _timeStamp = default(int);
    /// <summary>
    /// Even id is optional here, so id = 0 vanishes from the output and reads back the same as a
    /// missing id.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"npcID", DataFormat = DataFormat.TwosComplement)]
    public int npcID {
      get { return _npcID; }
      set { _npcID = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"biologyNumDemand", DataFormat = DataFormat.TwosComplement)]
    public int biologyNumDemand {
      get { return _biologyNumDemand; }
      set { _biologyNumDemand = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"boneIDDemand", DataFormat = DataFormat.TwosComplement)]
    public int boneIDDemand {
      get { return _boneIDDemand; }
      set { _boneIDDemand = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"drawingIDDemand", DataFormat = DataFormat.TwosComplement)]
    public int drawingIDDemand {
      get { return _drawingIDDemand; }
      set { _drawingIDDemand = value; }
    }
    [DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name=@"attributeDemand", DataFormat = DataFormat.Default)]
    public string attributeDemand {
      get { return _attributeDemand; }
      set { _attributeDemand = value; }
    }
    [DefaultValue("")]
    [ProtoMember(7, IsRequired = false, Name=@"originDrawingDemand", DataFormat = DataFormat.Default)]
    public string originDrawingDemand {
      get { return _originDrawingDemand; }
      set { _originDrawingDemand = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"expNum", DataFormat = DataFormat.TwosComplement)]
    public int expNum {
      get { return _expNum; }
      set { _expNum = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name=@"goldCoefficient", DataFormat = DataFormat.TwosComplement)]
    public int goldCoefficient {
      get { return _goldCoefficient; }
      set { _goldCoefficient = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"diamondNum", DataFormat = DataFormat.TwosComplement)]
    public int diamondNum {
      get { return _diamondNum; }
      set { _diamondNum = value; }
    }
    /// <summary>
    /// A 32-bit int written as a varint; tag 11 uses key 0x58.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(11, IsRequired = false, Name=@"timeStamp", DataFormat = DataFormat.TwosComplement)]
    public int timeStamp {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same wrapper shape as UpdateBioIndents, with a UserIndentMatIndents record nested under tag 3.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateMatIndents")]
  public class UpdateMatIndents : IExtensible
  {
    private string _playerID;
    private MatType _type;
    private UserIndentMatIndents _mat;
    
    /// <summary>
    /// Numbering matches BioType: ADD is 1, UPDATE_2 is 2 and UPDATE_3 is 3, and a fresh instance
    /// holds the unnamed value 0.
    /// </summary>
    [ProtoContract(Name=@"MatType")]
    public enum MatType
    {
      
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE_2", Value=2)]
      UPDATE_2 = 2,
            
      [ProtoEnum(Name=@"UPDATE_3", Value=3)]
      UPDATE_3 = 3
    }
  
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public MatType type {
      get { return _type; }
      set { _type = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"mat", DataFormat = DataFormat.Default)]
    public UserIndentMatIndents mat {
      get { return _mat; }
      set { _mat = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Seven optional fields. indentDemand is the only string, and its whole content travels as one
  /// length-prefixed value.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserIndentMatIndents")]
  public class UserIndentMatIndents : IExtensible
  {
    private int _id = default(int);
    private int _npcID = default(int);
    private string _indentDemand = string.Empty;
    private int _expNumber = default(int);
    private int _goldNumber = default(int);
    private int _diamondNumber = default(int);
    private int _timeStamp = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"npcID", DataFormat = DataFormat.TwosComplement)]
    public int npcID {
      get { return _npcID; }
      set { _npcID = value; }
    }
    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"indentDemand", DataFormat = DataFormat.Default)]
    public string indentDemand {
      get { return _indentDemand; }
      set { _indentDemand = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"expNumber", DataFormat = DataFormat.TwosComplement)]
    public int expNumber {
      get { return _expNumber; }
      set { _expNumber = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"goldNumber", DataFormat = DataFormat.TwosComplement)]
    public int goldNumber {
      get { return _goldNumber; }
      set { _goldNumber = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"diamondNumber", DataFormat = DataFormat.TwosComplement)]
    public int diamondNumber {
      get { return _diamondNumber; }
      set { _diamondNumber = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"timeStamp", DataFormat = DataFormat.TwosComplement)]
    public int timeStamp {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one UserTravelBusinessmans record, named traman, under tag 3. type picks ADD, UPDATE_2
  /// or UPDATE_3, numbered 1 to 3 as in the other wrappers.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateTraveman")]
  public class UpdateTraveman : IExtensible
  {
    private string _playerID;
    private TraveType _type;
    private UserTravelBusinessmans _traman;
    
    [ProtoContract(Name=@"TraveType")]
    public enum TraveType
    {
      
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE_2", Value=2)]
      UPDATE_2 = 2,
            
      [ProtoEnum(Name=@"UPDATE_3", Value=3)]
      UPDATE_3 = 3
    }
  
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public TraveType type {
      get { return _type; }
      set { _type = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"traman", DataFormat = DataFormat.Default)]
    public UserTravelBusinessmans traman {
      get { return _traman; }
      set { _traman = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Nine optional fields, all left out at their defaults. A record with isSold = 1 and everything
  /// else at its default serializes to just 0x48 0x01.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UserTravelBusinessmans")]
  public class UserTravelBusinessmans : IExtensible
  {
    private int _itemID = default(int);
    private int _commodityIdentifier = default(int);
    private int _commodityNumber = default(int);
    /// <summary>
    /// currencyType is a string while currencyID and currencyNum are ints. All three are
    /// independent optional fields, and this class does not check them against each other.
    /// </summary>
    private string _currencyType = string.Empty;
    private int _currencyID = default(int);
    private int _currencyNum = default(int);
    private int _isDiscount = default(int);
    private int _discountPrice = default(int);
    private int _isSold = default(int);
    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = DataFormat.TwosComplement)]
    public int itemID {
      get { return _itemID; }
      set { _itemID = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"commodityIdentifier", DataFormat = DataFormat.TwosComplement)]
    public int commodityIdentifier {
      get { return _commodityIdentifier; }
      set { _commodityIdentifier = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"commodityNumber", DataFormat = DataFormat.TwosComplement)]
    public int commodityNumber {
      get { return _commodityNumber; }
      set { _commodityNumber = value; }
    }
    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name=@"currencyType", DataFormat = DataFormat.Default)]
    public string currencyType {
      get { return _currencyType; }
      set { _currencyType = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"currencyID", DataFormat = DataFormat.TwosComplement)]
    public int currencyID {
      get { return _currencyID; }
      set { _currencyID = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"currencyNum", DataFormat = DataFormat.TwosComplement)]
    public int currencyNum {
      get { return _currencyNum; }
      set { _currencyNum = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"isDiscount", DataFormat = DataFormat.TwosComplement)]
    public int isDiscount {
      get { return _isDiscount; }
      set { _isDiscount = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"discountPrice", DataFormat = DataFormat.TwosComplement)]
    public int discountPrice {
      get { return _discountPrice; }
      set { _discountPrice = value; }
    }
    [DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name=@"isSold", DataFormat = DataFormat.TwosComplement)]
    public int isSold {
      get { return _isSold; }
      set { _isSold = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same wrapper shape, but the enum numbers differ: here UPDATE is 2 and UPDATE_2 is 3. Code
  /// shared across wrappers must map values per enum rather than by member name.
  /// </summary>
  [Serializable, ProtoContract(Name=@"UpdateTargettasksupergifts")]
  public class UpdateTargettasksupergifts : IExtensible
  {
    private string _playerID;
    private SuperType _type;
    private Usertargettasksupergifts _gifts;
    
    /// <summary>
    /// Values start at 1, so the 0 held by a fresh instance matches no named member.
    /// </summary>
    [ProtoContract(Name=@"SuperType")]
    public enum SuperType
    {
      
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE", Value=2)]
      UPDATE = 2,
            
      [ProtoEnum(Name=@"UPDATE_2", Value=3)]
      UPDATE_2 = 3
    }
  
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID {
      get { return _playerID; }
      set { _playerID = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public SuperType type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Required and written as a submessage under key 0x1A. Its layout is set by the
    /// Usertargettasksupergifts contract.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"gifts", DataFormat = DataFormat.Default)]
    public Usertargettasksupergifts gifts {
      get { return _gifts; }
      set { _gifts = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
