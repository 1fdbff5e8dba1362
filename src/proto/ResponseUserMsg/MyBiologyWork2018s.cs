/*
 * Describes the work state of one small area as a protobuf-net message of nineteen members on tags
 * 1 to 19. These are two state strings, four item id strings and thirteen integers covering the
 * area id, level, a completion count, a start time stamp, an attribute value, a rare increment,
 * reward amounts and an additional value. protobuf-net builds the object with the public
 * constructor and assigns each property from its tag in whatever order the tags arrive, and
 * unknown tags go into the extension object. Members equal to their default, 0 or the empty
 * string, are not written, so a receiver cannot tell a sent 0 from a missing field.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyBiologyWork2018s")]
    public class MyBiologyWork2018s : global::ProtoBuf.IExtensible
    {
        public MyBiologyWork2018s() {}
        
        private int _smallAreaID;
        /// <summary>
        /// Keys for tags 1 to 15 fit in one byte, so this key is 0x08, which is (1 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"smallAreaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int smallAreaID
        {
            get { return _smallAreaID; }
            set { _smallAreaID = value; }
        }
        private string _openState = string.Empty;
        /// <summary>
        /// openState and workState are free strings here: no set of allowed values is enforced, and
        /// an empty string is both the default and what a missing tag yields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"openState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string openState
        {
            get { return _openState; }
            set { _openState = value; }
        }
        private string _workState = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"workState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string workState
        {
            get { return _workState; }
            set { _workState = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _completionNumber_Level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"completionNumber_Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int completionNumber_Level
        {
            get { return _completionNumber_Level; }
            set { _completionNumber_Level = value; }
        }
        private int _startWorkTimeStamp;
        /// <summary>
        /// The time stamp is held as a signed 32-bit int, so the largest value this member can
        /// carry is 2,147,483,647. A long cannot be assigned to it without an explicit conversion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"startWorkTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int startWorkTimeStamp
        {
            get { return _startWorkTimeStamp; }
            set { _startWorkTimeStamp = value; }
        }
        private string _bioItemBioID_1 = string.Empty;
        /// <summary>
        /// The four bioItemBioID members take consecutive tags 7 to 10 and are separate scalar
        /// fields, not a repeated field, so each id travels under its own fixed tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"bioItemBioID_1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_1
        {
            get { return _bioItemBioID_1; }
            set { _bioItemBioID_1 = value; }
        }
        private string _bioItemBioID_2 = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"bioItemBioID_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_2
        {
            get { return _bioItemBioID_2; }
            set { _bioItemBioID_2 = value; }
        }
        private string _bioItemBioID_3 = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bioItemBioID_3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_3
        {
            get { return _bioItemBioID_3; }
            set { _bioItemBioID_3 = value; }
        }
        private string _bioItemBioID_4 = string.Empty;
        /// <summary>
        /// Tag 10 is the last string. Swapping its number with another member's would silently
        /// route data into the wrong property between this class and any peer that uses the current
        /// numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"bioItemBioID_4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bioItemBioID_4
        {
            get { return _bioItemBioID_4; }
            set { _bioItemBioID_4 = value; }
        }
        private int _attributeD_Value;
        /// <summary>
        /// attributeD_Value and rareProIncrement are plain TwosComplement varints, so a negative
        /// value such as -5 costs ten bytes rather than one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"attributeD_Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int attributeD_Value
        {
            get { return _attributeD_Value; }
            set { _attributeD_Value = value; }
        }
        private int _rareProIncrement;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"rareProIncrement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rareProIncrement
        {
            get { return _rareProIncrement; }
            set { _rareProIncrement = value; }
        }
        private int _rewardGoldNumber;
        /// <summary>
        /// rewardGoldNumber uses tag 13, whose key byte is 0x68, which is (13 &lt;&lt; 3) | 0. A
        /// value of 1000 adds 0xE8 0x07, so three bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"rewardGoldNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardGoldNumber
        {
            get { return _rewardGoldNumber; }
            set { _rewardGoldNumber = value; }
        }
        private int _rewardExpNumber;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"rewardExpNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardExpNumber
        {
            get { return _rewardExpNumber; }
            set { _rewardExpNumber = value; }
        }
        private int _reward1Number;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"reward1Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward1Number
        {
            get { return _reward1Number; }
            set { _reward1Number = value; }
        }
        private int _reward2Number;
        /// <summary>
        /// From tag 16 on, the key no longer fits in one byte: (16 &lt;&lt; 3) | 0 = 128 is written
        /// as 0x80 0x01. So reward2Number through additional each cost one extra byte when sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"reward2Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward2Number
        {
            get { return _reward2Number; }
            set { _reward2Number = value; }
        }
        private int _reward3Number;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"reward3Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward3Number
        {
            get { return _reward3Number; }
            set { _reward3Number = value; }
        }
        private int _reward4Number;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"reward4Number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reward4Number
        {
            get { return _reward4Number; }
            set { _reward4Number = value; }
        }
        private int _additional;
        /// <summary>
        /// Tag 19 is the highest number in this message. A new member has to take a number outside
        /// 1 to 19 so that existing peers still decode the current fields correctly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"additional", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int additional
        {
            get { return _additional; }
            set { _additional = value; }
        }
        /// <summary>
        /// Extensible.GetExtensionObject creates this lazily when createIfMissing is true. It holds
        /// any undeclared tag, such as 20 and up, so that tag is echoed on the next write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
