/*
 * Holds a two-way lookup between integer message IDs and protobuf message types, and only Init
 * fills it. Each registration writes the same pair into both dictionaries, so an ID resolves to a
 * type and that type resolves back to the same ID. The maps are public static fields with no
 * locking, and both are empty until Init runs. The entries cover the types the proxies in this
 * document send and receive, for example ReturnFriends as 817 and ResponseClient as 810.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf.Message;
using ProtoBuf;

namespace ProtoBuf.Message
{
    /// <summary>
    /// Has only static members, so nothing here needs an instance.
    /// </summary>
    public class PBConvert
    {
        /// <summary>
        /// 用于保存ID和类型的映射表
        /// </summary>
        public static Dictionary<Type, int> TypeToMsgIDMap = new Dictionary<Type, int>();
        /// <summary>
        /// This is the reverse of TypeToMsgIDMap. Each ID key here has a TypeToMsgIDMap entry
        /// pointing back to it, so a new message must be added to both maps or one direction will
        /// miss it.
        /// </summary>
        public static Dictionary<int, Type> MsgIDToTypeMap = new Dictionary<int, Type>();
        /// <summary>
        /// Fills both maps through the dictionary indexer, which overwrites an existing key instead
        /// of throwing, so calling Init again rewrites the same pairs without error. Nothing is
        /// removed, so entries added elsewhere survive a second call. A type or ID not written here
        /// is absent from both maps. The lines are not sorted by ID, and their order has no effect
        /// on lookups.
        /// </summary>
        public static void Init()
        {
            // Unqualified names such as SCErrorCode resolve by ordinary C# lookup from inside
            // ProtoBuf.Message, while later entries name their proto namespaces in full.
            MsgIDToTypeMap[700] = typeof(SCErrorCode);
            TypeToMsgIDMap[typeof(SCErrorCode)] = 700;
            MsgIDToTypeMap[701] = typeof(ErrorMessage);
            TypeToMsgIDMap[typeof(ErrorMessage)] = 701;
            MsgIDToTypeMap[702] = typeof(SystemMessage);
            TypeToMsgIDMap[typeof(SystemMessage)] = 702;
            // CSHeartBeat and SCHeartBeat are separate types, each with its own ID, 703 and 704.
            MsgIDToTypeMap[703] = typeof(CSHeartBeat);
            TypeToMsgIDMap[typeof(CSHeartBeat)] = 703;
            MsgIDToTypeMap[704] = typeof(SCHeartBeat);
            TypeToMsgIDMap[typeof(SCHeartBeat)] = 704;
            MsgIDToTypeMap[705] = typeof(User);
            TypeToMsgIDMap[typeof(User)] = 705;
            // RequestLoginUserMsg, which UserLoginInfo sends, is registered further down as 827.
            // Its handled type UserMsg gets 801 on the next pair.
            MsgIDToTypeMap[800] = typeof(proto.UserLogin.RequestLogin);
            TypeToMsgIDMap[typeof(proto.UserLogin.RequestLogin)] = 800;
            MsgIDToTypeMap[801] = typeof(proto.ResponseUserMsg.UserMsg);
            TypeToMsgIDMap[typeof(proto.ResponseUserMsg.UserMsg)] = 801;
            // 807 is registered before 806. Because the list is not in numeric order, finding a
            // free ID means checking the whole method, not just the last value written.
            MsgIDToTypeMap[807] = typeof(proto.ResponseUserMsg.UserExpandLevel);
            TypeToMsgIDMap[typeof(proto.ResponseUserMsg.UserExpandLevel)] = 807;
            MsgIDToTypeMap[806] = typeof(proto.UserLogin.RequestExpandLevel);
            TypeToMsgIDMap[typeof(proto.UserLogin.RequestExpandLevel)] = 806;
            // RequestShopAndShelf (808) and UserShopAndShelf (809) come from different namespaces,
            // proto.UserLogin and proto.ResponseUserMsg, yet take adjacent IDs.
            MsgIDToTypeMap[808] = typeof(proto.UserLogin.RequestShopAndShelf);
            TypeToMsgIDMap[typeof(proto.UserLogin.RequestShopAndShelf)] = 808;
            MsgIDToTypeMap[809] = typeof(proto.ResponseUserMsg.UserShopAndShelf);
            TypeToMsgIDMap[typeof(proto.ResponseUserMsg.UserShopAndShelf)] = 809;
            // UpdateGaeventType, built by UpdateGaevent.SendData, maps to 812 in both directions.
            MsgIDToTypeMap[812] = typeof(proto.UserLogin.UpdateGaeventType);
            TypeToMsgIDMap[typeof(proto.UserLogin.UpdateGaeventType)] = 812;
            MsgIDToTypeMap[813] = typeof(proto.RequestUser.UpdateUserMsg);
            TypeToMsgIDMap[typeof(proto.RequestUser.UpdateUserMsg)] = 813;
            MsgIDToTypeMap[814] = typeof(proto.RequestUser.UpdateSingleData);
            TypeToMsgIDMap[typeof(proto.RequestUser.UpdateSingleData)] = 814;
            // The proto.UserMaterials types begin here with 900 to 903. The same namespace's 904
            // to 906 are added much later, so entries of one namespace are not kept together.
            MsgIDToTypeMap[900] = typeof(proto.UserMaterials.AddMaterialsShelf);
            TypeToMsgIDMap[typeof(proto.UserMaterials.AddMaterialsShelf)] = 900;
            MsgIDToTypeMap[901] = typeof(proto.UserMaterials.ADDBioShelf);
            TypeToMsgIDMap[typeof(proto.UserMaterials.ADDBioShelf)] = 901;
            MsgIDToTypeMap[902] = typeof(proto.UserMaterials.UpdateShops);
            TypeToMsgIDMap[typeof(proto.UserMaterials.UpdateShops)] = 902;
            MsgIDToTypeMap[903] = typeof(proto.UserMaterials.UpdateMaterilas);
            TypeToMsgIDMap[typeof(proto.UserMaterials.UpdateMaterilas)] = 903;
            // The proto.UserDrawing entries use a contiguous block from 1100 to 1111, with each ID
            // appearing once.
            MsgIDToTypeMap[1100] = typeof(proto.UserDrawing.AddMyCollectBio);
            TypeToMsgIDMap[typeof(proto.UserDrawing.AddMyCollectBio)] = 1100;
            MsgIDToTypeMap[1101] = typeof(proto.UserDrawing.UpadateMyEggPoolDrawingID);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpadateMyEggPoolDrawingID)] = 1101;
            MsgIDToTypeMap[1102] = typeof(proto.UserDrawing.UpdateMyDrawingChipNum);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMyDrawingChipNum)] = 1102;
            MsgIDToTypeMap[1103] = typeof(proto.UserDrawing.UpdateMyDrawingChipID);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMyDrawingChipID)] = 1103;
            MsgIDToTypeMap[1104] = typeof(proto.UserDrawing.AddMyDrawingChip);
            TypeToMsgIDMap[typeof(proto.UserDrawing.AddMyDrawingChip)] = 1104;
            MsgIDToTypeMap[1105] = typeof(proto.UserDrawing.UpdateMyEggPoolDrawingAll);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMyEggPoolDrawingAll)] = 1105;
            MsgIDToTypeMap[1106] = typeof(proto.UserDrawing.UpdateMyEggPoolTime);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMyEggPoolTime)] = 1106;
            MsgIDToTypeMap[1107] = typeof(proto.UserDrawing.AddMyEggPoolDrawing);
            TypeToMsgIDMap[typeof(proto.UserDrawing.AddMyEggPoolDrawing)] = 1107;
            MsgIDToTypeMap[1108] = typeof(proto.UserDrawing.UpdateMyDrawingShow);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMyDrawingShow)] = 1108;
            MsgIDToTypeMap[1109] = typeof(proto.UserDrawing.UpdateMyDrawingID);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMyDrawingID)] = 1109;
            MsgIDToTypeMap[1110] = typeof(proto.UserDrawing.UpdateMySetting);
            TypeToMsgIDMap[typeof(proto.UserDrawing.UpdateMySetting)] = 1110;
            MsgIDToTypeMap[1111] = typeof(proto.UserDrawing.AddMyDrawing);
            TypeToMsgIDMap[typeof(proto.UserDrawing.AddMyDrawing)] = 1111;
            // After the 1100 block the IDs drop back to 804, 810, 815, 816 and 817, even though
            // 801 to 814 appear above.
            MsgIDToTypeMap[804] = typeof(proto.ResponseError.ErrorNickName);
            TypeToMsgIDMap[typeof(proto.ResponseError.ErrorNickName)] = 804;
            // ResponseClient is 810. FriendInfoAdd and ResponseCode both register handlers for
            // this type, so both rely on this single ID.
            MsgIDToTypeMap[810] = typeof(proto.ResponseSuccess.ResponseClient);
            TypeToMsgIDMap[typeof(proto.ResponseSuccess.ResponseClient)] = 810;
            MsgIDToTypeMap[815] = typeof(proto.RequestUser.UpdateNickName);
            TypeToMsgIDMap[typeof(proto.RequestUser.UpdateNickName)] = 815;
            MsgIDToTypeMap[816] = typeof(proto.RequestUser.RequestUserFriend);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestUserFriend)] = 816;
            // Worked example: MsgIDToTypeMap[817] yields typeof(ReturnFriends), and
            // TypeToMsgIDMap[typeof(ReturnFriends)] yields 817. ReturnFriends is the type
            // FriendInfo.ReceiveUser takes.
            MsgIDToTypeMap[817] = typeof(proto.RequestUser.ReturnFriends);
            TypeToMsgIDMap[typeof(proto.RequestUser.ReturnFriends)] = 817;
            // The proto.UserMoreData entries from here run in ascending order, starting at 1000.
            MsgIDToTypeMap[1000] = typeof(proto.UserMoreData.UpdateBioIndents);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateBioIndents)] = 1000;
            MsgIDToTypeMap[1001] = typeof(proto.UserMoreData.UpdateMatIndents);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateMatIndents)] = 1001;
            MsgIDToTypeMap[1002] = typeof(proto.UserMoreData.UpdateTraveman);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateTraveman)] = 1002;
            MsgIDToTypeMap[1003] = typeof(proto.UserMoreData.UpdateTargettasksupergifts);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateTargettasksupergifts)] = 1003;
            MsgIDToTypeMap[1004] = typeof(proto.UserMoreData.UpdateTargetTask);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateTargetTask)] = 1004;
            MsgIDToTypeMap[1005] = typeof(proto.UserMoreData.UpdateSystemTaskFinishId);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateSystemTaskFinishId)] = 1005;
            MsgIDToTypeMap[1006] = typeof(proto.UserMoreData.UpdateStoryLineLetters);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateStoryLineLetters)] = 1006;
            MsgIDToTypeMap[1007] = typeof(proto.UserMoreData.UpdateStoryLineGoods);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateStoryLineGoods)] = 1007;
            MsgIDToTypeMap[1008] = typeof(proto.UserMoreData.UpdateSignIns);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateSignIns)] = 1008;
            MsgIDToTypeMap[1009] = typeof(proto.UserMoreData.UpdateSevendayRewards);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateSevendayRewards)] = 1009;
            MsgIDToTypeMap[1010] = typeof(proto.UserMoreData.UpdateProductionBuildings);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateProductionBuildings)] = 1010;
            MsgIDToTypeMap[1011] = typeof(proto.UserMoreData.UpdateProBioLocations);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateProBioLocations)] = 1011;
            MsgIDToTypeMap[1012] = typeof(proto.UserMoreData.UpdateProBioLines);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateProBioLines)] = 1012;
            MsgIDToTypeMap[1013] = typeof(proto.UserMoreData.UpdateNpcActivations);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateNpcActivations)] = 1013;
            MsgIDToTypeMap[1014] = typeof(proto.UserMoreData.UpdateAchievements);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateAchievements)] = 1014;
            MsgIDToTypeMap[1015] = typeof(proto.UserMoreData.UpdateNpcStoriess);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateNpcStoriess)] = 1015;
            MsgIDToTypeMap[1016] = typeof(proto.UserMoreData.UpdateBeginnerFinishs);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateBeginnerFinishs)] = 1016;
            MsgIDToTypeMap[1017] = typeof(proto.UserMoreData.UpdateBiologyManuals);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateBiologyManuals)] = 1017;
            MsgIDToTypeMap[1018] = typeof(proto.UserMoreData.UpdateBiologyWork2018s);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateBiologyWork2018s)] = 1018;
            MsgIDToTypeMap[1019] = typeof(proto.UserMoreData.UpdateBusinessmanTimes);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateBusinessmanTimes)] = 1019;
            MsgIDToTypeMap[1020] = typeof(proto.UserMoreData.UpdateCaptainBusinessmans);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateCaptainBusinessmans)] = 1020;
            MsgIDToTypeMap[1022] = typeof(proto.UserMoreData.UpdateGiftPackages);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateGiftPackages)] = 1022;
            MsgIDToTypeMap[1023] = typeof(proto.UserMoreData.UpdateGaeventTypes);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateGaeventTypes)] = 1023;
            MsgIDToTypeMap[1024] = typeof(proto.UserMoreData.UpdateBiologyHomes);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateBiologyHomes)] = 1024;
            MsgIDToTypeMap[1025] = typeof(proto.UserMoreData.UpdateStoryLineTasks);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateStoryLineTasks)] = 1025;
            MsgIDToTypeMap[1026] = typeof(proto.UserMoreData.UpdateStoryLineTaskTargets);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateStoryLineTaskTargets)] = 1026;
            MsgIDToTypeMap[1027] = typeof(proto.UserMoreData.UpdateSystemTasks);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateSystemTasks)] = 1027;
            MsgIDToTypeMap[1028] = typeof(proto.UserMoreData.UpdateMaterialsStorage);
            TypeToMsgIDMap[typeof(proto.UserMoreData.UpdateMaterialsStorage)] = 1028;
            // 1029 continues the numbering but belongs to proto.RequestUser, so an ID's range does
            // not identify its namespace.
            MsgIDToTypeMap[1029] = typeof(proto.RequestUser.RegisterUserMsg);
            TypeToMsgIDMap[typeof(proto.RequestUser.RegisterUserMsg)] = 1029;
            // Types handled by the friend proxies are registered here: ReturnFiveUser as 819 for
            // FriendSerch, OneUser as 821 for FriendSerchOne, and FriendMsg as 823 for
            // FriendInfoFamily.
            MsgIDToTypeMap[818] = typeof(proto.RequestUser.RequestFiveUser);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestFiveUser)] = 818;
            MsgIDToTypeMap[819] = typeof(proto.RequestUser.ReturnFiveUser);
            TypeToMsgIDMap[typeof(proto.RequestUser.ReturnFiveUser)] = 819;
            MsgIDToTypeMap[820] = typeof(proto.RequestUser.checkUserOne);
            TypeToMsgIDMap[typeof(proto.RequestUser.checkUserOne)] = 820;
            MsgIDToTypeMap[821] = typeof(proto.RequestUser.OneUser);
            TypeToMsgIDMap[typeof(proto.RequestUser.OneUser)] = 821;
            MsgIDToTypeMap[822] = typeof(proto.RequestUser.RequestFriendMsg);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestFriendMsg)] = 822;
            MsgIDToTypeMap[823] = typeof(proto.RequestUser.FriendMsg);
            TypeToMsgIDMap[typeof(proto.RequestUser.FriendMsg)] = 823;
            MsgIDToTypeMap[824] = typeof(proto.RequestUser.RequestLoveAndLike);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestLoveAndLike)] = 824;
            // RequestTime, which ServerStemp.SendDate builds, is 825. The ReturnTimeStemp type
            // that ServerStemp handles is 811, registered on the next line, so its ID is lower
            // than the request's.
            MsgIDToTypeMap[825] = typeof(proto.UserLogin.RequestTime);
            TypeToMsgIDMap[typeof(proto.UserLogin.RequestTime)] = 825;
            MsgIDToTypeMap[811] = typeof(proto.UserLogin.ReturnTimeStemp);
            TypeToMsgIDMap[typeof(proto.UserLogin.ReturnTimeStemp)] = 811;
            // 1030 continues the proto.UserMoreData numbering after RegisterUserMsg took 1029.
            MsgIDToTypeMap[1030] = typeof(proto.UserMoreData.AddMySingleData);
            TypeToMsgIDMap[typeof(proto.UserMoreData.AddMySingleData)] = 1030;
            MsgIDToTypeMap[826] = typeof(proto.RequestUser.BindUserCode);
            TypeToMsgIDMap[typeof(proto.RequestUser.BindUserCode)] = 826;
            MsgIDToTypeMap[827] = typeof(proto.RequestUser.RequestLoginUserMsg);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestLoginUserMsg)] = 827;
            MsgIDToTypeMap[828] = typeof(proto.RequestUser.RequestEmailNum);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestEmailNum)] = 828;
            MsgIDToTypeMap[829] = typeof(proto.RequestUser.ResponseEmailNum);
            TypeToMsgIDMap[typeof(proto.RequestUser.ResponseEmailNum)] = 829;
            MsgIDToTypeMap[830] = typeof(proto.RequestUser.UpdateEmailState);
            TypeToMsgIDMap[typeof(proto.RequestUser.UpdateEmailState)] = 830;
            MsgIDToTypeMap[831] = typeof(proto.RequestUser.DeleteEmail);
            TypeToMsgIDMap[typeof(proto.RequestUser.DeleteEmail)] = 831;
            MsgIDToTypeMap[832] = typeof(proto.RequestUser.IdNumberAdd);
            TypeToMsgIDMap[typeof(proto.RequestUser.IdNumberAdd)] = 832;
            // 904 and 905 extend the proto.UserMaterials range begun at 900 to 903, and 906
            // follows after the 833 and 834 pair.
            MsgIDToTypeMap[904] = typeof(proto.UserMaterials.UserWallPapaer);
            TypeToMsgIDMap[typeof(proto.UserMaterials.UserWallPapaer)] = 904;
            MsgIDToTypeMap[905] = typeof(proto.UserMaterials.UserShopFloor);
            TypeToMsgIDMap[typeof(proto.UserMaterials.UserShopFloor)] = 905;
            // 833 and 834 resume the proto.RequestUser numbering after 832.
            MsgIDToTypeMap[833] = typeof(proto.RequestUser.RequestAwardEmail);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestAwardEmail)] = 833;
            MsgIDToTypeMap[834] = typeof(proto.RequestUser.AwardEmailList);
            TypeToMsgIDMap[typeof(proto.RequestUser.AwardEmailList)] = 834;
            MsgIDToTypeMap[906] = typeof(proto.UserMaterials.AddUserMaterials);
            TypeToMsgIDMap[typeof(proto.UserMaterials.AddUserMaterials)] = 906;
            MsgIDToTypeMap[835] = typeof(proto.RequestUser.RequestUserCode);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestUserCode)] = 835;
            // ResponseUserCode, taken by RequesCodeServer.ReceiveUser, is 836.
            MsgIDToTypeMap[836] = typeof(proto.RequestUser.ResponseUserCode);
            TypeToMsgIDMap[typeof(proto.RequestUser.ResponseUserCode)] = 836;
            // proto.UserCheckData appears only in this block, from 837 to 840.
            MsgIDToTypeMap[837] = typeof(proto.UserCheckData.UpdateGold);
            TypeToMsgIDMap[typeof(proto.UserCheckData.UpdateGold)] = 837;
            MsgIDToTypeMap[838] = typeof(proto.UserCheckData.UpdateDiamond);
            TypeToMsgIDMap[typeof(proto.UserCheckData.UpdateDiamond)] = 838;
            MsgIDToTypeMap[839] = typeof(proto.UserCheckData.UpdateExperience);
            TypeToMsgIDMap[typeof(proto.UserCheckData.UpdateExperience)] = 839;
            MsgIDToTypeMap[840] = typeof(proto.UserCheckData.UpdateGrade);
            TypeToMsgIDMap[typeof(proto.UserCheckData.UpdateGrade)] = 840;
            // RequestUserState (841) is what UserEmail.SendData builds. HaveLoveAndLike (842),
            // registered last, is the type UserEmail.ReceiveUser takes, which makes 842 the
            // highest ID in the 800s.
            MsgIDToTypeMap[841] = typeof(proto.RequestUser.RequestUserState);
            TypeToMsgIDMap[typeof(proto.RequestUser.RequestUserState)] = 841;
            MsgIDToTypeMap[842] = typeof(proto.RequestUser.HaveLoveAndLike);
            TypeToMsgIDMap[typeof(proto.RequestUser.HaveLoveAndLike)] = 842;
        }
    }
}
