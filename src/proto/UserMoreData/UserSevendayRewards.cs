/*
 * Holds one seven-day reward record as nine optional protobuf-net integers: an id, a start
 * timestamp, and one state value per day, day1_State through day7_State under tags 3 to 9. Every
 * field defaults to 0 and is left off the wire at that value. An all-zero record therefore encodes
 * to no bytes, and any absent field reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UserSevendayRewards")]
  public class UserSevendayRewards : IExtensible
  {
    private int _id;
    /// <summary>
    /// With IsRequired false and a DefaultValue of 0, protobuf-net writes this only when it is
    /// non-zero. As a result, 0 and "not sent" cannot be told apart after decoding.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _startTimeStamp;
    /// <summary>
    /// A plain 32-bit int. A negative value would encode as a ten-byte varint, because
    /// TwosComplement sign-extends it.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"startTimeStamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int startTimeStamp
    {
      get { return _startTimeStamp; }
      set { _startTimeStamp = value; }
    }
    private int _day1_State;
    /// <summary>
    /// Each day state is an independent int with no range check in this class. For example,
    /// day1_State = 2 is written as key 0x18 then 0x02, two bytes in total.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"day1_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day1_State
    {
      get { return _day1_State; }
      set { _day1_State = value; }
    }
    private int _day2_State;
    [ProtoMember(4, IsRequired = false, Name=@"day2_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day2_State
    {
      get { return _day2_State; }
      set { _day2_State = value; }
    }
    private int _day3_State;
    [ProtoMember(5, IsRequired = false, Name=@"day3_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day3_State
    {
      get { return _day3_State; }
      set { _day3_State = value; }
    }
    private int _day4_State;
    [ProtoMember(6, IsRequired = false, Name=@"day4_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day4_State
    {
      get { return _day4_State; }
      set { _day4_State = value; }
    }
    private int _day5_State;
    [ProtoMember(7, IsRequired = false, Name=@"day5_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day5_State
    {
      get { return _day5_State; }
      set { _day5_State = value; }
    }
    private int _day6_State;
    [ProtoMember(8, IsRequired = false, Name=@"day6_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day6_State
    {
      get { return _day6_State; }
      set { _day6_State = value; }
    }
    private int _day7_State;
    /// <summary>
    /// Tag 9 still fits a one-byte key (0x48); tags above 15 would need two bytes.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name=@"day7_State", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int day7_State
    {
      get { return _day7_State; }
      set { _day7_State = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
