/*
 * Records one target task's progress and reward amounts as eleven optional protobuf-net integers
 * under tags 1 to 11. These are identifiers (id, taskID, eventType, eventID), counters
 * (currentFinishNum, demandNum), a targetIsFinish value, a startWaitTimeStamp, and exp, gold and
 * diamond amounts. Each field is skipped when 0 and decodes as 0 when absent, and the record
 * travels nested inside UpdateTargetTask.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UserTargetTasks")]
  public class UserTargetTasks : IExtensible
  {
    private int _id;
    /// <summary>
    /// id and taskID are separate fields, and this class does not keep them equal or related.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _taskID;
    [ProtoMember(2, IsRequired = false, Name=@"taskID", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int taskID
    {
      get { return _taskID; }
      set { _taskID = value; }
    }
    private int _eventType;
    /// <summary>
    /// A plain int with no enum behind it, so any eventType value decodes without error.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"eventType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int eventType
    {
      get { return _eventType; }
      set { _eventType = value; }
    }
    private int _eventID;
    [ProtoMember(4, IsRequired = false, Name=@"eventID", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int eventID
    {
      get { return _eventID; }
      set { _eventID = value; }
    }
    private int _currentFinishNum;
    /// <summary>
    /// Nothing in this class links currentFinishNum to demandNum or sets targetIsFinish when one
    /// reaches the other. Code that updates the counters has to keep the three consistent.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"currentFinishNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currentFinishNum
    {
      get { return _currentFinishNum; }
      set { _currentFinishNum = value; }
    }
    private int _demandNum;
    [ProtoMember(6, IsRequired = false, Name=@"demandNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int demandNum
    {
      get { return _demandNum; }
      set { _demandNum = value; }
    }
    private int _targetIsFinish;
    /// <summary>
    /// An int flag rather than a bool, so values other than 0 and 1 round-trip unchanged.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"targetIsFinish", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int targetIsFinish
    {
      get { return _targetIsFinish; }
      set { _targetIsFinish = value; }
    }
    private int _startWaitTimeStamp;
    [ProtoMember(8, IsRequired = false, Name=@"startWaitTimeStamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int startWaitTimeStamp
    {
      get { return _startWaitTimeStamp; }
      set { _startWaitTimeStamp = value; }
    }
    private int _expNumber;
    /// <summary>
    /// Reward amounts are 32-bit. For example, goldNumber = 300 is written as key 0x50 then varint
    /// 0xAC 0x02, three bytes in all.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name=@"expNumber", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int expNumber
    {
      get { return _expNumber; }
      set { _expNumber = value; }
    }
    private int _goldNumber;
    [ProtoMember(10, IsRequired = false, Name=@"goldNumber", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int goldNumber
    {
      get { return _goldNumber; }
      set { _goldNumber = value; }
    }
    private int _diamondNumber;
    /// <summary>
    /// Tag 11 (key 0x58) is the highest here; tags up to 15 keep one-byte keys.
    /// </summary>
    [ProtoMember(11, IsRequired = false, Name=@"diamondNumber", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int diamondNumber
    {
      get { return _diamondNumber; }
      set { _diamondNumber = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
