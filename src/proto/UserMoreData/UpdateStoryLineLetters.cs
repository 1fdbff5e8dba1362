/*
 * Packs one UserStoryLineLetters record with a player ID and a LetterType code into a protobuf-net
 * message whose three fields are all flagged required.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
  [Serializable, ProtoContract(Name=@"UpdateStoryLineLetters")]
  public class UpdateStoryLineLetters : IExtensible
  {
    private string _playerID;
    /// <summary>
    /// Properties can be renamed freely, because the numbers 1 to 3 identify these members on the
    /// wire. Renumbering a member breaks compatibility with data already encoded.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = DataFormat.Default)]
    public string playerID
    {
      get { return _playerID; }
      set { _playerID = value; }
    }
    private UpdateStoryLineLetters.LetterType _type;
    /// <summary>
    /// Set this to ADD or UPDATE before serializing, because the implicit 0 of a new object
    /// corresponds to no LetterType member.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public UpdateStoryLineLetters.LetterType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private UserStoryLineLetters _letter;
    /// <summary>
    /// Written as a nested message whose own fields are all optional. An all-zero letter therefore
    /// encodes as key 0x1A followed by length 0.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name=@"letter", DataFormat = DataFormat.Default)]
    public UserStoryLineLetters letter
    {
      get { return _letter; }
      set { _letter = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [ProtoContract(Name=@"LetterType")]
    public enum LetterType
    {
            
      [ProtoEnum(Name=@"ADD", Value=1)]
      ADD = 1,
            
      [ProtoEnum(Name=@"UPDATE", Value=2)]
      UPDATE = 2
    }
  
  }
}
