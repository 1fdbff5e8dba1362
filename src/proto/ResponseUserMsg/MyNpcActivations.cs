/*
 * Links an NPC id to an activation time as two 32-bit integers on protobuf tags 1 and 2.
 * protobuf-net serializes it through the public constructor and the properties, and holds unknown
 * tags in the extension object.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 特定NPC激活时间
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyNpcActivations")]
    public class MyNpcActivations : global::ProtoBuf.IExtensible
    {
        public MyNpcActivations() {}
        
        private int _npcID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcID
        {
            get { return _npcID; }
            set { _npcID = value; }
        }
        private int _activationTime;
        /// <summary>
        /// A time of 0 equals the default, so it is not written, and an object read back without
        /// tag 2 reports 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"activationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int activationTime
        {
            get { return _activationTime; }
            set { _activationTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps undeclared tags so that a round trip through this class does not drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
