/*
 * Pairs a time type string with a 32-bit time stamp under protobuf tags 1 and 2. protobuf-net
 * creates the object through the public constructor and sets both properties from the stream,
 * keeping unknown tags in the extension object.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 刷新商人时间
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyBusinessmanTimes")]
    public class MyBusinessmanTimes : global::ProtoBuf.IExtensible
    {
        public MyBusinessmanTimes() {}
        
        private string _businessmanTimeType = string.Empty;
        /// <summary>
        /// An empty type string is the default, so it is never written, and a missing tag reads
        /// back as empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"businessmanTimeType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string businessmanTimeType
        {
            get { return _businessmanTimeType; }
            set { _businessmanTimeType = value; }
        }
        private int _businessmanTimeStamp;
        /// <summary>
        /// This is a signed int, so values above 2,147,483,647 do not fit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"businessmanTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int businessmanTimeStamp
        {
            get { return _businessmanTimeStamp; }
            set { _businessmanTimeStamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
