/*
 * Defines a protobuf-net message with an optional nickname and an optional id, both defaulting to
 * empty strings.
 */
using System;
using ProtoBuf;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"checkUserOne")]
    public class checkUserOne : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are left out while at their defaults, so a message with neither set
        /// serializes to zero bytes, and reading zero bytes restores both defaults.
        /// </summary>
        private string _nickname = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        private string _id = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Unknown fields are kept here across a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }  
}
