/*
 * Bundles a player ID, a SeReType code and one UserSevendayRewards record into a single
 * protobuf-net message. The record is nested as a length-prefixed submessage under tag 3.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateSevendayRewards")]
  public class UpdateSevendayRewards : IExtensible
  {
    private string _playerID;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateSevendayRewards.SeReType _type;
    /// <summary>
    /// Starts at 0, which is neither ADD nor UPDATE, and because it is required it is written
    /// anyway, so assign a member before sending.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateSevendayRewards.SeReType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserSevendayRewards _reward;
    [ProtoMember(3, IsRequired = true, Name=@"reward", DataFormat = DataFormat.Default)]
    public UserSevendayRewards reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Holds unknown-tag fields so they are carried through when a message is read and written
    /// back.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [ProtoContract(Name=@"SeReType")]
    public enum SeReType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE", Value=2)]
      UPDATE = 2
    }
  
  }
}
