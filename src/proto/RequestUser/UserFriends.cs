/*
 * Defines a protobuf-net friend record with eleven fields and a nested UserType enum. Ten fields
 * are optional, and a value equal to its default is left out. type is the only required field, so
 * it is written on every serialization.
 */
using System;
using ProtoBuf;

namespace proto.RequestUser
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UserFriends")]
    public class UserFriends : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// playerID and friendID are separate fields 1 and 2. Both default to empty strings, so
        /// neither reads back as null when absent.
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
        /// <summary>
        /// friendGrade is field 4 here but field 5 in UserFriendFlag, where friendSex takes 4, so
        /// bytes written by one class cannot be read as the other.
        /// </summary>
        private int _friendGrade = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"friendGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendGrade
        {
            get { return _friendGrade; }
            set { _friendGrade = value; }
        }
        private string _friendSex = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"friendSex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string friendSex
        {
            get { return _friendSex; }
            set { _friendSex = value; }
        }
        /// <summary>
        /// The int state fields go as varints; 0 equals the default and is not written.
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
        /// Has no initializer and no DefaultValue, so it starts at 0, which names no UserType
        /// member. Being required, it is written every time: DELETEFRIEND goes out as tag byte 72
        /// followed by value 3.
        /// </summary>
        private UserFriends.UserType _type;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UserFriends.UserType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// friendHead and likeState follow type at 10 and 11, so a new field needs a number above
        /// 11.
        /// </summary>
        private string _friendHead = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"friendHead", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string friendHead
        {
            get { return _friendHead; }
            set { _friendHead = value; }
        }

        private int _likeState = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"likeState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int likeState
        {
            get { return _likeState; }
            set { _likeState = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields are kept in a store created only when needed.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Values start at 1, so no member equals 0, the value an unset type holds.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"UserType")]
        public enum UserType
        {

            /// <summary>
            /// The four members cover wire values 1 to 4 with no gaps, fixed by their ProtoEnum
            /// values.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"SENDFRIENDS", Value = 1)]
            SENDFRIENDS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ADDFRIEND", Value = 2)]
            ADDFRIEND = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"DELETEFRIEND", Value = 3)]
            DELETEFRIEND = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"UPDATEFRIEND", Value = 4)]
            UPDATEFRIEND = 4
        }

    }
}
