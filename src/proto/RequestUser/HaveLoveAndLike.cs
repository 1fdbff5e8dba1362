/*
 * Describes a protobuf-net message that pairs a repeated list of HaveStateUser entries on tag 1
 * with an optional int on tag 2.
 */
using System;
using System.Collections.Generic;
namespace proto.RequestUser {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HaveLoveAndLike")]
  public partial class HaveLoveAndLike : global::ProtoBuf.IExtensible
  {
    public HaveLoveAndLike() {}
    
    /// <summary>
    /// The list is created once and never replaced, so protobuf-net adds each decoded element to
    /// it. Reading into an instance that already has items appends rather than clears, and an empty
    /// list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<proto.RequestUser.HaveStateUser> _list = new global::System.Collections.Generic.List<proto.RequestUser.HaveStateUser>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<proto.RequestUser.HaveStateUser> list
    {
      get { return _list; }
    }
  
    private int _friendShip;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendShip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int friendShip
    {
      get { return _friendShip; }
      set { _friendShip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
