/*
 * Declares one protobuf-net message carrying a shelfType, a playerID and several int values. Six
 * fields are always written. shelfID and pointID are optional and are left off the wire when they
 * equal their declared defaults.
 */
using ProtoBuf;

namespace proto.UserMaterials {

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AddMaterialsShelf")]
  public class AddMaterialsShelf : global::ProtoBuf.IExtensible
  {
    private ShelfType _shelfType;
    private string _playerID;
    /// <summary>
    /// Initialised to the same empty string as its DefaultValue. A read that lacks field 3 leaves
    /// this value in place, so a sender that omits the field and one that sends "" look the same.
    /// </summary>
    private string _shelfID = string.Empty;
    private int _currentID;
    private int _currentNum;
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// shelfType uses TwosComplement, so its value travels as a varint in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"shelfType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ShelfType shelfType
    {
      get { return _shelfType; }
      set { _shelfType = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }

    /// <summary>
    /// IsRequired = false with DefaultValue("") means an empty shelfID is skipped on write and
    /// costs no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"shelfID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string shelfID
    {
      get { return _shelfID; }
      set { _shelfID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"currentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentID
    {
      get { return _currentID; }
      set { _currentID = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int currentNum
    {
      get { return _currentNum; }
      set { _currentNum = value; }
    }

    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Same pattern as shelfID: the initialiser and DefaultValue are both 0, so a pointID of 0 is
    /// never sent and an absent field 7 reads back as 0. A receiver cannot tell an unset pointID
    /// from 0.
    /// </summary>
    private int _pointID = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"pointID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pointID
    {
      get { return _pointID; }
      set { _pointID = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
