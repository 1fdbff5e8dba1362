/*
 * Defines a protobuf-net message that pairs an optional integer code with a required string.
 * Fields the type does not declare are kept in its extension object, so they survive a decode and
 * re-encode round trip.
 */
using System;
using ProtoBuf;
namespace proto.ResponseError
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ErrorNickName")]
    public class ErrorNickName : ProtoBuf.IExtensible
    {
        private int _code;
        private string _erroeMsg;
        private ProtoBuf.IExtension extensionObject;

        public ErrorNickName() {}

        /// <summary>
        /// Optional with a default of 0, so a code of 0 is left off the wire entirely. A reader
        /// that finds no tag 1 leaves the field at 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"erroeMsg", DataFormat = ProtoBuf.DataFormat.Default)]
        public string erroeMsg
        {
            get { return _erroeMsg; }
            set { _erroeMsg = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
