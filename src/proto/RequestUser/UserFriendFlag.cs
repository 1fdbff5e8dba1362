/*
 * Defines a protobuf-net friend entry with eleven optional fields and a nested FlagType enum. Each
 * field's initializer matches its DefaultValue, so values equal to the default are left out when
 * writing and come back unchanged when reading.
 */
using System;
using ProtoBuf;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserFriendFlag")]
    public class UserFriendFlag : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Here numbers 1 to 5 are playerID, friendID, friendName, friendSex and friendGrade.
        /// UserFriends puts friendGrade at 4 and friendSex at 5, so neither class can read the
        /// other's bytes.
        /// </summary>
        private string _playerID = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        private string _friendID = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friendID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string friendID
        {
            get { return _friendID; }
            set { _friendID = value; }
        }
        private string _friendName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"friendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string friendName
        {
            get { return _friendName; }
            set { _friendName = value; }
        }
        private string _friendSex = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"friendSex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string friendSex
        {
            get { return _friendSex; }
            set { _friendSex = value; }
        }
        /// <summary>
        /// A friendGrade of 0 equals the default and writes nothing. A grade of 12 writes one tag
        /// byte and one varint byte.
        /// </summary>
        private int _friendGrade = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"friendGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendGrade
        {
            get { return _friendGrade; }
            set { _friendGrade = value; }
        }
        /// <summary>
        /// loveState, pickState and likeState travel as varints and are omitted when 0, so 0 is
        /// also what an absent field reads as.
        /// </summary>
        private int _loveState = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"loveState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int loveState
        {
            get { return _loveState; }
            set { _loveState = value; }
        }
        private int _pickState = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"pickState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pickState
        {
            get { return _pickState; }
            set { _pickState = value; }
        }
        private int _isSystemFriend = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"isSystemFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int isSystemFriend
        {
            get { return _isSystemFriend; }
            set { _isSystemFriend = value; }
        }

        /// <summary>
        /// friendHead and likeState are 9 and 10 here but 10 and 11 in UserFriends, which uses 9
        /// for its type.
        /// </summary>
        private string _friendHead = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"friendHead", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string friendHead
        {
            get { return _friendHead; }
            set { _friendHead = value; }
        }

        private int _likeState = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"likeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int likeState
        {
            get { return _likeState; }
            set { _likeState = value; }
        }

        /// <summary>
        /// type defaults to ADD, the only FlagType member, so ADD is never written, and an entry
        /// with no field 11 reads back as ADD.
        /// </summary>
        private UserFriendFlag.FlagType _type = UserFriendFlag.FlagType.ADD;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UserFriendFlag.FlagType.ADD)]
        public UserFriendFlag.FlagType type
        {
            get { return _type; }
            set { _type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Stores unknown fields lazily so they survive rewriting.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// protobuf-net maps enum members by these ProtoEnum values, so renumbering ADD changes
        /// what a peer reads.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"FlagType")]
        public enum FlagType
        {

            [global::ProtoBuf.ProtoEnum(Name = @"ADD", Value = 1)]
            ADD = 1
        }
    }
}
