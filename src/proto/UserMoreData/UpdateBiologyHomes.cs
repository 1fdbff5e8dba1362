/*
 * Defines the protobuf-net message that pairs a player ID with a HomeType action code and a
 * UserBiologyHomes payload. All three members are marked required, so the serializer writes each
 * one even when it holds a default value.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBiologyHomes")]
    public class UpdateBiologyHomes : global::ProtoBuf.IExtensible
    {
        public UpdateBiologyHomes() {}
        
        private string _playerID;
        /// <summary>
        /// Starts at 0, which matches no HomeType member, so type is assigned before the message is
        /// serialized.
        /// </summary>
        private UpdateBiologyHomes.HomeType _type;
        private UserBiologyHomes _biohome;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateBiologyHomes.HomeType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"biohome", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserBiologyHomes biohome
        {
            get { return _biohome; }
            set { _biohome = value; }
        }
        /// <summary>
        /// Holds wire fields whose tags are not 1 to 3. GetExtensionObject creates this store only
        /// when called with createIfMissing true, and it lets such fields be written back on
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      
        [global::ProtoBuf.ProtoContract(Name=@"HomeType")]
        public enum HomeType
        {
            
            /// <summary>
            /// Each ProtoEnum Value equals its C# value, so the wire carries 1 for ADD through 6
            /// for DELETE.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=1)]
            ADD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_2", Value=2)]
            UPDATE_2 = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_3", Value=3)]
            UPDATE_3 = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_4", Value=4)]
            UPDATE_4 = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_5", Value=5)]
            UPDATE_5 = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DELETE", Value=6)]
            DELETE = 6,
            
          }
        
    }
  
}
