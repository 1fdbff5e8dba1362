/*
 * Describes one wide protobuf-net message, UserMsg, plus three small message types used as its
 * list elements. UserMsg has fifteen scalar members on tags 1 to 15, thirty-seven repeated members
 * on tags 16 to 52, a required integer on tag 53 and a list of AwardEmailPro on tag 54. Its lists
 * are allocated once in field initializers and filled in place by the serializer through their
 * getters. MyHeadImg, MySettings and AwardEmailPro are the element types for tags 52, 51 and 54.
 * Every class here keeps undeclared wire fields in a private extension object so they are
 * re-emitted on the next serialize.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace proto.ResponseUserMsg
{
    /// <summary>
    /// protobuf-net matches members to wire fields by tag number alone, so the Name values in
    /// ProtoContract and ProtoMember only surface in generated schema text. The fifteen scalars sit
    /// on tags 1 to 15, whose keys fit in one byte. Every list from tag 16 onward spends two bytes
    /// on the key of each element it writes.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"UserMsg")]
    public class UserMsg : ProtoBuf.IExtensible
    {
        /// <summary>
        /// No initializer, so accountid is null on a fresh instance until it is assigned or read
        /// from tag 1.
        /// </summary>
        private string _accountid;
        /// <summary>
        /// Starts as "" to agree with the DefaultValue("") on sessionid, and the two must stay
        /// equal. If the initializer were null instead, a writer would omit an empty session id,
        /// and the reader, finding no tag 2, would keep null. A value of "" would then come back as
        /// null.
        /// </summary>
        private string _sessionid = "";

        /// <summary>
        /// protobuf-net uses this parameterless constructor to create the instance before reading
        /// fields into it. The field initializers, including every list allocation and the one for
        /// _sex near the end of the class, run before this empty body.
        /// </summary>
        public UserMsg() {}

        /// <summary>
        /// Required string on tag 1. Its key is (1 &lt;&lt; 3) | 2 = 10 (length-delimited wire
        /// type), followed by the UTF-8 byte count and the bytes themselves, so "ab" encodes as
        /// 0x0A 0x02 0x61 0x62.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string accountid
        {
            get { return _accountid; }
            set { _accountid = value; }
        }
        /// <summary>
        /// Optional: when sessionid equals "", nothing is written for tag 2. A reader that sees no
        /// tag 2 leaves the initializer's "" in place.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sessionid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sessionid
        {
            get { return _sessionid; }
            set { _sessionid = value; }
        }
        /// <summary>
        /// From here on, backing fields are declared beside their properties instead of in one
        /// block. C# declaration order has no effect on the wire, where protobuf-net writes members
        /// in ascending tag order.
        /// </summary>
        private string _playerInvitationCode;

        /// <summary>
        /// Required string on tag 3. Unlike sessionid it has no initializer, so it is null until it
        /// is set or decoded.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"playerInvitationCode", DataFormat = ProtoBuf.DataFormat.Default)]
        public string playerInvitationCode
        {
            get { return _playerInvitationCode; }
            set { _playerInvitationCode = value; }
        }
        private string _nickname;

        [ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"nickname", DataFormat = ProtoBuf.DataFormat.Default)]
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        private int _grade;

        /// <summary>
        /// grade and every other int member here use TwosComplement, a plain varint. The value 300
        /// takes two bytes (0xAC 0x02), but any negative value is sign-extended to 64 bits and
        /// always takes ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"grade", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int grade
        {
            get { return _grade; }
            set { _grade = value; }
        }
        private int _gold;

        /// <summary>
        /// Required, so gold is written even when it is 0. Tag 6 gives the key (6 &lt;&lt; 3) | 0 =
        /// 48, then a value byte of 0, for two bytes in total.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _diamond;

        [ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"diamond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private int _experience;

        [ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"experience", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int experience
        {
            get { return _experience; }
            set { _experience = value; }
        }
        private int _popularity;

        [ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"popularity", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int popularity
        {
            get { return _popularity; }
            set { _popularity = value; }
        }
        private int _friendship;

        [ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"friendship", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int friendship
        {
            get { return _friendship; }
            set { _friendship = value; }
        }
        private string _playerPic;

        [ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"playerPic", DataFormat = ProtoBuf.DataFormat.Default)]
        public string playerPic
        {
            get { return _playerPic; }
            set { _playerPic = value; }
        }
        private string _signature;

        /// <summary>
        /// Among the strings on tags 1 to 15, only sessionid and sex are optional and start as "".
        /// accountid, playerInvitationCode, nickname, playerPic and signature are required and have
        /// no initializer.
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"signature", DataFormat = ProtoBuf.DataFormat.Default)]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private int _loveNum;

        [ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"loveNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int loveNum
        {
            get { return _loveNum; }
            set { _loveNum = value; }
        }
        private int _like;

        [ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"like", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int like
        {
            get { return _like; }
            set { _like = value; }
        }

        /// <summary>
        /// Tag 15 is the last tag whose key fits in one byte. Its backing field _sex is declared
        /// near the end of the class. Its initializer "" matches the DefaultValue here, so an
        /// absent tag 15 reads back as "".
        /// </summary>
        [ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        /// <summary>
        /// Each repeated member is a readonly list created once and exposed without a setter.
        /// protobuf-net decodes a repeated field by fetching the list through the getter and adding
        /// decoded elements to it, so the list reference never changes over the object's life.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MyGaeventTypes> _myGaeventTypes = new global::System.Collections.Generic.List<MyGaeventTypes>();

        /// <summary>
        /// Tag 16 is the first member whose key needs two bytes: (16 &lt;&lt; 3) | 2 = 130, written
        /// as the varint 0x82 0x01. That key is repeated before every element of this list.
        /// </summary>
        [ProtoBuf.ProtoMember(16, Name=@"myGaeventTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyGaeventTypes> myGaeventTypes
        {
            get { return _myGaeventTypes; }
        }

        /// <summary>
        /// An empty list writes no bytes at all. A message without tag 17 decodes to an empty list,
        /// not null, because the initializer has already created it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MyDrawingChips> _myDrawingChips = new global::System.Collections.Generic.List<MyDrawingChips>();

        [ProtoBuf.ProtoMember(17, Name=@"myDrawingChips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyDrawingChips> myDrawingChips
        {
            get { return _myDrawingChips; }
        }

        /// <summary>
        /// Element order is preserved: decoded elements are appended in the order they appear on
        /// the wire, so position i after decoding matches the i-th entry the sender wrote.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MyDrawings> _myDrawings = new global::System.Collections.Generic.List<MyDrawings>();

        [ProtoBuf.ProtoMember(18, Name=@"myDrawings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyDrawings> myDrawings
        {
            get { return _myDrawings; }
        }

        /// <summary>
        /// Repeated fields follow protobuf merge rules. Merging a second payload into an instance
        /// that already holds elements appends the new ones rather than replacing them. A reused
        /// UserMsg therefore keeps its old elements unless its lists are cleared first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MyEggPools> _myEggPools = new global::System.Collections.Generic.List<MyEggPools>();

        [ProtoBuf.ProtoMember(19, Name=@"myEggPools", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyEggPools> myEggPools
        {
            get { return _myEggPools; }
        }

        /// <summary>
        /// With no setter, replacing a list's contents means calling Clear and then Add or AddRange
        /// on the list the getter returns. A new list cannot be assigned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MyEggPoolDrawings> _myEggPoolDrawings = new global::System.Collections.Generic.List<MyEggPoolDrawings>();

        [ProtoBuf.ProtoMember(20, Name=@"myEggPoolDrawings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyEggPoolDrawings> myEggPoolDrawings
        {
            get { return _myEggPoolDrawings; }
        }

        private readonly global::System.Collections.Generic.List<MyListMaterials> _myListMaterials = new global::System.Collections.Generic.List<MyListMaterials>();

        [ProtoBuf.ProtoMember(21, Name=@"myListMaterials", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyListMaterials> myListMaterials
        {
            get { return _myListMaterials; }
        }

        private readonly global::System.Collections.Generic.List<MyMaterialStorages> _myMaterialStorages = new global::System.Collections.Generic.List<MyMaterialStorages>();

        [ProtoBuf.ProtoMember(22, Name=@"myMaterialStorages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyMaterialStorages> myMaterialStorages
        {
            get { return _myMaterialStorages; }
        }

        private readonly global::System.Collections.Generic.List<MyStoryLineTasks> _myStoryLineTasks = new global::System.Collections.Generic.List<MyStoryLineTasks>();

        [ProtoBuf.ProtoMember(23, Name=@"myStoryLineTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyStoryLineTasks> myStoryLineTasks
        {
            get { return _myStoryLineTasks; }
        }

        private readonly global::System.Collections.Generic.List<MyStoryLineTaskTargets> _myStoryLineTaskTargets = new global::System.Collections.Generic.List<MyStoryLineTaskTargets>();

        [ProtoBuf.ProtoMember(24, Name=@"myStoryLineTaskTargets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyStoryLineTaskTargets> myStoryLineTaskTargets
        {
            get { return _myStoryLineTaskTargets; }
        }

        private readonly global::System.Collections.Generic.List<MySystemTasks> _mySystemTasks = new global::System.Collections.Generic.List<MySystemTasks>();

        [ProtoBuf.ProtoMember(25, Name=@"mySystemTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MySystemTasks> mySystemTasks
        {
            get { return _mySystemTasks; }
        }

        private readonly global::System.Collections.Generic.List<MyBiologyHomes> _myBiologyHomes = new global::System.Collections.Generic.List<MyBiologyHomes>();

        [ProtoBuf.ProtoMember(26, Name=@"myBiologyHomes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyBiologyHomes> myBiologyHomes
        {
            get { return _myBiologyHomes; }
        }

        private readonly global::System.Collections.Generic.List<MySingleDatas> _mySingleDatas = new global::System.Collections.Generic.List<MySingleDatas>();

        [ProtoBuf.ProtoMember(27, Name=@"mySingleDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MySingleDatas> mySingleDatas
        {
            get { return _mySingleDatas; }
        }

        /// <summary>
        /// Only the tag ties this member to the sender's field; its name, which lacks the My prefix
        /// used by its neighbours, never reaches the binary encoding. Renaming a member is
        /// therefore wire-compatible. Changing a tag number breaks decoding against peers still
        /// using the old number.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BiologyManuals> _biologyManuals = new global::System.Collections.Generic.List<BiologyManuals>();

        [ProtoBuf.ProtoMember(28, Name=@"biologyManuals", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BiologyManuals> biologyManuals
        {
            get { return _biologyManuals; }
        }

        private readonly global::System.Collections.Generic.List<MyAchievements> _myAchievements = new global::System.Collections.Generic.List<MyAchievements>();

        [ProtoBuf.ProtoMember(29, Name=@"myAchievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyAchievements> myAchievements
        {
            get { return _myAchievements; }
        }

        private readonly global::System.Collections.Generic.List<MyBiologyWork2018s> _myBiologyWork2018s = new global::System.Collections.Generic.List<MyBiologyWork2018s>();

        [ProtoBuf.ProtoMember(30, Name=@"myBiologyWork2018s", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyBiologyWork2018s> myBiologyWork2018s
        {
            get { return _myBiologyWork2018s; }
        }

        private readonly global::System.Collections.Generic.List<MyBusinessmanTimes> _myBusinessmanTimes = new global::System.Collections.Generic.List<MyBusinessmanTimes>();

        [ProtoBuf.ProtoMember(31, Name=@"myBusinessmanTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyBusinessmanTimes> myBusinessmanTimes
        {
            get { return _myBusinessmanTimes; }
        }

        private readonly global::System.Collections.Generic.List<MyCaptainBusinessmans> _myCaptainBusinessmans = new global::System.Collections.Generic.List<MyCaptainBusinessmans>();

        [ProtoBuf.ProtoMember(32, Name=@"myCaptainBusinessmans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyCaptainBusinessmans> myCaptainBusinessmans
        {
            get { return _myCaptainBusinessmans; }
        }

        private readonly global::System.Collections.Generic.List<MyCollectBios> _myCollectBios = new global::System.Collections.Generic.List<MyCollectBios>();

        [ProtoBuf.ProtoMember(33, Name=@"myCollectBios", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyCollectBios> myCollectBios
        {
            get { return _myCollectBios; }
        }

        private readonly global::System.Collections.Generic.List<MyGiftPackages> _myGiftPackages = new global::System.Collections.Generic.List<MyGiftPackages>();

        [ProtoBuf.ProtoMember(34, Name=@"myGiftPackages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyGiftPackages> myGiftPackages
        {
            get { return _myGiftPackages; }
        }

        private readonly global::System.Collections.Generic.List<MyBeginnerFinishs> _myBeginnerFinishs = new global::System.Collections.Generic.List<MyBeginnerFinishs>();

        [ProtoBuf.ProtoMember(35, Name=@"myBeginnerFinishs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyBeginnerFinishs> myBeginnerFinishs
        {
            get { return _myBeginnerFinishs; }
        }

        private readonly global::System.Collections.Generic.List<MyNpcActivations> _myNpcActivations = new global::System.Collections.Generic.List<MyNpcActivations>();

        [ProtoBuf.ProtoMember(36, Name=@"myNpcActivations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyNpcActivations> myNpcActivations
        {
            get { return _myNpcActivations; }
        }

        private readonly global::System.Collections.Generic.List<MyNpcStoriess> _myNpcStoriess = new global::System.Collections.Generic.List<MyNpcStoriess>();

        [ProtoBuf.ProtoMember(37, Name=@"myNpcStoriess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyNpcStoriess> myNpcStoriess
        {
            get { return _myNpcStoriess; }
        }

        private readonly global::System.Collections.Generic.List<MyProBioLines> _myProBioLines = new global::System.Collections.Generic.List<MyProBioLines>();

        [ProtoBuf.ProtoMember(38, Name=@"myProBioLines", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyProBioLines> myProBioLines
        {
            get { return _myProBioLines; }
        }

        private readonly global::System.Collections.Generic.List<MyProBioLocations> _myProBioLocations = new global::System.Collections.Generic.List<MyProBioLocations>();

        [ProtoBuf.ProtoMember(39, Name=@"myProBioLocations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyProBioLocations> myProBioLocations
        {
            get { return _myProBioLocations; }
        }

        private readonly global::System.Collections.Generic.List<MyProductionBuildings> _myProductionBuildings = new global::System.Collections.Generic.List<MyProductionBuildings>();

        [ProtoBuf.ProtoMember(40, Name=@"myProductionBuildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyProductionBuildings> myProductionBuildings
        {
            get { return _myProductionBuildings; }
        }

        private readonly global::System.Collections.Generic.List<MySevendayRewards> _mySevendayRewards = new global::System.Collections.Generic.List<MySevendayRewards>();

        [ProtoBuf.ProtoMember(41, Name=@"mySevendayRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MySevendayRewards> mySevendayRewards
        {
            get { return _mySevendayRewards; }
        }

        private readonly global::System.Collections.Generic.List<MySignIns> _mySignIns = new global::System.Collections.Generic.List<MySignIns>();

        [ProtoBuf.ProtoMember(42, Name=@"mySignIns", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MySignIns> mySignIns
        {
            get { return _mySignIns; }
        }

        private readonly global::System.Collections.Generic.List<MyStoryLineGoodss> _myStoryLineGoodss = new global::System.Collections.Generic.List<MyStoryLineGoodss>();

        [ProtoBuf.ProtoMember(43, Name=@"myStoryLineGoodss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyStoryLineGoodss> myStoryLineGoodss
        {
            get { return _myStoryLineGoodss; }
        }

        private readonly global::System.Collections.Generic.List<MyStoryLineLetters> _myStoryLineLetters = new global::System.Collections.Generic.List<MyStoryLineLetters>();

        [ProtoBuf.ProtoMember(44, Name=@"myStoryLineLetters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyStoryLineLetters> myStoryLineLetters
        {
            get { return _myStoryLineLetters; }
        }

        private readonly global::System.Collections.Generic.List<MySystemTaskFinishIds> _mySystemTaskFinishIds = new global::System.Collections.Generic.List<MySystemTaskFinishIds>();

        [ProtoBuf.ProtoMember(45, Name=@"mySystemTaskFinishIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MySystemTaskFinishIds> mySystemTaskFinishIds
        {
            get { return _mySystemTaskFinishIds; }
        }

        private readonly global::System.Collections.Generic.List<MyTargetTasks> _myTargetTasks = new global::System.Collections.Generic.List<MyTargetTasks>();

        [ProtoBuf.ProtoMember(46, Name=@"myTargetTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyTargetTasks> myTargetTasks
        {
            get { return _myTargetTasks; }
        }

        private readonly global::System.Collections.Generic.List<Mytargettasksupergifts> _mytargettasksupergifts = new global::System.Collections.Generic.List<Mytargettasksupergifts>();

        [ProtoBuf.ProtoMember(47, Name=@"mytargettasksupergifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Mytargettasksupergifts> mytargettasksupergifts
        {
            get { return _mytargettasksupergifts; }
        }

        private readonly global::System.Collections.Generic.List<MyTravelBusinessmans> _myTravelBusinessmans = new global::System.Collections.Generic.List<MyTravelBusinessmans>();

        [ProtoBuf.ProtoMember(48, Name=@"myTravelBusinessmans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyTravelBusinessmans> myTravelBusinessmans
        {
            get { return _myTravelBusinessmans; }
        }

        private readonly global::System.Collections.Generic.List<MyIndentBioIndents> _myIndentBioIndents = new global::System.Collections.Generic.List<MyIndentBioIndents>();

        [ProtoBuf.ProtoMember(49, Name=@"myIndentBioIndents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyIndentBioIndents> myIndentBioIndents
        {
            get { return _myIndentBioIndents; }
        }

        private readonly global::System.Collections.Generic.List<MyIndentMatIndents> _myIndentMatIndents = new global::System.Collections.Generic.List<MyIndentMatIndents>();

        [ProtoBuf.ProtoMember(50, Name=@"myIndentMatIndents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyIndentMatIndents> myIndentMatIndents
        {
            get { return _myIndentMatIndents; }
        }

        /// <summary>
        /// The property MySettings has the same name as its element type. Inside this class the
        /// identifier resolves to the type in type positions such as List&lt;MySettings&gt;, and to
        /// the property in expressions.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MySettings> _MySettings = new global::System.Collections.Generic.List<MySettings>();

        [ProtoBuf.ProtoMember(51, Name=@"MySettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MySettings> MySettings
        {
            get { return _MySettings; }
        }

        /// <summary>
        /// Each MyHeadImg element is written as a nested message, even when its headImg is "". Tag
        /// 52 gives the key (52 &lt;&lt; 3) | 2 = 418, the varint 0xA2 0x03, plus a zero length
        /// byte, so an empty element costs three bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MyHeadImg> _img = new global::System.Collections.Generic.List<MyHeadImg>();

        [ProtoBuf.ProtoMember(52, Name=@"img", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MyHeadImg> img
        {
            get { return _img; }
        }

        /// <summary>
        /// The only scalar member after tag 15. As a required int on tag 53, it is written even
        /// when 0, with the two-byte key (53 &lt;&lt; 3) | 0 = 424.
        /// </summary>
        private int _nowtime;

        [ProtoBuf.ProtoMember(53, IsRequired = true, Name=@"nowtime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int nowtime
        {
            get { return _nowtime; }
            set { _nowtime = value; }
        }
        /// <summary>
        /// Tag 54 holds AwardEmailPro elements. Every field of that type is optional, so an element
        /// left entirely at its defaults is sent as just the key (54 &lt;&lt; 3) | 2 = 434 and a
        /// zero length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AwardEmailPro> _award = new global::System.Collections.Generic.List<AwardEmailPro>();

        [ProtoBuf.ProtoMember(54, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AwardEmailPro> award
        {
            get { return _award; }
        }

        /// <summary>
        /// Tags this class does not declare, such as a tag 55 from a sender with a longer contract,
        /// are stored in extensionObject during decoding and written back when this instance is
        /// serialized again.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Field initializers run before the constructor body wherever they are declared, so _sex
        /// already holds "" when protobuf-net starts reading.
        /// </summary>
        private string _sex = "";
        /// <summary>
        /// Null until protobuf-net meets an unknown field or GetExtensionObject is called with
        /// createIfMissing true. Extensible.GetExtensionObject then creates the object and stores
        /// it here through the ref argument.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// A single optional string, so each element of UserMsg.img travels as a one-field nested
    /// message.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MyHeadImg")]
    public class MyHeadImg : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer and DefaultValue both use "". An element read with no tag 1 reports "",
        /// and an element holding "" writes no field bytes.
        /// </summary>
        private string _headImg = "";
        private ProtoBuf.IExtension extensionObject;

        public MyHeadImg() {}

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"headImg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string headImg
        {
            get { return _headImg; }
            set { _headImg = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A required string key with a required int value. UserMsg stores these in a plain List, so
    /// nothing prevents two entries with the same myKey; any lookup by key has to choose which one
    /// applies.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MySettings")]
    public class MySettings : ProtoBuf.IExtensible
    {
        private string _myKey;
        private int _myValue;
        private ProtoBuf.IExtension extensionObject;

        public MySettings() {}

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"myKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string myKey
        {
            get { return _myKey; }
            set { _myKey = value;   }
        }
        /// <summary>
        /// Required int on tag 2, written even when 0. A negative value costs ten bytes, as with
        /// every TwosComplement field here.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"myValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int myValue
        {
            get { return _myValue; }
            set { _myValue = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All nine members are optional, with defaults that match their initializers. An instance left
    /// at 0 and "" everywhere serializes to zero bytes and decodes back to the same state.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"AwardEmailPro")]
    public class AwardEmailPro : ProtoBuf.IExtensible
    {
        private int _id;
        private string _headline = "";
        /// <summary>
        /// createtime and pasttime are carried as plain strings; this type neither parses nor
        /// checks their content.
        /// </summary>
        private string _createtime = "";
        private string _pasttime = "";
        private string _content = "";
        private string _signature = "";
        private string _awared = "";
        /// <summary>
        /// lookstate and getstate start at 0 and are omitted on the wire while they stay 0. Any
        /// other value, including a negative one, is written.
        /// </summary>
        private int _lookstate;
        private int _getstate;
        private ProtoBuf.IExtension extensionObject;

        public AwardEmailPro() {}

        /// <summary>
        /// Optional int, so an id of 0 and a missing id look the same on the wire: both read back
        /// as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headline", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string headline
        {
            get { return _headline; }
            set { _headline = value; }
        }
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"createtime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pasttime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pasttime
        {
            get { return _pasttime; }
            set { _pasttime = value; }
        }
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"awared", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string awared
        {
            get { return _awared; }
            set { _awared = value; }
        }
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lookstate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lookstate
        {
            get { return _lookstate; }
            set { _lookstate = value; }
        }
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"getstate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int getstate
        {
            get { return _getstate; }
            set { _getstate = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
