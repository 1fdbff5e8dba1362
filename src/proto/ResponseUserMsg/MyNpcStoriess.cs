/*
 * Holds a string id, a 32-bit get time stamp and an isSee integer under protobuf tags 1 to 3.
 * protobuf-net creates and fills the object through the constructor and the setters, and stores
 * unknown tags in the extension object.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyNpcStoriess")]
    public class MyNpcStoriess : global::ProtoBuf.IExtensible
    {
        public MyNpcStoriess() {}
        
        private string _id = string.Empty;
        /// <summary>
        /// In MyAchievements the id is an int, but here it is a string. So it is sent as
        /// length-prefixed UTF-8 under key 0x0A rather than as a varint, and an empty id is not
        /// sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _getTimeStamp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"getTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int getTimeStamp
        {
            get { return _getTimeStamp; }
            set { _getTimeStamp = value; }
        }
        private int _isSee;
        /// <summary>
        /// isSee is an int, not a bool, and only nonzero values are written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isSee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isSee
        {
            get { return _isSee; }
            set { _isSee = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
