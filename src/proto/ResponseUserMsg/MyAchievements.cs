/*
 * Holds one achievement record as three 32-bit integers under protobuf tags 1 to 3, which
 * protobuf-net reads and writes through the parameterless constructor and the property setters.
 * Each value is a plain varint, so a 0 is omitted on write and an absent tag reads back as 0.
 * Unknown tags are kept in the extension object and survive a round trip.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyAchievements")]
    public class MyAchievements : global::ProtoBuf.IExtensible
    {
        public MyAchievements() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _number;
        /// <summary>
        /// Varint encoding example: a number of 300 goes out as key 0x10 followed by 0xAC 0x02,
        /// three bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
