/*
 * Defines protobuf-net message contracts in proto.UserMoreData. There are record messages whose
 * fields are all optional. There are also four Update wrappers, each pairing a required playerID
 * at tag 1 and a required type enum at tag 2 with one record at tag 3. The flat AddMySingleData
 * message holds only required members. Each property's ProtoMember tag is its identity on the
 * wire. The Name strings and C# names can change, but tags and data formats must match whatever
 * reads or writes these bytes. Every class keeps an extension object that retains tags it does not
 * declare.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

namespace proto {
  namespace UserMoreData {
    #region Messages
    /// <summary>
    /// Flat record of fifteen optional fields with tags 1 through 15: four strings and eleven ints.
    /// Every field carries a DefaultValue that matches its initializer, so protobuf-net leaves out
    /// any int still at 0 and any string still empty. A new instance therefore serializes to zero
    /// bytes, and a reader sees absent fields exactly as the initializers set them.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UserBiologyHomes")]
    [global::System.Serializable]
    public class UserBiologyHomes : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The backing fields are not declared in tag order; boneID comes first but is tag 2.
      /// protobuf-net orders its output by tag, so reordering these declarations changes nothing on
      /// the wire.
      /// </summary>
      private int _boneID = default(int);
      /// <summary>
      /// Optional strings start as the empty string rather than null, so a message read without tag
      /// 1 still yields an empty, non-null biologyID.
      /// </summary>
      private string _biologyID = @"";
      private string _partsID = @"";
      private string _biologyState = @"";
      private int _selfWorkingBuildingID = default(int);
      /// <summary>
      /// Timestamp fields in this class are 32-bit ints, so their values must fit between
      /// -2147483648 and 2147483647. They travel as varints like the other ints.
      /// </summary>
      private int _selfStartWorkTimeStamp = default(int);
      private int _rare = default(int);
      private string _friendID = @"";
      private int _friendWorkingBuildingID = default(int);
      private int _friendStartWorkTimeStamp = default(int);
      private int _madeTimeStamp = default(int);
      /// <summary>
      /// Backing field for the property _lock; the double underscore keeps it apart from the
      /// property's own name.
      /// </summary>
      private int __lock = default(int);
      private int _restoreEndTimeStamp = default(int);
      private int _price = default(int);
      private int _slillID = default(int);
      /// <summary>
      /// A string at tag 1 is length-delimited (wire type 2), giving the key byte (1 &lt;&lt; 3) |
      /// 2 = 0x0A. A biologyID of "ab" is written as 0A 02 61 62.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"biologyID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(@"")]
      public string biologyID {
        get { return _biologyID; }
        set { _biologyID = value; }
      }
      
      /// <summary>
      /// TwosComplement writes the int as a plain varint. A boneID of 300 becomes 0xAC 0x02 after
      /// the key byte (2 &lt;&lt; 3) | 0 = 0x10. Any negative value takes ten bytes because it is
      /// sign-extended to 64 bits.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"boneID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int boneID {
        get { return _boneID; }
        set { _boneID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"partsID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(@"")]
      public string partsID {
        get { return _partsID; }
        set { _partsID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"biologyState", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(@"")]
      public string biologyState {
        get { return _biologyState; }
        set { _biologyState = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"selfWorkingBuildingID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int selfWorkingBuildingID {
        get { return _selfWorkingBuildingID; }
        set { _selfWorkingBuildingID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"selfStartWorkTimeStamp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int selfStartWorkTimeStamp {
        get { return _selfStartWorkTimeStamp; }
        set { _selfStartWorkTimeStamp = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name=@"rare", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int rare {
        get { return _rare; }
        set { _rare = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name=@"friendID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValueAttribute(@"")]
      public string friendID {
        get { return _friendID; }
        set { _friendID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name=@"friendWorkingBuildingID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int friendWorkingBuildingID {
        get { return _friendWorkingBuildingID; }
        set { _friendWorkingBuildingID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=false, Name=@"friendStartWorkTimeStamp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int friendStartWorkTimeStamp {
        get { return _friendStartWorkTimeStamp; }
        set { _friendStartWorkTimeStamp = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=false, Name=@"madeTimeStamp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int madeTimeStamp {
        get { return _madeTimeStamp; }
        set { _madeTimeStamp = value; }
      }
      
      /// <summary>
      /// The Name "_lock" is only metadata, since the binary encoding carries tag 12 alone.
      /// Renaming this property keeps existing data readable, but changing 12 does not.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired=false, Name=@"_lock", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int _lock {
        get { return __lock; }
        set { __lock = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired=false, Name=@"restoreEndTimeStamp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int restoreEndTimeStamp {
        get { return _restoreEndTimeStamp; }
        set { _restoreEndTimeStamp = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired=false, Name=@"price", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int price {
        get { return _price; }
        set { _price = value; }
      }
      
      /// <summary>
      /// Tag 15 is the largest tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 0x78. A new
      /// member at tag 16 or above would need a two-byte key.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired=false, Name=@"slillID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int slillID {
        get { return _slillID; }
        set { _slillID = value; }
      }
      /// <summary>
      /// Holds the wire data of any tag this class does not declare. A message read with extra
      /// fields can then be written back without losing them. It stays null until first requested.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Delegates to Extensible.GetExtensionObject, which creates the extension and stores it in
      /// the ref field only when createIfMissing is true and none exists yet.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wrapper whose three members are all required: the player id string, a LineType (ADD or
    /// UPDATE), and a UserStoryLineTasks record nested as tag 3. Required members are written even
    /// when they hold their type's default.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateStoryLineTasks")]
    [global::System.Serializable]
    public class UpdateStoryLineTasks : global::ProtoBuf.IExtensible {
      /// <summary>
      /// There is no initializer, so a new instance holds 0 here, a value that neither LineType
      /// member (1 or 2) carries.
      /// </summary>
      private global::proto.UserMoreData.UpdateStoryLineTasks.LineType _type;
      /// <summary>
      /// Required strings have no initializer and stay null until assigned, unlike the empty-string
      /// defaults of the optional records.
      /// </summary>
      private string _playerID;
      private global::proto.UserMoreData.UserStoryLineTasks _linetask = null;
      /// <summary>
      /// Tag 1 is the player id, here and in the other Update wrappers.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name=@"playerID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string playerID {
        get { return _playerID; }
        set { _playerID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name=@"type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public global::proto.UserMoreData.UpdateStoryLineTasks.LineType type {
        get { return _type; }
        set { _type = value; }
      }
      
      /// <summary>
      /// The record is embedded length-prefixed under the key (3 &lt;&lt; 3) | 2 = 0x1A. An
      /// all-zero UserStoryLineTasks has no bytes of its own, so it encodes as just 1A 00.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name=@"linetask", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public global::proto.UserMoreData.UserStoryLineTasks linetask {
        get { return _linetask; }
        set { _linetask = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
      #region Nested types
      /// <summary>
      /// Enum members go out as varints of their Value numbers, so ADD is the byte 0x01 after the
      /// tag-2 key byte 0x10.
      /// </summary>
      [global::ProtoBuf.ProtoContractAttribute(Name=@"LineType")]
      public enum LineType {
        
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"ADD", Value=1)]
        ADD = 1,
              
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"UPDATE", Value=2)]
        UPDATE = 2
      }
      #endregion
      
    }
    
    /// <summary>
    /// Five optional int fields with tags 1 to 5. Any field left at 0 is omitted when written and
    /// reads back as 0 when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UserStoryLineTasks")]
    [global::System.Serializable]
    public class UserStoryLineTasks : global::ProtoBuf.IExtensible {
      private int _currentSL_TaskID = default(int);
      private int _currentSL_TaskSchedule = default(int);
      /// <summary>
      /// isDeliverFinish is an int, not a bool, so it carries whatever integer the sender put in.
      /// Nothing here restricts it to 0 or 1.
      /// </summary>
      private int _isDeliverFinish = default(int);
      private int _rewardGoldNumber = default(int);
      private int _rewardExpNumber = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"currentSL_TaskID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int currentSL_TaskID {
        get { return _currentSL_TaskID; }
        set { _currentSL_TaskID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"currentSL_TaskSchedule", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int currentSL_TaskSchedule {
        get { return _currentSL_TaskSchedule; }
        set { _currentSL_TaskSchedule = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"isDeliverFinish", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int isDeliverFinish {
        get { return _isDeliverFinish; }
        set { _isDeliverFinish = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"rewardGoldNumber", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int rewardGoldNumber {
        get { return _rewardGoldNumber; }
        set { _rewardGoldNumber = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"rewardExpNumber", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int rewardExpNumber {
        get { return _rewardExpNumber; }
        set { _rewardExpNumber = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same three-field wrapper shape as UpdateStoryLineTasks, with a TaskTargetType at tag 2 and a
    /// UserStoryLineTaskTargets record at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateStoryLineTaskTargets")]
    [global::System.Serializable]
    public class UpdateStoryLineTaskTargets : global::ProtoBuf.IExtensible {
      private string _playerID;
      private global::proto.UserMoreData.UpdateStoryLineTaskTargets.TaskTargetType _type;
      /// <summary>
      /// Starts null like the other wrappers' payload fields, so tag 3 carries a record only after
      /// this is assigned.
      /// </summary>
      private global::proto.UserMoreData.UserStoryLineTaskTargets _tasktarget = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name=@"playerID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string playerID {
        get { return _playerID; }
        set { _playerID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name=@"type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public global::proto.UserMoreData.UpdateStoryLineTaskTargets.TaskTargetType type {
        get { return _type; }
        set { _type = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name=@"tasktarget", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public global::proto.UserMoreData.UserStoryLineTaskTargets tasktarget {
        get { return _tasktarget; }
        set { _tasktarget = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
      #region Nested types
      /// <summary>
      /// Adds a third value, DELETEALL = 3, beyond ADD and UPDATE. Enum numbers are scoped to each
      /// type, so 3 here and DELETE = 3 in SystemType are unrelated on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoContractAttribute(Name=@"TaskTargetType")]
      public enum TaskTargetType {
        
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"ADD", Value=1)]
        ADD = 1,
              
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"UPDATE", Value=2)]
        UPDATE = 2,
              
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"DELETEALL", Value=3)]
        DELETEALL = 3
      }
      #endregion
      
    }
    
    /// <summary>
    /// Five optional int fields with the sL_ prefix and tags 1 to 5, following the same
    /// omit-when-zero rule as the other records.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UserStoryLineTaskTargets")]
    [global::System.Serializable]
    public class UserStoryLineTaskTargets : global::ProtoBuf.IExtensible {
      private int _sL_TaskTargetType = default(int);
      private int _sL_TaskTargetEventl = default(int);
      private int _sL_TaskTargetDemandNum = default(int);
      private int _sL_TaskTargetCurrentNum = default(int);
      private int _sL_TaskTargetIsFinish = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"sL_TaskTargetType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int sL_TaskTargetType {
        get { return _sL_TaskTargetType; }
        set { _sL_TaskTargetType = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"sL_TaskTargetEventl", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int sL_TaskTargetEventl {
        get { return _sL_TaskTargetEventl; }
        set { _sL_TaskTargetEventl = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"sL_TaskTargetDemandNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int sL_TaskTargetDemandNum {
        get { return _sL_TaskTargetDemandNum; }
        set { _sL_TaskTargetDemandNum = value; }
      }
      
      /// <summary>
      /// The current and demand counts at tags 4 and 3 are stored as sent. This class computes no
      /// relation between them, and sL_TaskTargetIsFinish at tag 5 is set independently.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"sL_TaskTargetCurrentNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int sL_TaskTargetCurrentNum {
        get { return _sL_TaskTargetCurrentNum; }
        set { _sL_TaskTargetCurrentNum = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"sL_TaskTargetIsFinish", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int sL_TaskTargetIsFinish {
        get { return _sL_TaskTargetIsFinish; }
        set { _sL_TaskTargetIsFinish = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same wrapper shape again: playerID at tag 1, a SystemType at tag 2, and a UserSystemTasks
    /// record at tag 3, named sytemTask in its metadata too.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateSystemTasks")]
    [global::System.Serializable]
    public class UpdateSystemTasks : global::ProtoBuf.IExtensible {
      private global::proto.UserMoreData.UpdateSystemTasks.SystemType _type;
      private string _playerID;
      private global::proto.UserMoreData.UserSystemTasks _sytemTask = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name=@"playerID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string playerID {
        get { return _playerID; }
        set { _playerID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name=@"type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public global::proto.UserMoreData.UpdateSystemTasks.SystemType type {
        get { return _type; }
        set { _type = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name=@"sytemTask", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public global::proto.UserMoreData.UserSystemTasks sytemTask {
        get { return _sytemTask; }
        set { _sytemTask = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
      #region Nested types
      /// <summary>
      /// Three actions: ADD = 1, UPDATE = 2 and DELETE = 3. Only the number is sent, so renumbering
      /// any of them changes what a reader decodes.
      /// </summary>
      [global::ProtoBuf.ProtoContractAttribute(Name=@"SystemType")]
      public enum SystemType {
        
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"ADD", Value=1)]
        ADD = 1,
              
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"UPDATE", Value=2)]
        UPDATE = 2,
              
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"DELETE", Value=3)]
        DELETE = 3
      }
      #endregion
      
    }
    
    /// <summary>
    /// Seven optional int fields with tags 1 to 7. id and taskID are separate tags, so setting one
    /// leaves the other at its own value.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UserSystemTasks")]
    [global::System.Serializable]
    public class UserSystemTasks : global::ProtoBuf.IExtensible {
      private int _id = default(int);
      private int _taskID = default(int);
      private int _eventType = default(int);
      private int _eventID = default(int);
      private int _currentFinishNum = default(int);
      private int _demandNum = default(int);
      private int _targetIsFinish = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int id {
        get { return _id; }
        set { _id = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"taskID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int taskID {
        get { return _taskID; }
        set { _taskID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"eventType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int eventType {
        get { return _eventType; }
        set { _eventType = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name=@"eventID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int eventID {
        get { return _eventID; }
        set { _eventID = value; }
      }
      
      /// <summary>
      /// currentFinishNum and demandNum at tags 5 and 6 are plain stored values; targetIsFinish at
      /// tag 7 is not derived from them here.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name=@"currentFinishNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int currentFinishNum {
        get { return _currentFinishNum; }
        set { _currentFinishNum = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name=@"demandNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int demandNum {
        get { return _demandNum; }
        set { _demandNum = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name=@"targetIsFinish", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int targetIsFinish {
        get { return _targetIsFinish; }
        set { _targetIsFinish = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wrapper pairing a player id and a MaStType (ADD = 1 or UPDATE = 2) with one MaterialsStorage
    /// record at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMaterialsStorage")]
    [global::System.Serializable]
    public class UpdateMaterialsStorage : global::ProtoBuf.IExtensible {
      private global::proto.UserMoreData.UpdateMaterialsStorage.MaStType _type;
      private string _playerID;
      private global::proto.UserMoreData.MaterialsStorage _stor = null;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name=@"playerID", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string playerID {
        get { return _playerID; }
        set { _playerID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name=@"type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public global::proto.UserMoreData.UpdateMaterialsStorage.MaStType type {
        get { return _type; }
        set { _type = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name=@"stor", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public global::proto.UserMoreData.MaterialsStorage stor {
        get { return _stor; }
        set { _stor = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
      #region Nested types
      [global::ProtoBuf.ProtoContractAttribute(Name=@"MaStType")]
      public enum MaStType {
        
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"ADD", Value=1)]
        ADD = 1,
              
        [global::ProtoBuf.ProtoEnumAttribute(Name=@"UPDATE", Value=2)]
        UPDATE = 2
      }
      #endregion
      
    }
    
    /// <summary>
    /// Three optional ints with tags 1 to 3. A storage whose storageID, storageLevel and isLock are
    /// all 0 writes nothing of its own and embeds in its wrapper as 1A 00.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"MaterialsStorage")]
    [global::System.Serializable]
    public class MaterialsStorage : global::ProtoBuf.IExtensible {
      private int _storageID = default(int);
      private int _storageLevel = default(int);
      private int _isLock = default(int);
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name=@"storageID", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int storageID {
        get { return _storageID; }
        set { _storageID = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name=@"storageLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int storageLevel {
        get { return _storageLevel; }
        set { _storageLevel = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name=@"isLock", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValueAttribute(default(int))]
      public int isLock {
        get { return _isLock; }
        set { _isLock = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Flat message with no nested record: three required members, namely the playerId and dataId
    /// strings plus an int count. Unlike the optional records it declares no DefaultValue, and
    /// required members are written even at their type's default.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AddMySingleData")]
    [global::System.Serializable]
    public class AddMySingleData : global::ProtoBuf.IExtensible {
      private string _playerId;
      private string _dataId;
      private int _dataNum;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=true, Name=@"playerId", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string playerId {
        get { return _playerId; }
        set { _playerId = value; }
      }
      
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=true, Name=@"dataId", DataFormat=global::ProtoBuf.DataFormat.Default)]
      public string dataId {
        get { return _dataId; }
        set { _dataId = value; }
      }
      
      /// <summary>
      /// A dataNum of 0 is still sent as key 0x18 followed by 0x00, whereas an optional int at 0
      /// would be dropped.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=true, Name=@"dataNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
      public int dataNum {
        get { return _dataNum; }
        set { _dataNum = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Same lazily created extension holder as in the other messages.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    #endregion
  }
  
}
#endregion Designer generated code

#pragma warning restore 1591, 0612
