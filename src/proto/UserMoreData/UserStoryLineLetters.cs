/*
 * Holds one story-line letter entry as three optional protobuf-net integers, id, obtainTime and
 * isSee. It uses the same tags and defaults as UserStoryLineGoodss but is a separate contract
 * type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UserStoryLineLetters")]
  public class UserStoryLineLetters : IExtensible
  {
    private int _id;
    /// <summary>
    /// Zero is the default and is not emitted, so an entry with only isSee = 1 encodes as 0x18
    /// 0x01.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _obtainTime;
    [ProtoMember(2, IsRequired = false, Name=@"obtainTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int obtainTime
    {
      get { return _obtainTime; }
      set { _obtainTime = value; }
    }
    private int _isSee;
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
