/*
 * Holds two progress counters and four per-slot values, sgIsReceive1 to sgIsReceive4, as six
 * optional protobuf-net integers under tags 1 to 6. Each is omitted when 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"Usertargettasksupergifts")]
  public class Usertargettasksupergifts : IExtensible
  {
    private int _currentFinishNum;
    /// <summary>
    /// currentFinishNum and totalFinishNum are independent on the wire. This class neither caps the
    /// first at the second nor derives one from the other.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"currentFinishNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currentFinishNum
    {
      get { return _currentFinishNum; }
      set { _currentFinishNum = value; }
    }
    private int _totalFinishNum;
    [ProtoMember(2, IsRequired = false, Name=@"totalFinishNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int totalFinishNum
    {
      get { return _totalFinishNum; }
      set { _totalFinishNum = value; }
    }
    private int _sgIsReceive1;
    /// <summary>
    /// The four sgIsReceive values are separate ints rather than a list, so another slot would need
    /// a new member with tag 7. Reusing an existing number would misread data already encoded.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"sgIsReceive1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sgIsReceive1
    {
      get { return _sgIsReceive1; }
      set { _sgIsReceive1 = value; }
    }
    private int _sgIsReceive2;
    [ProtoMember(4, IsRequired = false, Name=@"sgIsReceive2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sgIsReceive2
    {
      get { return _sgIsReceive2; }
      set { _sgIsReceive2 = value; }
    }
    private int _sgIsReceive3;
    [ProtoMember(5, IsRequired = false, Name=@"sgIsReceive3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sgIsReceive3
    {
      get { return _sgIsReceive3; }
      set { _sgIsReceive3 = value; }
    }
    private int _sgIsReceive4;
    [ProtoMember(6, IsRequired = false, Name=@"sgIsReceive4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int sgIsReceive4
    {
      get { return _sgIsReceive4; }
      set { _sgIsReceive4 = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Fields under unknown tags, such as a seventh from a newer peer, are kept here and re-emitted
    /// on the next serialization.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
