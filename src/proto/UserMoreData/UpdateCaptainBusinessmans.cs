/*
 * Carries one change to an item entry as a protobuf-net message. UpdateCaptainBusinessmans wraps a
 * player ID, a CapType code and a UserCaptainBusinessmans record, and the record holds nine
 * optional fields: eight ints and one string. Envelope members are required and always written.
 * Record members are omitted whenever they hold 0 or "", so a zero value never appears on the wire
 * and reads back as 0 anyway. Flags such as isDiscount and isSold are plain ints rather than
 * bools, so any integer, not just 0 or 1, round-trips.
 */
using System;
using ProtoBuf;

namespace proto.UserMoreData
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateCaptainBusinessmans")]
    public class UpdateCaptainBusinessmans : global::ProtoBuf.IExtensible
    {
        public UpdateCaptainBusinessmans() {}
        
        private string _playerID;
        /// <summary>
        /// Starts at 0, outside CapType's range of 1 to 3, until a caller assigns it.
        /// </summary>
        private UpdateCaptainBusinessmans.CapType _type;
        /// <summary>
        /// Null until assigned; written as a nested, length-prefixed message under tag 3.
        /// </summary>
        private UserCaptainBusinessmans _captain;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateCaptainBusinessmans.CapType type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"captain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserCaptainBusinessmans captain
        {
            get { return _captain; }
            set { _captain = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      
        [global::ProtoBuf.ProtoContract(Name=@"CapType")]
        public enum CapType
        {
            
            /// <summary>
            /// Codes 1 to 3 match their C# values on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ADD", Value=1)]
            ADD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_2", Value=2)]
            UPDATE_2 = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_3", Value=3)]
            UPDATE_3 = 3,
            
          }
        
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserCaptainBusinessmans")]
    public class UserCaptainBusinessmans : global::ProtoBuf.IExtensible
    {
        public UserCaptainBusinessmans() {}
        
        /// <summary>
        /// Left off the wire when 0, so a receiver cannot tell an item ID of 0 from one that was
        /// never sent.
        /// </summary>
        private int _itemID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        private int _commodityIdentifier = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodityIdentifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityIdentifier
        {
            get { return _commodityIdentifier; }
            set { _commodityIdentifier = value; }
        }
        private int _commodityNumber = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commodityNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityNumber
        {
            get { return _commodityNumber; }
            set { _commodityNumber = value; }
        }
        /// <summary>
        /// The only string in the record. It defaults to "" rather than null, so an untouched
        /// record omits it instead of writing an empty value.
        /// </summary>
        private string _currencyType = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        private int _currencyID = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currencyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyID
        {
            get { return _currencyID; }
            set { _currencyID = value; }
        }
        private int _currencyNum = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"currencyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyNum
        {
            get { return _currencyNum; }
            set { _currencyNum = value; }
        }
        /// <summary>
        /// An int used as a flag, so any integer round-trips. Like every field here, 0 is omitted
        /// and reads back as 0.
        /// </summary>
        private int _isDiscount = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isDiscount
        {
            get { return _isDiscount; }
            set { _isDiscount = value; }
        }
        /// <summary>
        /// Sent independently of isDiscount; nothing in this class ties the two values together.
        /// </summary>
        private int _discountPrice = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"discountPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }
        private int _isSold = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isSold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isSold
        {
            get { return _isSold; }
            set { _isSold = value; }
        }
        /// <summary>
        /// Holds record fields with tags outside 1 to 9, so they can be written back when the
        /// record is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
