/*
 * Delivers one UserSystemTaskFinishIds entry, which holds a single finished task ID, together with
 * the player ID and a TaskFinType code, as a three-field protobuf-net message.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateSystemTaskFinishId")]
  public class UpdateSystemTaskFinishId : IExtensible
  {
    private string _playerID;
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateSystemTaskFinishId.TaskFinType _type;
    /// <summary>
    /// TaskFinType declares only ADD, so 1 is the sole valid value here. A new object's 0 matches
    /// no member.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateSystemTaskFinishId.TaskFinType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserSystemTaskFinishIds _finish;
    /// <summary>
    /// Nested under tag 3 with key byte 0x1A. If finishTaskID is 0, the nested body is empty, since
    /// that optional field is then omitted.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"finish", DataFormat = DataFormat.Default)]
    public UserSystemTaskFinishIds finish
    {
      get { return _finish; }
      set { _finish = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [ProtoContract(Name=@"TaskFinType")]
    public enum TaskFinType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1
    }
  
  }
}
