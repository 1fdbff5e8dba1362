/*
 * Bundles one UserProductionBuildings record with a player ID string and a BuiType code into a
 * single protobuf-net message, under fields 1, 2 and 3.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateProductionBuildings")]
  public class UpdateProductionBuildings : IExtensible
  {
    private string _playerID;
    /// <summary>
    /// All three members are marked required, so protobuf-net writes each one even at its default
    /// value. Tag numbers, not property names, identify fields on the wire, so renumbering breaks
    /// data that is already encoded.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateProductionBuildings.BuiType _type;
    /// <summary>
    /// A new instance holds 0 here, which matches no BuiType member, so set ADD, ADD_2 or UPDATE
    /// before serializing. The value goes out as a varint.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateProductionBuildings.BuiType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserProductionBuildings _building;
    [ProtoMember(3, IsRequired = true, Name=@"building", DataFormat = DataFormat.Default)]
    public UserProductionBuildings building
    {
      get { return _building; }
      set { _building = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Keeps fields that arrive under undeclared tags, so they survive a read-then-write round
    /// trip.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [ProtoContract(Name=@"BuiType")]
    public enum BuiType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"ADD_2", Value=2)]
      ADD_2 = 2,
            
      [ProtoEnum(Name=@"UPDATE", Value=3)]
      UPDATE = 3
    }
  
  }
}
