/*
 * Wraps a single finished task ID as optional protobuf-net field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UserSystemTaskFinishIds")]
  public class UserSystemTaskFinishIds : IExtensible
  {
    private int _finishTaskID;
    /// <summary>
    /// Left off the wire when 0, so task ID 0 looks the same as an empty message; 12 encodes as
    /// 0x08 0x0C.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"finishTaskID", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int finishTaskID
    {
      get { return _finishTaskID; }
      set { _finishTaskID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
