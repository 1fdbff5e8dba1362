/*
 * Defines UpdateGiftPackages, an envelope with a player ID, a GigtType code and a UserGiftPackages
 * record, together with that record, which holds a package ID and a cycle start timestamp.
 * Envelope members are required and always written. The two record fields are optional ints that
 * are left off the wire when 0 and read back as 0 when absent.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateGiftPackages")]
    public class UpdateGiftPackages : global::ProtoBuf.IExtensible
    {
        public UpdateGiftPackages() {}
        
        private string _playerID;
        /// <summary>
        /// Starts at 0, which matches neither ADD (1) nor UPDATE (2).
        /// </summary>
        private UpdateGiftPackages.GigtType _type;
        private UserGiftPackages _giftpack;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateGiftPackages.GigtType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"giftpack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserGiftPackages giftpack
        {
            get { return _giftpack; }
            set { _giftpack = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      
        [global::ProtoBuf.ProtoContract(Name=@"GigtType")]
        public enum GigtType
        {
            
            /// <summary>
            /// Wire codes equal the C# values. The enum is spelled GigtType, and the type member
            /// refers to it under that name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=1)]
            ADD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=2)]
            UPDATE = 2,
            
          }
        
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserGiftPackages")]
    public class UserGiftPackages : global::ProtoBuf.IExtensible
    {
        public UserGiftPackages() {}
        
        /// <summary>
        /// Encoded as a TwosComplement varint, so an ID such as 300 takes two bytes and any
        /// negative ID takes ten.
        /// </summary>
        private int _giftPackageId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int giftPackageId
        {
            get { return _giftPackageId; }
            set { _giftPackageId = value; }
        }
        /// <summary>
        /// Int32, so values above 2147483647 do not fit. A value of 0 is omitted and reads back as
        /// 0.
        /// </summary>
        private int _cycleStartTimeStamp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cycleStartTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cycleStartTimeStamp
        {
            get { return _cycleStartTimeStamp; }
            set { _cycleStartTimeStamp = value; }
        }
        /// <summary>
        /// Holds record fields with tags other than 1 and 2, so they can be written back when the
        /// record is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
