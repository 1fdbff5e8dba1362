/*
 * Declares the protobuf-net message contracts for player record data. Each class is a mutable set
 * of int and string properties with field tags, and protobuf-net uses those tags to encode and
 * decode the class. The classes have no behaviour and do not refer to each other. Optional members
 * marked with DefaultValue are left out of the output when they equal that default, so a reader
 * cannot tell a zero or "" apart from a field that was never sent. The members of MyListMaterials,
 * MyMaterialStorages, MyEggPools, MyEggPoolDrawings and UserExpandLevel are required and are
 * written even when zero. Every class keeps an extension store, so tags it does not declare
 * survive a read followed by a write.
 */
namespace proto.ResponseUserMsg
{
  /// <summary>
  /// A message with a single optional int. An instance whose bioID is 0 writes no tag 1 at all, so
  /// it encodes to zero bytes unless the extension store holds data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyCollectBios")]
  public class MyCollectBios : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0. This is also the value left in place when tag 1 is absent from the input,
    /// because protobuf-net only assigns members it finds in the stream.
    /// </summary>
    private int _bioID;
    /// <summary>
    /// TwosComplement selects the plain varint encoding. bioID 1 costs one key byte plus one value
    /// byte. A negative value such as -1 is sign-extended to ten value bytes, so negatives are much
    /// larger on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bioID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bioID
    {
      get { return _bioID; }
      set { _bioID = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net stores a field it has no member for. Anything kept here is
    /// written back out on the next serialization, next to the declared members.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation makes this reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject creates the store in extensionObject lazily, only
    /// when createIfMissing is true; otherwise it returns what is stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two optional ints on tags 1 and 2. For example, giftPackageId 5 with cycleStartTimeStamp 0
  /// writes only tag 1, and on reading, cycleStartTimeStamp stays at its initial 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyGiftPackages")]
  public class MyGiftPackages : global::ProtoBuf.IExtensible
  {
    private int _giftPackageId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"giftPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int giftPackageId
    {
      get { return _giftPackageId; }
      set { _giftPackageId = value; }
    }
    /// <summary>
    /// Stored as a 32-bit signed int, so it cannot hold values above 2147483647. A value at that
    /// size still encodes as a five-byte varint.
    /// </summary>
    private int _cycleStartTimeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"cycleStartTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cycleStartTimeStamp
    {
      get { return _cycleStartTimeStamp; }
      set { _cycleStartTimeStamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The widest contract here: fifteen optional members on tags 1 through 15, mixing strings and
  /// ints. In the protobuf wire format, tags 1 to 15 fit a one-byte key, so a member added at tag
  /// 16 or above would need a two-byte key.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyBiologyHomes")]
  public class MyBiologyHomes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Initialised to "" to match DefaultValue(""). A missing tag therefore reads back as "" rather
    /// than null, and an empty string is not written. Non-empty strings go on the wire as
    /// length-prefixed UTF-8.
    /// </summary>
    private string _biologyID = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"biologyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biologyID
    {
      get { return _biologyID; }
      set { _biologyID = value; }
    }
    /// <summary>
    /// boneID is an int while the neighbouring IDs are strings. Changing a member between int and
    /// string changes its wire type, so the new member would no longer match data already encoded
    /// with the old type.
    /// </summary>
    private int _boneID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"boneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boneID
    {
      get { return _boneID; }
      set { _boneID = value; }
    }
    /// <summary>
    /// Same rules as biologyID: "" is the default and is omitted, and tag 3 identifies the member
    /// in the encoded bytes.
    /// </summary>
    private string _partsID = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"partsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string partsID
    {
      get { return _partsID; }
      set { _partsID = value; }
    }
    /// <summary>
    /// Carried as a free-form string. The setter accepts any value, and nothing in the class checks
    /// it against a fixed set.
    /// </summary>
    private string _biologyState = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"biologyState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biologyState
    {
      get { return _biologyState; }
      set { _biologyState = value; }
    }
    /// <summary>
    /// The self and friend groups (tags 5 and 6, and tags 8 to 10) are independent members. Setting
    /// one group leaves the other unchanged.
    /// </summary>
    private int _selfWorkingBuildingID;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"selfWorkingBuildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int selfWorkingBuildingID
    {
      get { return _selfWorkingBuildingID; }
      set { _selfWorkingBuildingID = value; }
    }
    private int _selfStartWorkTimeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"selfStartWorkTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int selfStartWorkTimeStamp
    {
      get { return _selfStartWorkTimeStamp; }
      set { _selfStartWorkTimeStamp = value; }
    }
    private int _rare;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rare
    {
      get { return _rare; }
      set { _rare = value; }
    }
    /// <summary>
    /// A string like biologyID, so "" and an unset value look the same to a reader.
    /// </summary>
    private string _friendID = "";
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }
    private int _friendWorkingBuildingID;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"friendWorkingBuildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int friendWorkingBuildingID
    {
      get { return _friendWorkingBuildingID; }
      set { _friendWorkingBuildingID = value; }
    }
    private int _friendStartWorkTimeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"friendStartWorkTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int friendStartWorkTimeStamp
    {
      get { return _friendStartWorkTimeStamp; }
      set { _friendStartWorkTimeStamp = value; }
    }
    /// <summary>
    /// Like the other timestamp members, this is a 32-bit int. Zero is omitted on write and
    /// restored as 0 on read.
    /// </summary>
    private int _madeTimeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"madeTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int madeTimeStamp
    {
      get { return _madeTimeStamp; }
      set { _madeTimeStamp = value; }
    }
    /// <summary>
    /// The backing field has a double underscore because the public property itself is named _lock.
    /// The wire name "_lock" is only the contract name; the binary encoding identifies the member
    /// by tag 12.
    /// </summary>
    private int __lock;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"_lock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int _lock
    {
      get { return __lock; }
      set { __lock = value; }
    }
    private int _restoreEndTimeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"restoreEndTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int restoreEndTimeStamp
    {
      get { return _restoreEndTimeStamp; }
      set { _restoreEndTimeStamp = value; }
    }
    /// <summary>
    /// price is a signed int with no range check in the setter, so a negative price is accepted and
    /// costs ten bytes on the wire.
    /// </summary>
    private int _price;
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    /// <summary>
    /// slillID uses tag 15, the last tag in the one-byte key range. The name is used as it stands
    /// for both the property and the contract Name.
    /// </summary>
    private int _slillID;
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"slillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int slillID
    {
      get { return _slillID; }
      set { _slillID = value; }
    }
    /// <summary>
    /// Holds tags from the stream that the fifteen declared members do not cover, so they are
    /// written back on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five optional ints. isDeliverFinish is an int, not a bool, so any integer value can travel;
  /// only 0 is dropped from the output.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyStoryLineTasks")]
  public class MyStoryLineTasks : global::ProtoBuf.IExtensible
  {
    private int _currentSL_TaskID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"currentSL_TaskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentSL_TaskID
    {
      get { return _currentSL_TaskID; }
      set { _currentSL_TaskID = value; }
    }
    private int _currentSL_TaskSchedule;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currentSL_TaskSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentSL_TaskSchedule
    {
      get { return _currentSL_TaskSchedule; }
      set { _currentSL_TaskSchedule = value; }
    }
    private int _isDeliverFinish;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isDeliverFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isDeliverFinish
    {
      get { return _isDeliverFinish; }
      set { _isDeliverFinish = value; }
    }
    /// <summary>
    /// rewardGoldNumber and rewardExpNumber are separate tags with no relation enforced between
    /// them. Either can be zero, and omitted, independently of the other.
    /// </summary>
    private int _rewardGoldNumber;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rewardGoldNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rewardGoldNumber
    {
      get { return _rewardGoldNumber; }
      set { _rewardGoldNumber = value; }
    }
    private int _rewardExpNumber;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"rewardExpNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rewardExpNumber
    {
      get { return _rewardExpNumber; }
      set { _rewardExpNumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five optional ints for one target. The class does not link its counts: setting
  /// sL_TaskTargetCurrentNum to sL_TaskTargetDemandNum's value leaves sL_TaskTargetIsFinish
  /// unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyStoryLineTaskTargets")]
  public class MyStoryLineTaskTargets : global::ProtoBuf.IExtensible
  {
    private int _sL_TaskTargetType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sL_TaskTargetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sL_TaskTargetType
    {
      get { return _sL_TaskTargetType; }
      set { _sL_TaskTargetType = value; }
    }
    /// <summary>
    /// The name sL_TaskTargetEventl is used as it stands in both the property and the contract
    /// Name. Tag 2 is what identifies it in the encoded bytes.
    /// </summary>
    private int _sL_TaskTargetEventl;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sL_TaskTargetEventl", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sL_TaskTargetEventl
    {
      get { return _sL_TaskTargetEventl; }
      set { _sL_TaskTargetEventl = value; }
    }
    private int _sL_TaskTargetDemandNum;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sL_TaskTargetDemandNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sL_TaskTargetDemandNum
    {
      get { return _sL_TaskTargetDemandNum; }
      set { _sL_TaskTargetDemandNum = value; }
    }
    /// <summary>
    /// The setter stores any value with no check, so the current count may be larger than the
    /// demand count or negative.
    /// </summary>
    private int _sL_TaskTargetCurrentNum;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"sL_TaskTargetCurrentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sL_TaskTargetCurrentNum
    {
      get { return _sL_TaskTargetCurrentNum; }
      set { _sL_TaskTargetCurrentNum = value; }
    }
    /// <summary>
    /// Kept as an int, so a value of 0 is not written. A reader cannot tell 0 from a missing tag.
    /// </summary>
    private int _sL_TaskTargetIsFinish;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"sL_TaskTargetIsFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sL_TaskTargetIsFinish
    {
      get { return _sL_TaskTargetIsFinish; }
      set { _sL_TaskTargetIsFinish = value; }
    }
    /// <summary>
    /// Same lazily created extension store as the other contracts.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Seven optional ints. id and taskID are distinct members on tags 1 and 2, so both must be set;
  /// one is not derived from the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MySystemTasks")]
  public class MySystemTasks : global::ProtoBuf.IExtensible
  {
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _taskID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"taskID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int taskID
    {
      get { return _taskID; }
      set { _taskID = value; }
    }
    private int _eventType;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eventType
    {
      get { return _eventType; }
      set { _eventType = value; }
    }
    private int _eventID;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"eventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int eventID
    {
      get { return _eventID; }
      set { _eventID = value; }
    }
    /// <summary>
    /// currentFinishNum, demandNum and targetIsFinish have the same shape as the three count
    /// members of MyStoryLineTaskTargets. They are likewise independent, with no check that ties
    /// one to another.
    /// </summary>
    private int _currentFinishNum;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"currentFinishNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentFinishNum
    {
      get { return _currentFinishNum; }
      set { _currentFinishNum = value; }
    }
    private int _demandNum;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"demandNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int demandNum
    {
      get { return _demandNum; }
      set { _demandNum = value; }
    }
    private int _targetIsFinish;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"targetIsFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetIsFinish
    {
      get { return _targetIsFinish; }
      set { _targetIsFinish = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The first contract whose members are all IsRequired = true and carry no DefaultValue. Both
  /// tags are written on every serialization: materialID 7 with number 0 still emits tag 2 with the
  /// value 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyListMaterials")]
  public class MyListMaterials : global::ProtoBuf.IExtensible
  {
    private int _materialID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"materialID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int materialID
    {
      get { return _materialID; }
      set { _materialID = value; }
    }
    /// <summary>
    /// Required like materialID. A zero count is therefore sent explicitly instead of being left
    /// out.
    /// </summary>
    private int _number;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required ints, so isLock is written even when it is 0. A reader sees every member in
  /// each encoded instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyMaterialStorages")]
  public class MyMaterialStorages : global::ProtoBuf.IExtensible
  {
    private int _storageID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"storageID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int storageID
    {
      get { return _storageID; }
      set { _storageID = value; }
    }
    private int _storageLevel;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"storageLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int storageLevel
    {
      get { return _storageLevel; }
      set { _storageLevel = value; }
    }
    /// <summary>
    /// isLock is an int rather than a bool, and the setter does not limit it to particular values.
    /// </summary>
    private int _isLock;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"isLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isLock
    {
      get { return _isLock; }
      set { _isLock = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required ints. Unlike the optional members elsewhere, an id of 0 or a timeStamp of 0 is
  /// still present in the encoded output.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyEggPools")]
  public class MyEggPools : global::ProtoBuf.IExtensible
  {
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _timeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeStamp
    {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Required drawingID and rare. MyBiologyHomes.rare is optional, so a rare of 0 is sent here but
  /// left out there.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyEggPoolDrawings")]
  public class MyEggPoolDrawings : global::ProtoBuf.IExtensible
  {
    private int _drawingID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }
    private int _rare;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rare
    {
      get { return _rare; }
      set { _rare = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Four optional members. The string drawingName follows the same ""-is-default rule as the
  /// strings in MyBiologyHomes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyDrawings")]
  public class MyDrawings : global::ProtoBuf.IExtensible
  {
    private int _drawingID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }
    /// <summary>
    /// The name timeStemp is used as it stands. Renaming the C# property does not change the
    /// encoded bytes, because those depend on tag 2; the tag number must stay fixed.
    /// </summary>
    private int _timeStemp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timeStemp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }
    /// <summary>
    /// isShow is an int, so its 0 case is omitted on write and restored as 0 on read.
    /// </summary>
    private int _isShow;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isShow
    {
      get { return _isShow; }
      set { _isShow = value; }
    }
    private string _drawingName = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"drawingName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string drawingName
    {
      get { return _drawingName; }
      set { _drawingName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three optional ints. chipNum and chipCount are separate tags 2 and 3, and the class enforces
  /// no relation between them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyDrawingChips")]
  public class MyDrawingChips : global::ProtoBuf.IExtensible
  {
    private int _chipDrawingID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chipDrawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chipDrawingID
    {
      get { return _chipDrawingID; }
      set { _chipDrawingID = value; }
    }
    private int _chipNum;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"chipNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chipNum
    {
      get { return _chipNum; }
      set { _chipNum = value; }
    }
    /// <summary>
    /// If chipCount is 0 it is not written, so a decoded instance shows 0 whether the sender set it
    /// to zero or left it unset.
    /// </summary>
    private int _chipCount;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"chipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chipCount
    {
      get { return _chipCount; }
      set { _chipCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single required int. expandLevel 0 still encodes as a one-byte key for tag 1 plus a one-byte
  /// value 0, two bytes in all. An optional field such as MyCollectBios.bioID would emit nothing in
  /// that case.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserExpandLevel")]
  public class UserExpandLevel : global::ProtoBuf.IExtensible
  {
    private int _expandLevel;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"expandLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expandLevel
    {
      get { return _expandLevel; }
      set { _expandLevel = value; }
    }
    /// <summary>
    /// The last extension store. As in each class above, it is null until unknown tags are read or
    /// the interface method is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
