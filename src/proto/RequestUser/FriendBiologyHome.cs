/*
 * Describes one protobuf-net message of fifteen optional fields on tags 1 to 15, each a string or
 * a 32-bit int. Every backing field starts at the same value its DefaultValue attribute names. A
 * field left at its default is therefore left off the wire, and a reader that finds it absent
 * keeps that same value, so a round trip restores the object. Tags the contract does not map are
 * kept in the extension store.
 */
using System;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendBiologyHome")]
  public partial class FriendBiologyHome : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Public parameterless constructor that protobuf-net uses to create an instance before it sets
    /// fields from the stream.
    /// </summary>
    public FriendBiologyHome() {}
    
    /// <summary>
    /// The string.Empty initializer must match DefaultValue(""). If they differed, a value equal to
    /// the attribute would be skipped on write and then read back as the initializer instead.
    /// </summary>
    private string _biologyID = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"biologyID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biologyID
    {
      get { return _biologyID; }
      set { _biologyID = value; }
    }
    private int _boneID;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. Values 0 to 127 take one byte and 300 takes
    /// two, while any negative value is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"boneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int boneID
    {
      get { return _boneID; }
      set { _boneID = value; }
    }
    private string _partsID = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"partsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string partsID
    {
      get { return _partsID; }
      set { _partsID = value; }
    }
    private string _biologyState = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"biologyState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string biologyState
    {
      get { return _biologyState; }
      set { _biologyState = value; }
    }
    /// <summary>
    /// Zero doubles as absent: a reader cannot tell a zero the sender set from a field the sender
    /// never set.
    /// </summary>
    private int _selfWorkingBuildingID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"selfWorkingBuildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int selfWorkingBuildingID
    {
      get { return _selfWorkingBuildingID; }
      set { _selfWorkingBuildingID = value; }
    }
    private int _selfStartWorkTimeStamp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"selfStartWorkTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int selfStartWorkTimeStamp
    {
      get { return _selfStartWorkTimeStamp; }
      set { _selfStartWorkTimeStamp = value; }
    }
    private int _rare;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int rare
    {
      get { return _rare; }
      set { _rare = value; }
    }
    private string _friendID = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"friendID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friendID
    {
      get { return _friendID; }
      set { _friendID = value; }
    }
    private int _friendWorkingBuildingID;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"friendWorkingBuildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int friendWorkingBuildingID
    {
      get { return _friendWorkingBuildingID; }
      set { _friendWorkingBuildingID = value; }
    }
    private int _friendStartWorkTimeStamp;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"friendStartWorkTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int friendStartWorkTimeStamp
    {
      get { return _friendStartWorkTimeStamp; }
      set { _friendStartWorkTimeStamp = value; }
    }
    private int _madeTimeStamp;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"madeTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int madeTimeStamp
    {
      get { return _madeTimeStamp; }
      set { _madeTimeStamp = value; }
    }
    /// <summary>
    /// The backing field has a double underscore because the property itself is named _lock; the
    /// contract name on the wire schema is also _lock.
    /// </summary>
    private int __lock;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"_lock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int _lock
    {
      get { return __lock; }
      set { __lock = value; }
    }
    private int _restoreEndTimeStamp;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"restoreEndTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int restoreEndTimeStamp
    {
      get { return _restoreEndTimeStamp; }
      set { _restoreEndTimeStamp = value; }
    }
    private int _price;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private int _slillID;
    /// <summary>
    /// Tag 15 is the largest tag whose key fits in one byte. The varint key is (15 &lt;&lt; 3) | 0
    /// = 120, while a tag of 16 would need two key bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"slillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int slillID
    {
      get { return _slillID; }
      set { _slillID = value; }
    }
    /// <summary>
    /// Holds fields read from the stream whose tags this contract lacks, so they can be written
    /// back out. It stays null until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
