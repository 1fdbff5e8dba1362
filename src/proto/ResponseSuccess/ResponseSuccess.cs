/*
 * Declares two protobuf-net message types. ResponseRegister carries two required integers.
 * ResponseClient carries an optional string code and a required string. Each type keeps wire
 * fields it does not recognize in its own extension object and writes them back out when the same
 * instance is serialized again.
 */
using System;
using ProtoBuf;
namespace proto.ResponseSuccess
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ResponseRegister")]
    public class ResponseRegister : ProtoBuf.IExtensible
    {
        private int _code;
        private int _playerID;
        private ProtoBuf.IExtension extensionObject;

        public ResponseRegister() {}

        /// <summary>
        /// Both members here are required, so protobuf-net writes them even when they are zero. A
        /// code of 0 still costs two bytes: the key byte (1 &lt;&lt; 3) | 0 = 8, followed by the
        /// value byte 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"playerID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ResponseClient")]
    public class ResponseClient : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initialized to the empty string to match DefaultValue(""). When tag 1 is absent on read,
        /// the property returns "" rather than null, and an empty code is not written at all.
        /// </summary>
        private string _code = "";
        private string _successMsg;
        private ProtoBuf.IExtension extensionObject;

        public ResponseClient() {}
        
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"successMsg", DataFormat = ProtoBuf.DataFormat.Default)]
        public string successMsg
        {
            get { return _successMsg; }
            set { _successMsg = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
