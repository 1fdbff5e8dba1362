/*
 * Defines an envelope, UpdateBusinessmanTimes, that ties a player ID and a BusType code to one
 * UserBusinessmanTimes entry, and defines that entry's two-field layout. The envelope's members
 * are required and always serialized. The entry's fields are optional and dropped from the wire
 * when they equal 0 or the empty string, and a reader that finds one missing keeps the
 * initializer's value.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateBusinessmanTimes")]
    public class UpdateBusinessmanTimes : global::ProtoBuf.IExtensible
    {
        public UpdateBusinessmanTimes() {}
        
        private string _playerID;
        /// <summary>
        /// Defaults to 0, which matches neither ADD (1) nor UPDATE (2), so type is set explicitly
        /// before sending.
        /// </summary>
        private UpdateBusinessmanTimes.BusType _type;
        private UserBusinessmanTimes _mantime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateBusinessmanTimes.BusType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"mantime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserBusinessmanTimes mantime
        {
            get { return _mantime; }
            set { _mantime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      
        [global::ProtoBuf.ProtoContract(Name=@"BusType")]
        public enum BusType
        {
            
            /// <summary>
            /// Only two codes exist: ADD as 1 and UPDATE as 2, each matching its C# value on the
            /// wire.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=1)]
            ADD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=2)]
            UPDATE = 2,
            
          }
        
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserBusinessmanTimes")]
    public class UserBusinessmanTimes : global::ProtoBuf.IExtensible
    {
        public UserBusinessmanTimes() {}
        
        /// <summary>
        /// A string paired with the timestamp at tag 2. An empty value is omitted when serialized,
        /// and an absent one reads back as "".
        /// </summary>
        private string _businessmanTimeType = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"businessmanTimeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string businessmanTimeType
        {
            get { return _businessmanTimeType; }
            set { _businessmanTimeType = value; }
        }
        /// <summary>
        /// Signed 32-bit, so the largest storable value is 2147483647, and a value of 0 is not
        /// written.
        /// </summary>
        private int _businessmanTimeStamp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"businessmanTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int businessmanTimeStamp
        {
            get { return _businessmanTimeStamp; }
            set { _businessmanTimeStamp = value; }
        }
        /// <summary>
        /// Keeps any fields with tags other than 1 and 2, so they can be written back out on
        /// re-serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
