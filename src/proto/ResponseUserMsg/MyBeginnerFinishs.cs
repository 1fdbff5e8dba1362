/*
 * Wraps a single integer under protobuf tag 1 for protobuf-net: a 0 is omitted on write and reads
 * back as 0 when absent, and any unknown tags are kept in the extension object for
 * re-serialization.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 完成任务
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyBeginnerFinishs")]
    public class MyBeginnerFinishs : global::ProtoBuf.IExtensible
    {
        public MyBeginnerFinishs() {}
        
        private int _begEventID;
        /// <summary>
        /// Under TwosComplement a negative value is encoded as a ten-byte varint, so -1 costs
        /// eleven bytes once its key is included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"begEventID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int begEventID
        {
            get { return _begEventID; }
            set { _begEventID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
