/*
 * Describes a protobuf-net message of twelve optional fields on tags 1 to 12: ten 32-bit ints and
 * two strings. Each field is omitted on write when it equals its DefaultValue and keeps its
 * initializer when absent on read. Because the initializers match those defaults, a round trip
 * reproduces the object. Unknown tags are kept in the extension store for rewriting.
 */
using System;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendBuilding")]
  public partial class FriendBuilding : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Public parameterless constructor that protobuf-net calls to build the object before it sets
    /// fields from the stream.
    /// </summary>
    public FriendBuilding() {}
    
    private int _buildingID;
    /// <summary>
    /// The varint key for tag 1 is (1 &lt;&lt; 3) | 0 = 8. Every tag here up to 12 keeps a one-byte
    /// key, the largest being (12 &lt;&lt; 3) | 0 = 96.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int buildingID
    {
      get { return _buildingID; }
      set { _buildingID = value; }
    }
    private int _buildingNumberingID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buildingNumberingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int buildingNumberingID
    {
      get { return _buildingNumberingID; }
      set { _buildingNumberingID = value; }
    }
    private int _buildingLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buildingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int buildingLevel
    {
      get { return _buildingLevel; }
      set { _buildingLevel = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an empty state is never written and,
    /// when absent, reads back as empty rather than null.
    /// </summary>
    private string _buildingState = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buildingState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buildingState
    {
      get { return _buildingState; }
      set { _buildingState = value; }
    }
    private string _biologyID = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"biologyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biologyID
    {
      get { return _biologyID; }
      set { _biologyID = value; }
    }
    private int _startTimeStamp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"startTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int startTimeStamp
    {
      get { return _startTimeStamp; }
      set { _startTimeStamp = value; }
    }
    private int _harvestTimeStamp;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"harvestTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int harvestTimeStamp
    {
      get { return _harvestTimeStamp; }
      set { _harvestTimeStamp = value; }
    }
    private int _accelerateTime;
    /// <summary>
    /// Because 0 is both the initializer and the default, a value of 0 produces no bytes at all,
    /// while a negative value costs ten bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"accelerateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int accelerateTime
    {
      get { return _accelerateTime; }
      set { _accelerateTime = value; }
    }
    private int _storedMaterialNumber;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"storedMaterialNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int storedMaterialNumber
    {
      get { return _storedMaterialNumber; }
      set { _storedMaterialNumber = value; }
    }
    private int _buildingPoint;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buildingPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int buildingPoint
    {
      get { return _buildingPoint; }
      set { _buildingPoint = value; }
    }
    /// <summary>
    /// The contract places no range on this value; whatever int is set is written and read back as
    /// is.
    /// </summary>
    private int _direction;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    private int _skillID;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int skillID
    {
      get { return _skillID; }
      set { _skillID = value; }
    }
    /// <summary>
    /// Null until protobuf-net requests it with createIfMissing true, which happens when the stream
    /// holds tags this class does not map. The stored fields are written out again on
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
