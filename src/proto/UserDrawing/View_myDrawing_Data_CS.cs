/*
 * Declares protobuf-net messages that each begin with a string playerID as field 1 and follow with
 * int identifiers, counts or flags and, in two cases, a string name. Every member is marked
 * required, so each property is written on serialize even at its default, and ints use varint
 * encoding. Several classes share the exact same shape, such as string-int-int or
 * string-int-int-int. Since the wire carries only field numbers and values, nothing in the bytes
 * tells them apart, and the receiving side must pick the class. All of them keep unknown incoming
 * fields in an extension object.
 */
using ProtoBuf;

namespace proto.UserDrawing {
    
  /// <summary>
  /// A two-field message of playerID then bioID. For bioID 3 the second field is a one-byte tag
  /// followed by a one-byte value, so small ids cost two bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AddMyCollectBio")]
  public class AddMyCollectBio : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at null or 0. A message read from bytes fills each one only if its
    /// field number appears.
    /// </summary>
    private string _playerID;
    private int _bioID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    /// <summary>
    /// A bioID of 0 is still written because the member is required. A negative id grows to ten
    /// bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"bioID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bioID
    {
      get { return _bioID; }
      set { _bioID = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Carries drawingID in field 2 and newDiawingID in field 3. Renaming the C# property leaves the
  /// bytes unchanged, but the Name value is what a schema generated from this class will show.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpadateMyEggPoolDrawingID")]
  public class UpadateMyEggPoolDrawingID : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _newDiawingID;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// playerID is field 1 and a string in every class here, so that position means the same thing
    /// whichever of these classes the receiver deserializes into.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    /// <summary>
    /// Field 3 is matched by number alone, so a peer whose field 3 is spelled differently still
    /// fills this property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"newDiawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newDiawingID
    {
      get { return _newDiawingID; }
      set { _newDiawingID = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four fields: playerID, drawingID, chipNum and chipCount. Its shape matches AddMyDrawingChip
  /// field for field, so the two differ only in which class the receiver deserializes into.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMyDrawingChipNum")]
  public class UpdateMyDrawingChipNum : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _chipNum;
    private int _chipCount;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    /// <summary>
    /// chipNum and chipCount are separate fields, 3 and 4. Swapping their numbers on one side only
    /// would make the other side read each value into the opposite property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"chipNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chipNum
    {
      get { return _chipNum; }
      set { _chipNum = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"chipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chipCount
    {
      get { return _chipCount; }
      set { _chipCount = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same string-int-int layout as UpadateMyEggPoolDrawingID, with the third field named
  /// newDrawingID, so the bytes of the two are interchangeable.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMyDrawingChipID")]
  public class UpdateMyDrawingChipID : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _newDrawingID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"newDrawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newDrawingID
    {
      get { return _newDrawingID; }
      set { _newDrawingID = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
 
  /// <summary>
  /// Layout identical to UpdateMyDrawingChipNum. Worked size: a 4-character ASCII playerID with
  /// drawingID 10, chipNum 2 and chipCount 1 encodes as 6 + 2 + 2 + 2 = 12 bytes. That is a tag, a
  /// length and 4 bytes for the string, then a tag and a one-byte value for each int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AddMyDrawingChip")]
  public class AddMyDrawingChip : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _chipNum;
    private int _chipCount;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"chipNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chipNum
    {
      get { return _chipNum; }
      set { _chipNum = value; }
    }

    /// <summary>
    /// Required, so a chipCount of 0 still adds two bytes (tag and value) rather than being
    /// dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"chipCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chipCount
    {
      get { return _chipCount; }
      set { _chipCount = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends playerID, drawingID and rere as fields 1 to 3. AddMyEggPoolDrawing uses the same numbers
  /// and types with the third named rare, so bytes from one load into the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMyEggPoolDrawingAll")]
  public class UpdateMyEggPoolDrawingAll : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _rere;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    /// <summary>
    /// rere goes out as a varint under field 3. Only the number, not the name, ties it to the
    /// sender's value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"rere", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rere
    {
      get { return _rere; }
      set { _rere = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
 
  /// <summary>
  /// Pairs an int id with an int timeStep for the player. Both are int32, so no value above
  /// 2,147,483,647 can be carried.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMyEggPoolTime")]
  public class UpdateMyEggPoolTime : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _id;
    private int _timeStep;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// TwosComplement keeps a negative timeStep representable but spends ten bytes on it, while
    /// values 0 to 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"timeStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeStep
    {
      get { return _timeStep; }
      set { _timeStep = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  
  /// <summary>
  /// Field 3, rare, is written as a varint, and 0 is still sent because the member is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AddMyEggPoolDrawing")]
  public class AddMyEggPoolDrawing : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _rare;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"rare", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rare
    {
      get { return _rare; }
      set { _rare = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  
  
  /// <summary>
  /// Here isShow is field 2 and drawingID is field 3. In AddMyDrawing drawingID is 2 and isShow is
  /// 4. Each message numbers its own fields, so feeding one message's bytes to the other class
  /// would misplace the values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMyDrawingShow")]
  public class UpdateMyDrawingShow : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _isShow;
    private int _drawingID;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    /// <summary>
    /// isShow is an int, not a bool, so any int value is accepted on the wire, and 0 is sent
    /// explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"isShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isShow
    {
      get { return _isShow; }
      set { _isShow = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  
  /// <summary>
  /// Sends a drawingID with a string drawingName. The name is length-prefixed UTF-8, so a
  /// 3-character ASCII name costs 1 tag + 1 length + 3 bytes = 5 bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMyDrawingID")]
  public class UpdateMyDrawingID : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private string _drawingName;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"drawingName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string drawingName
    {
      get { return _drawingName; }
      set { _drawingName = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends a string myKey in field 2 paired with an int myVlue in field 3. Each instance carries
  /// exactly one such pair.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateMySetting")]
  public class UpdateMySetting : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private string _myKey;
    private int _myVlue;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"myKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string myKey
    {
      get { return _myKey; }
      set { _myKey = value; }
    }

    /// <summary>
    /// myVlue is an int, so string or fractional values cannot be sent through this field.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"myVlue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int myVlue
    {
      get { return _myVlue; }
      set { _myVlue = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  
  /// <summary>
  /// The largest message in this group, with five required fields. drawingID, timeStemp and isShow
  /// are varints, and drawingName is a length-prefixed string in field 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AddMyDrawing")]
  public class AddMyDrawing : global::ProtoBuf.IExtensible
  {
    private string _playerID;
    private int _drawingID;
    private int _timeStemp;
    private int _isShow;
    private string _drawingName;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"drawingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int drawingID
    {
      get { return _drawingID; }
      set { _drawingID = value; }
    }

    /// <summary>
    /// timeStemp is int32, so it holds at most 2,147,483,647. A long value has to be cast down
    /// before assigning, and that cast drops the high bits.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"timeStemp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"isShow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isShow
    {
      get { return _isShow; }
      set { _isShow = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"drawingName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string drawingName
    {
      get { return _drawingName; }
      set { _drawingName = value; }
    }

    /// <summary>
    /// createIfMissing true creates the store for unrecognised fields on first use; false returns
    /// the existing store or null.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
