/*
 * Carries one UserTargetTasks record plus a player ID and a TargetType code of ADD, UPDATE or
 * UPDATE_2 as one protobuf-net message. Every field is marked required.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateTargetTask")]
  public class UpdateTargetTask : IExtensible
  {
    private string _playerID;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateTargetTask.TargetType _type;
    /// <summary>
    /// Written as a varint of the ProtoEnum value: ADD is 1, UPDATE is 2 and UPDATE_2 is 3. The 0 a
    /// new object starts with is not among them.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateTargetTask.TargetType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserTargetTasks _targettask;
    [ProtoMember(3, IsRequired = true, Name=@"targettask", DataFormat = DataFormat.Default)]
    public UserTargetTasks targettask
    {
      get { return _targettask; }
      set { _targettask = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Incoming fields with unknown tags are parked here and written back out when the object is
    /// serialized again.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [ProtoContract(Name=@"TargetType")]
    public enum TargetType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE", Value=2)]
      UPDATE = 2,
            
      [ProtoEnum(Name=@"UPDATE_2", Value=3)]
      UPDATE_2 = 3
    }
  
  }
}
