/*
 * Carries one biology manual entry as a protobuf-net message: a name string, a parts string and
 * three 32-bit integers for skeleton, time stamp and skill, each bound to a fixed wire tag from 1
 * to 5. protobuf-net creates the object through the public constructor and fills the properties
 * from matching tags. Any tag the class does not declare is kept in the extension object and
 * written back out on re-serialization. A property equal to its declared default (empty string or
 * 0) is left off the wire, and an absent tag leaves the field at its initializer, so a sent 0 or
 * "" reads back the same as a field that was never sent.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 生物手册
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BiologyManuals")]
    public class BiologyManuals : global::ProtoBuf.IExtensible
    {
        public BiologyManuals() {}
        
        private string _manualName = string.Empty;
        /// <summary>
        /// Tag 1 is written as a length-prefixed UTF-8 string with key byte 0x0A, which is (1
        /// &lt;&lt; 3) | 2. The peer matches on the tag number, not on the property name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"manualName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string manualName
        {
            get { return _manualName; }
            set { _manualName = value; }
        }
        private int _skeletonID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skeletonID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skeletonID
        {
            get { return _skeletonID; }
            set { _skeletonID = value; }
        }
        private string _partsID = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"partsID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string partsID
        {
            get { return _partsID; }
            set { _partsID = value; }
        }
        private int _timeStamp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private int _skillID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillID
        {
            get { return _skillID; }
            set { _skillID = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, for example when it
        /// meets a tag this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
