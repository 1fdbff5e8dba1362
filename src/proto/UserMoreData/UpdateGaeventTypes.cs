/*
 * Defines UpdateGaeventTypes, an envelope that pairs a player ID and a GaeveType code with a
 * UserGaeventTypes entry, and defines that entry: a type ID string with a count. Unlike the other
 * record classes in this namespace, both entry fields are required, so they are written even when
 * number is 0. They also carry no initializer, so typeID stays null until it is set.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateGaeventTypes")]
    public class UpdateGaeventTypes : global::ProtoBuf.IExtensible
    {
        public UpdateGaeventTypes() {}
        
        private string _playerID;
        /// <summary>
        /// Defaults to 0, which is neither ADD (1) nor UPDATE (2).
        /// </summary>
        private UpdateGaeventTypes.GaeveType _type;
        private UserGaeventTypes _gaevent;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateGaeventTypes.GaeveType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gaevent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserGaeventTypes gaevent
        {
            get { return _gaevent; }
            set { _gaevent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      
        [global::ProtoBuf.ProtoContract(Name=@"GaeveType")]
        public enum GaeveType
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=1)]
            ADD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=2)]
            UPDATE = 2,
            
          }
        
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserGaeventTypes")]
    public class UserGaeventTypes : global::ProtoBuf.IExtensible
    {
        public UserGaeventTypes() {}
        
        /// <summary>
        /// Has no initializer and no DefaultValue, so a fresh instance holds null here, not "".
        /// </summary>
        private string _typeID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"typeID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string typeID
        {
            get { return _typeID; }
            set { _typeID = value; }
        }
        /// <summary>
        /// Required, so the serializer writes this tag even when number is 0, unlike the optional
        /// ints of the other records.
        /// </summary>
        private int _number;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// Keeps fields with tags other than 1 and 2 for writing back on re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
