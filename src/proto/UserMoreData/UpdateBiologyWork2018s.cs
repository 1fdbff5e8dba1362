/*
 * Declares two protobuf-net messages for one change to a player's work record.
 * UpdateBiologyWork2018s is the envelope holding the player ID, a WorkType code and the record,
 * and UserBiologyWork2018s is the record itself, with nineteen optional fields. The envelope's
 * three members are required and always written. Each record member carries a DefaultValue, so a
 * field equal to 0 or the empty string is left off the wire, and a reader that finds it absent
 * keeps the initializer's value. A receiver therefore cannot tell a field set to 0 or "" from one
 * never sent.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
    /// <summary>
    /// Serializable lets .NET runtime serializers handle the type as well, separately from the
    /// ProtoContract marking that protobuf-net reads.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBiologyWork2018s")]
    public class UpdateBiologyWork2018s : global::ProtoBuf.IExtensible
    {
        public UpdateBiologyWork2018s() {}
        
        private string _playerID;
        /// <summary>
        /// Left at 0 by construction, a value no WorkType member uses, so a sender assigns type
        /// before serializing.
        /// </summary>
        private UpdateBiologyWork2018s.WorkType _type;
        /// <summary>
        /// Null until assigned; the record is written as a nested, length-prefixed message under
        /// tag 3.
        /// </summary>
        private UserBiologyWork2018s _work;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateBiologyWork2018s.WorkType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"work", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserBiologyWork2018s work
        {
            get { return _work; }
            set { _work = value; }
        }
        /// <summary>
        /// Stores envelope fields with tags other than 1 to 3. GetExtensionObject creates it only
        /// when asked with createIfMissing true and otherwise may hand back null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      
        [global::ProtoBuf.ProtoContract(Name=@"WorkType")]
        public enum WorkType
        {
            
            /// <summary>
            /// Wire values equal the C# values, 1 for ADD through 6 for UPDATE_6. Unlike HomeType,
            /// this enum has no DELETE code.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=1)]
            ADD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_2", Value=2)]
            UPDATE_2 = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_3", Value=3)]
            UPDATE_3 = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_4", Value=4)]
            UPDATE_4 = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_5", Value=5)]
            UPDATE_5 = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_6", Value=6)]
            UPDATE_6 = 6,
            
          }
        
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserBiologyWork2018s")]
    public class UserBiologyWork2018s : global::ProtoBuf.IExtensible
    {
        public UserBiologyWork2018s() {}
        
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A value such as 5 takes one byte, while
        /// any negative value such as -1 takes ten bytes, because it is sign-extended to 64 bits.
        /// </summary>
        private int _smallAreaID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"smallAreaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int smallAreaID
        {
            get { return _smallAreaID; }
            set { _smallAreaID = value; }
        }
        /// <summary>
        /// Initialised to string.Empty rather than null, so a fresh record matches its DefaultValue
        /// of "" and the field is omitted when serialized until a caller changes it.
        /// </summary>
        private string _openState = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string openState
        {
            get { return _openState; }
            set { _openState = value; }
        }
        private string _workState = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"workState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string workState
        {
            get { return _workState; }
            set { _workState = value; }
        }
        /// <summary>
        /// level and completionNumber_Level are independent optional ints. Nothing in the class
        /// relates them, and both read back as 0 when absent from the wire.
        /// </summary>
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _completionNumber_Level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"completionNumber_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int completionNumber_Level
        {
            get { return _completionNumber_Level; }
            set { _completionNumber_Level = value; }
        }
        /// <summary>
        /// A signed 32-bit value, so it holds at most 2147483647. Being omitted when 0, it also
        /// reads back as 0 when never sent.
        /// </summary>
        private int _startWorkTimeStamp = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"startWorkTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int startWorkTimeStamp
        {
            get { return _startWorkTimeStamp; }
            set { _startWorkTimeStamp = value; }
        }
        /// <summary>
        /// The four bioItemBioID fields at tags 7 to 10 are separate strings rather than a repeated
        /// field, so the record holds at most four, and an empty slot is simply not written.
        /// </summary>
        private string _bioItemBioID_1 = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bioItemBioID_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_1
        {
            get { return _bioItemBioID_1; }
            set { _bioItemBioID_1 = value; }
        }
        private string _bioItemBioID_2 = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bioItemBioID_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_2
        {
            get { return _bioItemBioID_2; }
            set { _bioItemBioID_2 = value; }
        }
        private string _bioItemBioID_3 = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bioItemBioID_3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_3
        {
            get { return _bioItemBioID_3; }
            set { _bioItemBioID_3 = value; }
        }
        private string _bioItemBioID_4 = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bioItemBioID_4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_4
        {
            get { return _bioItemBioID_4; }
            set { _bioItemBioID_4 = value; }
        }
        private int _attributeD_Value = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"attributeD_Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attributeD_Value
        {
            get { return _attributeD_Value; }
            set { _attributeD_Value = value; }
        }
        private int _rareProIncrement = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rareProIncrement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rareProIncrement
        {
            get { return _rareProIncrement; }
            set { _rareProIncrement = value; }
        }
        /// <summary>
        /// The gold, exp and numbered reward counts at tags 13 to 18 follow the same optional rule.
        /// A count of 0 is not written, so a reader sees 0 whether it was sent or not.
        /// </summary>
        private int _rewardGoldNumber = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"rewardGoldNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardGoldNumber
        {
            get { return _rewardGoldNumber; }
            set { _rewardGoldNumber = value; }
        }
        private int _rewardExpNumber = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"rewardExpNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardExpNumber
        {
            get { return _rewardExpNumber; }
            set { _rewardExpNumber = value; }
        }
        private int _reward1Number = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"reward1Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward1Number
        {
            get { return _reward1Number; }
            set { _reward1Number = value; }
        }
        private int _reward2Number = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"reward2Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward2Number
        {
            get { return _reward2Number; }
            set { _reward2Number = value; }
        }
        private int _reward3Number = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"reward3Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward3Number
        {
            get { return _reward3Number; }
            set { _reward3Number = value; }
        }
        private int _reward4Number = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"reward4Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward4Number
        {
            get { return _reward4Number; }
            set { _reward4Number = value; }
        }
        /// <summary>
        /// Tag 19 is the highest used here. A field added under a new tag is kept by older readers
        /// in their extension store rather than read into an existing member.
        /// </summary>
        private int _additional = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"additional", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int additional
        {
            get { return _additional; }
            set { _additional = value; }
        }
        /// <summary>
        /// Keeps record fields with tags outside 1 to 19, so they can be written back when the
        /// record is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
