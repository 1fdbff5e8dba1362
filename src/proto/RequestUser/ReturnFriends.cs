/*
 * Defines a protobuf-net reply with two repeated lists: full friend records under field 1 and
 * flagged friend entries under field 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReturnFriends")]
  public class ReturnFriends : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<UserFriends> _userFriends = new global::System.Collections.Generic.List<UserFriends>();
    [global::ProtoBuf.ProtoMember(1, Name=@"userFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserFriends> userFriends
    {
      get { return _userFriends; }
    }
  
    /// <summary>
    /// Both lists are created once and never replaced. Reading appends to them, so reusing an
    /// instance for a second read mixes entries from both messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserFriendFlag> _f = new global::System.Collections.Generic.List<UserFriendFlag>();
    [global::ProtoBuf.ProtoMember(2, Name=@"f", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserFriendFlag> f
    {
      get { return _f; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds unknown fields so they survive a round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }  
}
