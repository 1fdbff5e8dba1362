/*
 * Carries one production line record as three 32-bit integers: an id, an open flag and an open
 * time stamp, under protobuf tags 1 to 3. protobuf-net reads and writes it through the public
 * constructor and the setters. Zero values are the defaults and are skipped on write, so a line
 * sent with isOpen 0 and openTimeStamp 0 arrives as just its id.
 */
#pragma warning disable CS1591, CS0612
#region Designer generated code

using System;
using ProtoBuf;
using System.ComponentModel;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// 我的生物生成线路
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyProBioLines")]
    public class MyProBioLines : global::ProtoBuf.IExtensible
    {
        public MyProBioLines() {}
        
        private int _proBioLineID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"proBioLineID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int proBioLineID
        {
            get { return _proBioLineID; }
            set { _proBioLineID = value; }
        }
        private int _isOpen;
        /// <summary>
        /// Any integer is accepted here, and the class makes no check that isOpen and openTimeStamp
        /// agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isOpen
        {
            get { return _isOpen; }
            set { _isOpen = value; }
        }
        private int _openTimeStamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"openTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openTimeStamp
        {
            get { return _openTimeStamp; }
            set { _openTimeStamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Lazily created store for tags this class does not declare.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

#pragma warning restore CS1591, CS0612
#endregion
