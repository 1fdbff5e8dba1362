/*
 * Sends one UserSignIns record together with a player ID and a SignType code of ADD or UPDATE, as
 * protobuf-net fields 1 to 3, all marked required.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateSignIns")]
  public class UpdateSignIns : IExtensible
  {
    private string _playerID;
    /// <summary>
    /// Written length-prefixed as UTF-8. Because it is required, protobuf-net emits it even when it
    /// is an empty string.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateSignIns.SignType _type;
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateSignIns.SignType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserSignIns _signin;
    [ProtoMember(3, IsRequired = true, Name=@"signin", DataFormat = DataFormat.Default)]
    public UserSignIns signin
    {
      get { return _signin; }
      set { _signin = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    /// <summary>
    /// Wire values 1 and 2 come from the ProtoEnum attributes. Changing them would misread messages
    /// that are already encoded.
    /// </summary>
    [ProtoContract(Name=@"SignType")]
    public enum SignType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE", Value=2)]
      UPDATE = 2
    }
  
  }
}
