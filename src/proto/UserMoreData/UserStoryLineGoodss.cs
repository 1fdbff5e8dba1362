/*
 * Describes one story-line goods entry as three optional protobuf-net ints, id, obtainTime and
 * isSee, each omitted from the wire when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UserStoryLineGoodss")]
  public class UserStoryLineGoodss : IExtensible
  {
    private int _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _obtainTime;
    /// <summary>
    /// Shares the 32-bit range of the other fields. An entry with id 7 and everything else 0
    /// encodes as just 0x08 0x07.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"obtainTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int obtainTime
    {
      get { return _obtainTime; }
      set { _obtainTime = value; }
    }
    private int _isSee;
    /// <summary>
    /// An int rather than a bool, so a decoded value is not limited to 0 or 1.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"isSee", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int isSee
    {
      get { return _isSee; }
      set { _isSee = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
