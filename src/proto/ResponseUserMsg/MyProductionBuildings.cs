/*
 * Describes one building in production as a protobuf-net message of twelve members on tags 1 to
 * 12. These are the building id, numbering id and level, a state string, a biology id string,
 * start and harvest time stamps, an accelerate time, a stored material count, a building point, a
 * direction and a skill id. protobuf-net creates the object with the public constructor and sets
 * properties from matching tags, parking unknown tags in the extension object. Every member
 * defaults to 0 or the empty string, and defaults are not written, so only fields holding other
 * values cost bytes.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 生产中建筑
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyProductionBuildings")]
    public class MyProductionBuildings : global::ProtoBuf.IExtensible
    {
        public MyProductionBuildings() {}
        
        private int _buildingID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingID
        {
            get { return _buildingID; }
            set { _buildingID = value; }
        }
        private int _buildingNumberingID;
        /// <summary>
        /// buildingID and buildingNumberingID are separate tags 1 and 2. The class keeps no link
        /// between them, so each is sent whenever it is nonzero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buildingNumberingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingNumberingID
        {
            get { return _buildingNumberingID; }
            set { _buildingNumberingID = value; }
        }
        private int _buildingLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"buildingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingLevel
        {
            get { return _buildingLevel; }
            set { _buildingLevel = value; }
        }
        private string _buildingState = string.Empty;
        /// <summary>
        /// buildingState is a free string with no allowed values enforced, and the empty default is
        /// not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"buildingState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string buildingState
        {
            get { return _buildingState; }
            set { _buildingState = value; }
        }
        private string _biologyID = string.Empty;
        /// <summary>
        /// This is spelled biologyID here but biologyId in MyProBioLocations. Binary protobuf
        /// matches by tag, so the casing does not change the bytes sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"biologyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string biologyID
        {
            get { return _biologyID; }
            set { _biologyID = value; }
        }
        private int _startTimeStamp;
        /// <summary>
        /// startTimeStamp and harvestTimeStamp are stored side by side with no check that harvest
        /// comes after start. For example, start 500 and harvest 400 serialize unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"startTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int startTimeStamp
        {
            get { return _startTimeStamp; }
            set { _startTimeStamp = value; }
        }
        private int _harvestTimeStamp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"harvestTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int harvestTimeStamp
        {
            get { return _harvestTimeStamp; }
            set { _harvestTimeStamp = value; }
        }
        private int _accelerateTime;
        /// <summary>
        /// accelerateTime is an independent int. The class does not subtract it from
        /// harvestTimeStamp or adjust either value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"accelerateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int accelerateTime
        {
            get { return _accelerateTime; }
            set { _accelerateTime = value; }
        }
        private int _storedMaterialNumber;
        /// <summary>
        /// A storedMaterialNumber of 0 is omitted, so no tag 9 appears in the output.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"storedMaterialNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int storedMaterialNumber
        {
            get { return _storedMaterialNumber; }
            set { _storedMaterialNumber = value; }
        }
        private int _buildingPoint;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"buildingPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingPoint
        {
            get { return _buildingPoint; }
            set { _buildingPoint = value; }
        }
        private int _direction;
        /// <summary>
        /// direction takes any int. A value of 128 needs two varint bytes (0x80 0x01) after its
        /// one-byte key 0x58, which is (11 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        private int _skillID;
        /// <summary>
        /// skillID also appears in BiologyManuals under tag 5 and in MyProBioLocations under tag
        /// 12. Code that copies between these types has to go by property, not by tag number.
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
        /// Stays null until an undeclared tag is read or extension data is requested with
        /// createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
