#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Root message of the response, whose contract name on the wire is UserShopAndShelf. Each list
  /// is emitted as a repeated field: every element becomes its own length-prefixed sub-message
  /// under the same field number. Lists left empty write nothing at all, so a receiver cannot tell
  /// an empty list from an absent one.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserShopAndShelf")]
  public class UserShopAndShelf : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Every list field is readonly and created with the object, so callers never see null and
    /// never replace the list. protobuf-net fills a get-only collection by calling Add on the
    /// existing instance. Merging a second payload into the same object therefore appends to the
    /// lists instead of resetting them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopWallPapers> _shopWallPapers = new global::System.Collections.Generic.List<ShopWallPapers>();
    /// <summary>
    /// Field numbers, not property names, identify members on the wire, so renumbering any
    /// ProtoMember here breaks compatibility with the sender. The key for field 1 with wire type 2
    /// (length-delimited) is (1 &lt;&lt; 3) | 2 = 10, which fits in a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"shopWallPapers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopWallPapers> shopWallPapers
    {
      get { return _shopWallPapers; }
    }

    /// <summary>
    /// Wall decoration entries carry an id, a decorateID and a decoratePoint, the same shape used
    /// by floor entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopWallDecorations> _shopWallDecorations = new global::System.Collections.Generic.List<ShopWallDecorations>();
    [global::ProtoBuf.ProtoMember(2, Name = @"shopWallDecorations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopWallDecorations> shopWallDecorations
    {
      get { return _shopWallDecorations; }
    }

    /// <summary>
    /// Ornament entries add a direction value on top of the id, decorateID and decoratePoint layout
    /// shared with floors and wall decorations.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopOrnaments> _shopOrnaments = new global::System.Collections.Generic.List<ShopOrnaments>();
    [global::ProtoBuf.ProtoMember(3, Name = @"shopOrnaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopOrnaments> shopOrnaments
    {
      get { return _shopOrnaments; }
    }

    /// <summary>
    /// Floor entries are read into this list in the order they appear in the stream; no sorting or
    /// de-duplication is done here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopFloors> _shopFloors = new global::System.Collections.Generic.List<ShopFloors>();
    [global::ProtoBuf.ProtoMember(4, Name = @"shopFloors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopFloors> shopFloors
    {
      get { return _shopFloors; }
    }

    /// <summary>
    /// Fields 5 through 13 all use decorateID/count pairs. Each list has its own element type, so
    /// an entry cannot be moved from one list to another without converting it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseWallpapers> _myDecorateWarehouseWallpapers = new global::System.Collections.Generic.List<MyDecorateWarehouseWallpapers>();
    [global::ProtoBuf.ProtoMember(5, Name = @"myDecorateWarehouseWallpapers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseWallpapers> myDecorateWarehouseWallpapers
    {
      get { return _myDecorateWarehouseWallpapers; }
    }

    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseWallDecorations> _myDecorateWarehouseWallDecorations = new global::System.Collections.Generic.List<MyDecorateWarehouseWallDecorations>();
    [global::ProtoBuf.ProtoMember(6, Name = @"myDecorateWarehouseWallDecorations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseWallDecorations> myDecorateWarehouseWallDecorations
    {
      get { return _myDecorateWarehouseWallDecorations; }
    }

    /// <summary>
    /// Toy shelf stock, one decorateID/count entry per element. Two elements may share a
    /// decorateID; nothing here merges them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseToyShelfs> _myDecorateWarehouseToyShelfs = new global::System.Collections.Generic.List<MyDecorateWarehouseToyShelfs>();
    [global::ProtoBuf.ProtoMember(7, Name = @"myDecorateWarehouseToyShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseToyShelfs> myDecorateWarehouseToyShelfs
    {
      get { return _myDecorateWarehouseToyShelfs; }
    }

    private readonly global::System.Collections.Generic.List<MyDecorateWarehousePlantShelfs> _myDecorateWarehousePlantShelfs = new global::System.Collections.Generic.List<MyDecorateWarehousePlantShelfs>();
    [global::ProtoBuf.ProtoMember(8, Name = @"myDecorateWarehousePlantShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehousePlantShelfs> myDecorateWarehousePlantShelfs
    {
      get { return _myDecorateWarehousePlantShelfs; }
    }

    /// <summary>
    /// Pet shelf stock, stored under field 9 with the same decorateID/count shape as its
    /// neighbours.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MyDecorateWarehousePetShelfs> _myDecorateWarehousePetShelfs = new global::System.Collections.Generic.List<MyDecorateWarehousePetShelfs>();
    [global::ProtoBuf.ProtoMember(9, Name = @"myDecorateWarehousePetShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehousePetShelfs> myDecorateWarehousePetShelfs
    {
      get { return _myDecorateWarehousePetShelfs; }
    }

    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseOrnaments> _myDecorateWarehouseOrnaments = new global::System.Collections.Generic.List<MyDecorateWarehouseOrnaments>();
    [global::ProtoBuf.ProtoMember(10, Name = @"myDecorateWarehouseOrnaments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseOrnaments> myDecorateWarehouseOrnaments
    {
      get { return _myDecorateWarehouseOrnaments; }
    }

    /// <summary>
    /// Machine shelf stock under field 11; decoding leaves the list in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseMachineShelfs> _myDecorateWarehouseMachineShelfs = new global::System.Collections.Generic.List<MyDecorateWarehouseMachineShelfs>();
    [global::ProtoBuf.ProtoMember(11, Name = @"myDecorateWarehouseMachineShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseMachineShelfs> myDecorateWarehouseMachineShelfs
    {
      get { return _myDecorateWarehouseMachineShelfs; }
    }

    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseFloors> _myDecorateWarehouseFloors = new global::System.Collections.Generic.List<MyDecorateWarehouseFloors>();
    [global::ProtoBuf.ProtoMember(12, Name = @"myDecorateWarehouseFloors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseFloors> myDecorateWarehouseFloors
    {
      get { return _myDecorateWarehouseFloors; }
    }

    /// <summary>
    /// Animal shelf stock under field 13, the last of the decorateID/count lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MyDecorateWarehouseAnimalShelfs> _myDecorateWarehouseAnimalShelfs = new global::System.Collections.Generic.List<MyDecorateWarehouseAnimalShelfs>();
    [global::ProtoBuf.ProtoMember(13, Name = @"myDecorateWarehouseAnimalShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyDecorateWarehouseAnimalShelfs> myDecorateWarehouseAnimalShelfs
    {
      get { return _myDecorateWarehouseAnimalShelfs; }
    }

    /// <summary>
    /// Field 14 is still one of the single-byte keys: (14 &lt;&lt; 3) | 2 = 114, below 128. Each
    /// element is a pair of required ints.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TreePositions> _treePositions = new global::System.Collections.Generic.List<TreePositions>();
    [global::ProtoBuf.ProtoMember(14, Name = @"treePositions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TreePositions> treePositions
    {
      get { return _treePositions; }
    }

    /// <summary>
    /// Entries here use MyBioShelfs, whose members are optional with defaults, unlike the
    /// required-only entries in fields 5 to 14.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MyBioShelfs> _myBioShelfs = new global::System.Collections.Generic.List<MyBioShelfs>();
    [global::ProtoBuf.ProtoMember(15, Name = @"myBioShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyBioShelfs> myBioShelfs
    {
      get { return _myBioShelfs; }
    }

    private readonly global::System.Collections.Generic.List<MyMaterialShelfs> _myMaterialShelfs = new global::System.Collections.Generic.List<MyMaterialShelfs>();
    /// <summary>
    /// Field 16 is the first number that needs a two-byte key: (16 &lt;&lt; 3) | 2 = 130, which is
    /// above 127 and so takes two varint bytes. Any later field numbers cost the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name = @"myMaterialShelfs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MyMaterialShelfs> myMaterialShelfs
    {
      get { return _myMaterialShelfs; }
    }

    /// <summary>
    /// Holds wire fields this contract does not declare, such as ones added by a newer sender. It
    /// stays null until protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is hidden on the class itself.
    /// Extensible.GetExtensionObject creates the backing store lazily through the ref field, so
    /// messages without unknown fields allocate nothing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Standalone message pairing a string typeID with an int count. It is not one of
  /// UserShopAndShelf's lists, so it must be encoded or decoded by itself.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyGaeventTypes")]
  public class MyGaeventTypes : global::ProtoBuf.IExtensible
  {
    private string _typeID;
    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it holds its default. The field
    /// has no initializer, so a new instance starts with typeID null rather than empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"typeID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string typeID
    {
      get { return _typeID; }
      set { _typeID = value; }
    }
    private int _number;
    /// <summary>
    /// TwosComplement encodes the int as a plain varint: 300 takes two bytes (0xAC 0x02), while any
    /// negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Material shelf record in which every member is optional. Each member's initializer matches its
  /// DefaultValue attribute, so a freshly built object and a decoded object with nothing on the
  /// wire look the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyMaterialShelfs")]
  public class MyMaterialShelfs : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The initializer string.Empty matches DefaultValue(""), so an empty shefID is not written. A
    /// decoded message that lacks field 1 leaves it empty rather than null.
    /// </summary>
    private string _shefID = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shefID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string shefID
    {
      get { return _shefID; }
      set { _shefID = value; }
    }
    private int _currentID = default(int);
    /// <summary>
    /// Optional with default 0. protobuf-net skips writing currentID when it is 0, so a sent zero
    /// and an absent field decode identically.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"currentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentID
    {
      get { return _currentID; }
      set { _currentID = value; }
    }
    private int _currentNum = default(int);
    /// <summary>
    /// currentNum follows the same rule: 0 is never sent, and any other value, including negatives,
    /// is written as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"currentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentNum
    {
      get { return _currentNum; }
      set { _currentNum = value; }
    }
    private int _pointID = default(int);
    /// <summary>
    /// pointID is optional here but required in TreePositions. Zero therefore behaves differently
    /// across the two types: it is dropped here and always written there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pointID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pointID
    {
      get { return _pointID; }
      set { _pointID = value; }
    }
    private int _id = default(int);
    /// <summary>
    /// Field 5 of this message. Field numbers are scoped per message, so it does not clash with
    /// field 5 of UserShopAndShelf.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _timeStemp = default(int);
    /// <summary>
    /// Stored as a 32-bit int with varint encoding. Values from the wire are taken as they come;
    /// nothing here checks or converts them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"timeStemp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }
    /// <summary>
    /// Extension store for unknown fields, filled lazily by the interface method below.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Bio shelf record whose members are all optional with defaults. An all-default instance
  /// therefore encodes to zero bytes, while UserShopAndShelf still writes an empty length-prefixed
  /// entry for it in field 15.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyBioShelfs")]
  public class MyBioShelfs : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// shelfID is 0 by default and is omitted from the output when 0.
    /// </summary>
    private int _shelfID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shelfID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shelfID
    {
      get { return _shelfID; }
      set { _shelfID = value; }
    }
    private string _bioID = string.Empty;
    /// <summary>
    /// bioID defaults to the empty string through both the initializer and DefaultValue(""), so
    /// empty is never written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bioID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bioID
    {
      get { return _bioID; }
      set { _bioID = value; }
    }
    private int _timeStemp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timeStemp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timeStemp
    {
      get { return _timeStemp; }
      set { _timeStemp = value; }
    }
    private int _isCanSell = default(int);
    /// <summary>
    /// isCanSell is an int, not a bool. Any int round-trips unchanged, and only 0 is left off the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isCanSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isCanSell
    {
      get { return _isCanSell; }
      set { _isCanSell = value; }
    }
    private int _point = default(int);
    /// <summary>
    /// point is written only when it is non-zero; negative values cost ten bytes under
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int point
    {
      get { return _point; }
      set { _point = value; }
    }
    private int _id = default(int);
    /// <summary>
    /// id is field 6 here but field 5 in MyMaterialShelfs, so the two types cannot be swapped on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Extension store for fields this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Pairs a pointID with a treeID. Both members are required, so both are always written, zero
  /// included.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TreePositions")]
  public class TreePositions : global::ProtoBuf.IExtensible
  {
    private int _pointID;
    /// <summary>
    /// Being required, a 0 pointID still takes two bytes: the key (1 &lt;&lt; 3) | 0 = 8, then the
    /// varint 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pointID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pointID
    {
      get { return _pointID; }
      set { _pointID = value; }
    }
    private int _treeID;
    /// <summary>
    /// treeID has no declared default, so a new instance starts at 0 and writes it as such.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"treeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int treeID
    {
      get { return _treeID; }
      set { _treeID = value; }
    }
    /// <summary>
    /// Extension store for unknown fields on tree entries.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Standalone message pairing a string dataID with an int dataNum. Both are required and always
  /// written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MySingleDatas")]
  public class MySingleDatas : global::ProtoBuf.IExtensible
  {
    private string _dataID;
    /// <summary>
    /// No initializer, so dataID is null on a fresh instance until it is set or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"dataID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dataID
    {
      get { return _dataID; }
      set { _dataID = value; }
    }
    private int _dataNum;
    /// <summary>
    /// dataNum uses plain varint encoding, so negative counts cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"dataNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dataNum
    {
      get { return _dataNum; }
      set { _dataNum = value; }
    }
    /// <summary>
    /// Extension store for unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Animal shelf stock entry: a required decorateID string and a required int count, both always
  /// written. Seven sibling warehouse types share this exact layout and differ only in contract
  /// name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseAnimalShelfs")]
  public class MyDecorateWarehouseAnimalShelfs : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    /// <summary>
    /// The string is length-prefixed UTF-8 under key (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    /// <summary>
    /// count uses the varint key (2 &lt;&lt; 3) | 0 = 16. A value of 0 is still sent because the
    /// member is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Floor stock entry with the shared decorateID/count layout; it fills field 12 of
  /// UserShopAndShelf.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseFloors")]
  public class MyDecorateWarehouseFloors : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    /// <summary>
    /// Required, so a zero count is sent explicitly rather than being left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Machine shelf stock entry; it fills field 11 of the container.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseMachineShelfs")]
  public class MyDecorateWarehouseMachineShelfs : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Ornament stock entry; it fills field 10. Unlike ShopOrnaments it carries no direction or
  /// position.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseOrnaments")]
  public class MyDecorateWarehouseOrnaments : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Pet shelf stock entry; it fills field 9 of the container.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehousePetShelfs")]
  public class MyDecorateWarehousePetShelfs : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Plant shelf stock entry; it fills field 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehousePlantShelfs")]
  public class MyDecorateWarehousePlantShelfs : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Toy shelf stock entry; it fills field 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseToyShelfs")]
  public class MyDecorateWarehouseToyShelfs : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Wall decoration stock entry; it fills field 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseWallDecorations")]
  public class MyDecorateWarehouseWallDecorations : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Wallpaper stock entry; it fills field 5 of UserShopAndShelf.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyDecorateWarehouseWallpapers")]
  public class MyDecorateWarehouseWallpapers : global::ProtoBuf.IExtensible
  {
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Placed floor item: an int id, a decorateID string and an int decoratePoint, all required and
  /// always written in field order 1, 2, 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopFloors")]
  public class ShopFloors : global::ProtoBuf.IExtensible
  {
    private int _id;
    /// <summary>
    /// The id comes first on the wire here, while the warehouse entries put decorateID first. Field
    /// numbers therefore differ between the two shapes even where the member names match.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _decoratePoint;
    /// <summary>
    /// decoratePoint is written as a varint even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"decoratePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Placed ornament with the same three members as ShopFloors plus a required direction in field
  /// 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopOrnaments")]
  public class ShopOrnaments : global::ProtoBuf.IExtensible
  {
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _decoratePoint;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"decoratePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    private int _direction;
    /// <summary>
    /// direction is a plain int; any value round-trips, and nothing here limits its range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace proto.ResponseUserMsg
{

  /// <summary>
  /// Placed wall decoration with the id/decorateID/decoratePoint layout also used by ShopFloors.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopWallDecorations")]
  public class ShopWallDecorations : global::ProtoBuf.IExtensible
  {
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _decorateID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }
    private int _decoratePoint;
    /// <summary>
    /// Required, so a decoratePoint of 0 is sent with key (3 &lt;&lt; 3) | 0 = 24 followed by the
    /// single byte 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"decoratePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
