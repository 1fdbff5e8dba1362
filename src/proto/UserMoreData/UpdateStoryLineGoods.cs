/*
 * Couples a player ID and a GoodType code with one UserStoryLineGoodss record, so all three travel
 * as a single protobuf-net message. The record is written as a nested message under tag 3.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateStoryLineGoods")]
  public class UpdateStoryLineGoods : IExtensible
  {
    private string _playerID;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateStoryLineGoods.GoodType _type;
    /// <summary>
    /// Encoded as a varint of the ProtoEnum value, so ADD goes out as 1 and UPDATE as 2. The 0 of a
    /// fresh object matches neither.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateStoryLineGoods.GoodType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserStoryLineGoodss _good;
    [ProtoMember(3, IsRequired = true, Name=@"good", DataFormat = DataFormat.Default)]
    public UserStoryLineGoodss good
    {
      get { return _good; }
      set { _good = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Retains fields with unrecognized tags so that a read-modify-write cycle does not drop them.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [ProtoContract(Name=@"GoodType")]
    public enum GoodType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE", Value=2)]
      UPDATE = 2
    }
  
  }
}
