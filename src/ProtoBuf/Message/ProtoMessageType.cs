/*
 * Defines the protobuf-net contracts for the base network messages and, in OpDefine, the integer
 * ids that tag each message on the wire. Each optional scalar or string is held in a nullable
 * backing field. It is exposed through a value property, an XxxSpecified flag and private
 * ShouldSerializeXxx and ResetXxx methods. protobuf-net uses these so that a field is written only
 * when it was assigned or read from the wire. Required fields and repeated lists are written
 * without such checks. Each class implements IExtensible, so fields with numbers it does not
 * declare survive a read-and-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoBuf.Message
{
    /// <summary>
    /// Error reply carrying a numeric code plus any number of integer and string arguments. Both
    /// argument lists keep the order in which their items were written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCErrorCode")]
    public class SCErrorCode : IExtensible
    {
        /// <summary>
        /// Plain int, not nullable. As a required member it has no Specified flag, and a default
        /// instance still writes code 0.
        /// </summary>
        private int _code;
        /// <summary>
        /// TwosComplement encodes the value as a plain varint, so a negative code takes ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Repeated field 2. The list is created once and has no setter, so deserialization and
        /// callers add items to this same instance. A message with no items writes nothing for this
        /// field and reads back an empty list, never null.
        /// </summary>
        private readonly List<int> _intParams = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"intParams", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> intParams
        {
            get { return _intParams; }
        }

        /// <summary>
        /// Repeated field 3, built like intParams, with each string written length-prefixed.
        /// </summary>
        private readonly List<string> _stringParams = new List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"stringParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> stringParams
        {
            get { return _stringParams; }
        }

        /// <summary>
        /// Holds fields whose numbers this contract does not declare. Extensible.GetExtensionObject
        /// creates the holder only when createIfMissing is true, so messages without such fields
        /// keep it null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Error notice in which all four fields are optional. A reader should test opcodeSpecified,
    /// msgSpecified, codeSpecified or typeSpecified rather than compare against 0 or the empty
    /// string, since the getters fold an absent value into those defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ErrorMessage")]
    public class ErrorMessage : IExtensible
    {
        /// <summary>
        /// Null means field 1 was never set or read. Any assigned number, including 0, makes the
        /// field present and so serialized.
        /// </summary>
        private int? _opcode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opcode
        {
            // An absent value reads as 0. For example, a message that carried only msg still
            // reports opcode 0.
            get { return _opcode ?? default(int); }
            set { _opcode = value; }
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) keep this flag out of XML serialization and property
        /// grids. It remains the presence switch that protobuf-net finds by its Specified suffix.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool opcodeSpecified
        {
            get { return _opcode != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting true on
                // a fresh message stores this.opcode, which is 0, so 0 becomes an explicit value.
                // Setting false on a set field drops it to null. Setting the current state again
                // leaves the stored number untouched.
                if (value == (_opcode == null))
                    _opcode = value ? this.opcode : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerializeopcode before writing field 1 and Resetopcode to clear
        /// it. Both go through the flag, so the three views of presence stay in step.
        /// </summary>
        private bool ShouldSerializeopcode() { return opcodeSpecified; }
        private void Resetopcode() { opcodeSpecified = false; }

        /// <summary>
        /// A null reference is the absence marker here. An assigned empty string therefore counts
        /// as present and is written as a zero-length field 2.
        /// </summary>
        private string _msg;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
            // Absent text reads as "", never null, so callers may use msg without a null check.
            get { return _msg ?? ""; }
            set { _msg = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool msgSpecified
        {
            get { return _msg != null; }
            set
            {
                // Turning the flag on stores this.msg, which is "" when nothing was set, so an
                // empty string becomes present.
                if (value == (_msg == null))
                    _msg = value ? this.msg : (string)null;
            }
        }
        private bool ShouldSerializemsg() { return msgSpecified; }
        private void Resetmsg() { msgSpecified = false; }

        /// <summary>
        /// Field 3 follows the same nullable pattern as opcode. A present 0 and an absent code both
        /// read as 0 through the getter.
        /// </summary>
        private int? _code;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int code
        {
            get { return _code ?? default(int); }
            set { _code = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool codeSpecified
        {
            get { return _code != null; }
            set
            {
                if (value == (_code == null))
                    _code = value ? this.code : (int?)null;
            }
        }
        private bool ShouldSerializecode() { return codeSpecified; }
        private void Resetcode() { codeSpecified = false; }

        /// <summary>
        /// Field 4, same pattern. Assigning type = 0 still marks the field present and writes it,
        /// unlike leaving it untouched.
        /// </summary>
        private int? _type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                if (value == (_type == null))
                    _type = value ? this.type : (int?)null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// System notice with two required fields and no presence flags, so both are written on each
    /// serialization whatever their values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SystemMessage")]
    public class SystemMessage : IExtensible
    {
        private string _msg;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        /// <summary>
        /// The enum is written as its underlying integer in TwosComplement varint form.
        /// </summary>
        private SystemMessageType _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SystemMessageType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Client heartbeat whose only field is an optional 64-bit time value. An instance with nothing
    /// set serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSHeartBeat")]
    public class CSHeartBeat : IExtensible
    {
        /// <summary>
        /// A nullable long tracks presence apart from the value. clientTimeSpecified and the
        /// private pair below mirror the int pattern in ErrorMessage.
        /// </summary>
        private long? _clientTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"clientTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long clientTime
        {
            get { return _clientTime ?? default(long); }
            set { _clientTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clientTimeSpecified
        {
            get { return _clientTime != null; }
            set
            {
                // Setting the flag true on an unset instance stores 0L as an explicit time.
                if (value == (_clientTime == null))
                    _clientTime = value ? this.clientTime : (long?)null;
            }
        }
        private bool ShouldSerializeclientTime() { return clientTimeSpecified; }
        private void ResetclientTime() { clientTimeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Server heartbeat with two optional longs: serverTime as field 1 and clientTime as field 2.
    /// Each has its own presence flag, so either can be sent without the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCHeartBeat")]
    public class SCHeartBeat : IExtensible
    {
        private long? _serverTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long serverTime
        {
            get { return _serverTime ?? default(long); }
            set { _serverTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverTimeSpecified
        {
            get { return _serverTime != null; }
            set
            {
                if (value == (_serverTime == null))
                    _serverTime = value ? this.serverTime : (long?)null;
            }
        }
        private bool ShouldSerializeserverTime() { return serverTimeSpecified; }
        private void ResetserverTime() { serverTimeSpecified = false; }

        /// <summary>
        /// This is field 2 here, whereas clientTime is field 1 in CSHeartBeat. Field numbers are
        /// per message, so the two classes cannot be read as each other.
        /// </summary>
        private long? _clientTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"clientTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long clientTime
        {
            get { return _clientTime ?? default(long); }
            set { _clientTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clientTimeSpecified
        {
            get { return _clientTime != null; }
            set
            {
                if (value == (_clientTime == null))
                    _clientTime = value ? this.clientTime : (long?)null;
            }
        }
        private bool ShouldSerializeclientTime() { return clientTimeSpecified; }
        private void ResetclientTime() { clientTimeSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// User record made of one int and six string fields, all optional. Each string getter returns
    /// "" when the field is absent, while its Specified flag reports false.
    /// </summary>
    [Serializable, ProtoContract(Name = @"User")]
    public class User : IExtensible
    {
        /// <summary>
        /// Field 1. Absence is null and reads as 0, so a key of 0 can be told apart from no key
        /// only through keySpecified.
        /// </summary>
        private int? _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int key
        {
            get { return _key ?? default(int); }
            set { _key = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool keySpecified
        {
            get { return _key != null; }
            set
            {
                // Same flag logic as in ErrorMessage: turning it on stores 0, and turning it off
                // clears the field to null.
                if (value == (_key == null))
                    _key = value ? this.key : (int?)null;
            }
        }
        private bool ShouldSerializekey() { return keySpecified; }
        private void Resetkey() { keySpecified = false; }

        /// <summary>
        /// The strings from gamename through idnumber use fields 2 to 7 in declaration order. Keep
        /// these numbers fixed, because the wire format identifies each field only by its number.
        /// </summary>
        private string _gamename;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gamename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string gamename
        {
            get { return _gamename ?? ""; }
            set { _gamename = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool gamenameSpecified
        {
            get { return _gamename != null; }
            set
            {
                if (value == (_gamename == null))
                    _gamename = value ? this.gamename : (string)null;
            }
        }
        private bool ShouldSerializegamename() { return gamenameSpecified; }
        private void Resetgamename() { gamenameSpecified = false; }

        private string _openid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"openid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string openid
        {
            get { return _openid ?? ""; }
            set { _openid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool openidSpecified
        {
            get { return _openid != null; }
            set
            {
                if (value == (_openid == null))
                    _openid = value ? this.openid : (string)null;
            }
        }
        private bool ShouldSerializeopenid() { return openidSpecified; }
        private void Resetopenid() { openidSpecified = false; }

        private string _logintype;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"logintype", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string logintype
        {
            get { return _logintype ?? ""; }
            set { _logintype = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool logintypeSpecified
        {
            get { return _logintype != null; }
            set
            {
                if (value == (_logintype == null))
                    _logintype = value ? this.logintype : (string)null;
            }
        }
        private bool ShouldSerializelogintype() { return logintypeSpecified; }
        private void Resetlogintype() { logintypeSpecified = false; }

        private string _phone;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string phone
        {
            get { return _phone ?? ""; }
            set { _phone = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool phoneSpecified
        {
            get { return _phone != null; }
            set
            {
                if (value == (_phone == null))
                    _phone = value ? this.phone : (string)null;
            }
        }
        private bool ShouldSerializephone() { return phoneSpecified; }
        private void Resetphone() { phoneSpecified = false; }

        private string _username;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username ?? ""; }
            set { _username = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool usernameSpecified
        {
            get { return _username != null; }
            set
            {
                if (value == (_username == null))
                    _username = value ? this.username : (string)null;
            }
        }
        private bool ShouldSerializeusername() { return usernameSpecified; }
        private void Resetusername() { usernameSpecified = false; }

        /// <summary>
        /// Last declared field, number 7. A new field needs a number not already used by 1 to 7 in
        /// this class.
        /// </summary>
        private string _idnumber;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"idnumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string idnumber
        {
            get { return _idnumber ?? ""; }
            set { _idnumber = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool idnumberSpecified
        {
            get { return _idnumber != null; }
            set
            {
                if (value == (_idnumber == null))
                    _idnumber = value ? this.idnumber : (string)null;
            }
        }
        private bool ShouldSerializeidnumber() { return idnumberSpecified; }
        private void Resetidnumber() { idnumberSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Integer message ids. SocketTool.SendMessage casts the id to short before framing, so every
    /// value must stay within -32768 to 32767.
    /// </summary>
    public class OpDefine
    {
        /// <summary>
        /// Ids 700 to 705 carry the same names as the contract classes above. All values in this
        /// class are distinct, so keep any new id distinct too.
        /// </summary>
        public const int SCErrorCode = 700;
        public const int ErrorMessage = 701;
        public const int SystemMessage = 702;
        public const int CSHeartBeat = 703;
        public const int SCHeartBeat = 704;
        public const int User = 705;
        /// <summary>
        /// Ids jump to 800 here; 802, 803 and 805 have no constant in this class.
        /// </summary>
        public const int RequestLogin = 800;
        public const int UserMsg = 801;
        public const int ErrorNickName = 804;
        public const int RequestExpandLevel = 806;
        public const int UserExpandLevel = 807;
        public const int RequestShopAndShelf = 808;
        public const int UserShopAndShelf = 809;
        public const int ResponseClient = 810;
        public const int ReturnTimeStemp = 811;
        public const int UpdateGaeventType = 812;
        public const int UpdateUserMsg = 813;
        public const int UpdateSingleData = 814;
        public const int UpdateNickName = 815;
        public const int RequestUserFriend = 816;
        public const int ReturnFriends = 817;
        public const int RequestFiveUser = 818;
        public const int ReturnFiveUser = 819;
        public const int checkUserOne = 820;
        public const int OneUser = 821;
        public const int RequestFriendMsg = 822;
        public const int FriendMsg = 823;
        public const int RequestLoveAndLike = 824;
        public const int RequestTime = 825;
        public const int BindUserCode = 826;
        public const int RequestLoginUserMsg = 827;
        public const int RequestEmailNum = 828;
        public const int ResponseEmailNum = 829;
        public const int UpdateEmailState = 830;
        public const int DeleteEmail = 831;
        public const int IdNumberAdd = 832;
        public const int RequestAwardEmail = 833;
        public const int AwardEmailList = 834;
        public const int RequestUserCode = 835;
        public const int ResponseUserCode = 836;
        public const int UpdateGold = 837;
        public const int UpdateDiamond = 838;
        public const int UpdateExperience = 839;
        public const int UpdateGrade = 840;
        public const int RequestUserState = 841;
        public const int HaveLoveAndLike = 842;
        public const int AddMaterialsShelf = 900;
        public const int ADDBioShelf = 901;
        public const int UpdateShops = 902;
        public const int UpdateMaterilas = 903;
        public const int UserWallPapaer = 904;
        public const int UserShopFloor = 905;
        public const int AddUserMaterials = 906;
        /// <summary>
        /// The 1000 block has no constant for 1021, so the sequence skips from 1020 to 1022.
        /// </summary>
        public const int UpdateBioIndents = 1000;
        public const int UpdateMatIndents = 1001;
        public const int UpdateTraveman = 1002;
        public const int UpdateTargettasksupergifts = 1003;
        public const int UpdateTargetTask = 1004;
        public const int UpdateSystemTaskFinishId = 1005;
        public const int UpdateStoryLineLetters = 1006;
        public const int UpdateStoryLineGoods = 1007;
        public const int UpdateSignIns = 1008;
        public const int UpdateSevendayRewards = 1009;
        public const int UpdateProductionBuildings = 1010;
        public const int UpdateProBioLocations = 1011;
        public const int UpdateProBioLines = 1012;
        public const int UpdateNpcActivations = 1013;
        public const int UpdateAchievements = 1014;
        public const int UpdateNpcStoriess = 1015;
        public const int UpdateBeginnerFinishs = 1016;
        public const int UpdateBiologyManuals = 1017;
        public const int UpdateBiologyWork2018s = 1018;
        public const int UpdateBusinessmanTimes = 1019;
        public const int UpdateCaptainBusinessmans = 1020;
        public const int UpdateGiftPackages = 1022;
        public const int UpdateGaeventTypes = 1023;
        public const int UpdateBiologyHomes = 1024;
        public const int UpdateStoryLineTasks = 1025;
        public const int UpdateStoryLineTaskTargets = 1026;
        public const int UpdateSystemTasks = 1027;
        public const int UpdateMaterialsStorage = 1028;
        public const int RegisterUserMsg = 1029;
        public const int AddMySingleData = 1030;
        /// <summary>
        /// The 1100 block runs through 1111, the highest id here, well inside the short range the
        /// send path requires.
        /// </summary>
        public const int AddMyCollectBio = 1100;
        public const int UpadateMyEggPoolDrawingID = 1101;
        public const int UpdateMyDrawingChipNum = 1102;
        public const int UpdateMyDrawingChipID = 1103;
        public const int AddMyDrawingChip = 1104;
        public const int UpdateMyEggPoolDrawingAll = 1105;
        public const int UpdateMyEggPoolTime = 1106;
        public const int AddMyEggPoolDrawing = 1107;
        public const int UpdateMyDrawingShow = 1108;
        public const int UpdateMyDrawingID = 1109;
        public const int UpdateMySetting = 1110;
        public const int AddMyDrawing = 1111;
    }
}
