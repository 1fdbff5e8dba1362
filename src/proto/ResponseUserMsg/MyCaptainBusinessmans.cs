/*
 * Describes one shop entry as a protobuf-net message on tags 1 to 9. Its members are item and
 * goods identifiers, a quantity, a currency type string with a currency id and amount, a discount
 * flag and price, and a sold flag. protobuf-net constructs the object with the parameterless
 * constructor and fills the properties from matching tags. Any tag it does not know is stored in
 * the extension object and written back later. All eight integers and the one string default to 0
 * or empty, and those defaults are left off the wire.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 船长商店
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyCaptainBusinessmans")]
    public class MyCaptainBusinessmans : global::ProtoBuf.IExtensible
    {
        public MyCaptainBusinessmans() {}
        
        private int _itemID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        private int _commodityIdentifier;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"commodityIdentifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityIdentifier
        {
            get { return _commodityIdentifier; }
            set { _commodityIdentifier = value; }
        }
        private int _commodityNumber;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"commodityNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int commodityNumber
        {
            get { return _commodityNumber; }
            set { _commodityNumber = value; }
        }
        private string _currencyType = string.Empty;
        /// <summary>
        /// currencyType is the only string here, encoded as length-prefixed UTF-8 with key 0x22,
        /// which is (4 &lt;&lt; 3) | 2. A three-character ASCII value therefore takes five bytes:
        /// key, length and three characters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"currencyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string currencyType
        {
            get { return _currencyType; }
            set { _currencyType = value; }
        }
        private int _currencyID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"currencyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyID
        {
            get { return _currencyID; }
            set { _currencyID = value; }
        }
        private int _currencyNum;
        /// <summary>
        /// currencyNum and discountPrice are separate members, and the class does not compute one
        /// from the other. A receiver gets exactly the values the sender put in each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"currencyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currencyNum
        {
            get { return _currencyNum; }
            set { _currencyNum = value; }
        }
        private int _isDiscount;
        /// <summary>
        /// isDiscount is an int rather than a bool, so any integer is accepted. 0 is the default
        /// and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"isDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isDiscount
        {
            get { return _isDiscount; }
            set { _isDiscount = value; }
        }
        private int _discountPrice;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"discountPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int discountPrice
        {
            get { return _discountPrice; }
            set { _discountPrice = value; }
        }
        private int _isSold;
        /// <summary>
        /// isSold follows the same pattern: a 0 is omitted on write, so a receiver sees a 0 value
        /// only as the absence of tag 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"isSold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isSold
        {
            get { return _isSold; }
            set { _isSold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Returns the extension store, allocating it only when createIfMissing is true. With false
        /// it can return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
