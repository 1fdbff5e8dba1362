/*
 * Defines one protobuf-net message that carries an int id, a string decorateID and an int
 * decoratePoint as fields 1, 2 and 3. Serializers read and write it through the attributes, and
 * the extension hook keeps any fields the reader does not recognise.
 */
using ProtoBuf;

namespace proto.ResponseUserMsg {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopWallPapers")]
  public class ShopWallPapers : global::ProtoBuf.IExtensible
  {
    private int _id;
    private string _decorateID;
    private int _decoratePoint;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decorateID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string decorateID
    {
      get { return _decorateID; }
      set { _decorateID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"decoratePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int decoratePoint
    {
      get { return _decoratePoint; }
      set { _decoratePoint = value; }
    }

    /// <summary>
    /// Returns the store for unrecognised fields. With createIfMissing true it allocates the store
    /// on first use; with false it returns the existing store or null.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
