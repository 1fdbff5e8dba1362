/*
 * Stores sign-in state as five optional protobuf-net integers: an id, currentIndex, day and month
 * parts of a last timestamp, and isAdvanceBuy. Each field is omitted when 0 and reads back as 0
 * when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UserSignIns")]
  public class UserSignIns : IExtensible
  {
    private int _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _currentIndex;
    /// <summary>
    /// No bounds are enforced here, so any int round-trips, including negatives, which cost ten
    /// bytes each.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"currentIndex", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currentIndex
    {
      get { return _currentIndex; }
      set { _currentIndex = value; }
    }
    private int _lastTimeStamp_Day;
    /// <summary>
    /// Day and month are separate fields under tags 3 and 4 and are written independently. A
    /// message can therefore carry one without the other, for example month 0 omitted while day 5
    /// is sent.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"lastTimeStamp_Day", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lastTimeStamp_Day
    {
      get { return _lastTimeStamp_Day; }
      set { _lastTimeStamp_Day = value; }
    }
    private int _lastTimeStamp_Month;
    [ProtoMember(4, IsRequired = false, Name=@"lastTimeStamp_Month", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int lastTimeStamp_Month
    {
      get { return _lastTimeStamp_Month; }
      set { _lastTimeStamp_Month = value; }
    }
    private int _isAdvanceBuy;
    /// <summary>
    /// An int, not a bool, so values other than 0 and 1 survive a round trip, and only 0 is dropped
    /// from the output.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"isAdvanceBuy", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int isAdvanceBuy
    {
      get { return _isAdvanceBuy; }
      set { _isAdvanceBuy = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
