/*
 * Describes one production location as a protobuf-net message of twelve members on tags 1 to 12.
 * These are location and line ids, open, making and finish flags, a bone id, a parts string, a
 * start time stamp, a time cost, a biology id string, a rare value and a skill id. protobuf-net
 * builds the object through the public constructor and assigns each property from its tag, keeping
 * unknown tags in the extension object. Defaults of 0 and the empty string are left off the wire,
 * so a freshly constructed instance serializes to zero bytes.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 我的生物生成位置
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyProBioLocations")]
    public class MyProBioLocations : global::ProtoBuf.IExtensible
    {
        public MyProBioLocations() {}
        
        private int _proLocationID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"proLocationID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int proLocationID
        {
            get { return _proLocationID; }
            set { _proLocationID = value; }
        }
        private int _proLineID;
        /// <summary>
        /// proLineID is a plain integer, and nothing in this class checks it against
        /// MyProBioLines.proBioLineID.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"proLineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int proLineID
        {
            get { return _proLineID; }
            set { _proLineID = value; }
        }
        private int _isOpen;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; }
        }
        private int _isMaking;
        /// <summary>
        /// isOpen, isMaking and isFinish are three independent ints, so nothing prevents two of
        /// them from being nonzero at once.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isMaking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isMaking
        {
            get { return _isMaking; }
            set { _isMaking = value; }
        }
        private int _isFinish;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isFinish
        {
            get { return _isFinish; }
            set { _isFinish = value; }
        }
        private int _boneID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"boneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int boneID
        {
            get { return _boneID; }
            set { _boneID = value; }
        }
        private string _partsID = string.Empty;
        /// <summary>
        /// partsID is a string on tag 7 with key 0x3A, which is (7 &lt;&lt; 3) | 2, while boneID
        /// just above it is an int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"partsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string partsID
        {
            get { return _partsID; }
            set { _partsID = value; }
        }
        private int _timeStamp_Start;
        /// <summary>
        /// timeStamp_Start and timeCost are separate 32-bit ints, and the class stores no end time.
        /// Adding them, for example 1,000,000 + 3,600 = 1,003,600, gives a value the class does not
        /// hold, and that sum can overflow int near int.MaxValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"timeStamp_Start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeStamp_Start
        {
            get { return _timeStamp_Start; }
            set { _timeStamp_Start = value; }
        }
        private int _timeCost;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"timeCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeCost
        {
            get { return _timeCost; }
            set { _timeCost = value; }
        }
        private string _biologyId = string.Empty;
        /// <summary>
        /// biologyId is a string, while rare and skillID after it are ints. An empty biologyId is
        /// the default and is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"biologyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string biologyId
        {
            get { return _biologyId; }
            set { _biologyId = value; }
        }
        private int _rare;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rare
        {
            get { return _rare; }
            set { _rare = value; }
        }
        private int _skillID;
        /// <summary>
        /// Tag 12 is the highest number in use here. A new member needs a number outside 1 to 12 to
        /// stay readable by peers built against this layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillID
        {
            get { return _skillID; }
            set { _skillID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passes this field by ref so that protobuf-net can allocate the extension store in place
        /// on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
