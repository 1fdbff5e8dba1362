/*
 * Describes a protobuf-net message of seven required fields on tags 1 to 7: four strings and three
 * 32-bit ints. It serves as the element type of HaveLoveAndLike's list. Being required, each field
 * is written on every serialization, even when it holds zero.
 */
using System;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HaveStateUser")]
  public partial class HaveStateUser : global::ProtoBuf.IExtensible
  {
    public HaveStateUser() {}
    
    /// <summary>
    /// The strings here have no initializer, so they start null on a new instance. The optional
    /// strings elsewhere in this namespace start as string.Empty instead.
    /// </summary>
    private string _playerID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private int _loveState;
    /// <summary>
    /// An int of 0 is still written here, because IsRequired turns off the skip-on-default rule.
    /// The output is the key byte (2 &lt;&lt; 3) | 0 = 16 followed by the single byte 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"loveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loveState
    {
      get { return _loveState; }
      set { _loveState = value; }
    }
    private int _likeState;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"likeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int likeState
    {
      get { return _likeState; }
      set { _likeState = value; }
    }
    private string _nickname;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nickname
    {
      get { return _nickname; }
      set { _nickname = value; }
    }
    private int _grade;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    private string _playerPic;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"playerPic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string playerPic
    {
      get { return _playerPic; }
      set { _playerPic = value; }
    }
    private string _sex;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
