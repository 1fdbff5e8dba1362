// The start (example host): what the game's scenes and a few prefabs would hold, built by name.
// Only root objects, names, tags and the project components that no code adds; everything else is
// a blank placeholder of the engine stand-in.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>Keeps its object across scene loads, as the persistent parents of the real scenes do.</summary>
    public class Persistent : MonoBehaviour
    {
        void Awake() { DontDestroyOnLoad(gameObject); }
    }

    /// <summary>What the sign-in success clips switch on: the small reward (SignInSuccess_LS) or the creature (SignInSuccess_LB).</summary>
    public class SignInSuccessShows : MonoBehaviour
    {
        void SignInSuccess_LS() { Show(true); }
        void SignInSuccess_LB() { Show(false); }
        void Show(bool reward)
        {
            transform.Find("SignInSuccessReward").gameObject.SetActive(reward);
            transform.Find("BiologyContent").gameObject.SetActive(!reward);
        }
    }

    /// <summary>What an egg or wish result's reveal clips switch on: the reward got (OpenMaterial) or the drawing (GetDrawing).</summary>
    public class RevealShows : MonoBehaviour
    {
        void FindEgg_GetMaterial2018() { OnceWishingGetMaterial(); }
        void OnceWishingGetMaterial() { transform.Find("OpenMaterial").gameObject.SetActive(true); }
        void OnceWishingGetDrawing() { transform.Find("GetDrawing").gameObject.SetActive(true); }
    }

    /// <summary>
    /// A drawing view that the code sets up (GetDrawingController.Init) the first time it finds no controller on it: a placeholder
    /// would make up a bare controller when asked, so the view holds its set-up one from the start.
    /// </summary>
    public class SetUpDrawingView : MonoBehaviour
    {
        void Awake() { gameObject.AddComponent<GetDrawingController>().Init(); }
    }

    public static class Scenes
    {
        public const string First = "Start";

        public static void Build(string name)
        {
            switch (name)
            {
                case First: BuildFirst(); break;
                case "Login": break;
                case "MySelfHome": BuildShop(true); break;
                case "FriendHome": BuildShop(false); break;
                case "Current": New("Current").AddComponent<MyChangScene>(); break;
                default: Debug.LogWarning("host: no scene named " + name); break;
            }
        }

        /// <summary>A creature's parts in slot order (MyTools.GetDrawingItemIndex): bone 0 (humanoid), bone 1 (four-footed).</summary>
        static readonly string[][] Parts = { new[] { "head", "face", "body", "hand", "foot", "tail" }, new[] { "head", "face", "body", "foot", "tail" } };

        /// <summary>A clip of that name whose end sends the function (an animation event) to the animated object.</summary>
        static void AddClip(Animation animation, string name, string function)
        {
            var clip = new AnimationClip();
            clip.AddEvent(new AnimationEvent { functionName = function });
            animation.AddClip(clip, name);
        }

        /// <summary>A drawing view (a GetDrawing): a slot a part, for each bone.</summary>
        static void DrawingSlots(Transform getDrawing)
        {
            getDrawing.Find("HumanoidDrawingContent").GetChild(Parts[0].Length - 1);
            getDrawing.Find("FourFootDrawingContent").GetChild(Parts[1].Length - 1);
        }

        /// <summary>The list scrolls its content with the project's scroll view (or the panel's own kind of it).</summary>
        static void Scrolls(Transform scroll, string content, Type kind = null)
        {
            ((MyScrollViewNew)scroll.gameObject.AddComponent(kind ?? typeof(MyScrollViewNew))).content = (RectTransform)scroll.Find(content);
        }

        /// <summary>The creature list of a panel that chooses creatures.</summary>
        const string ChooseBiologyList = "ChooseBiology/BiologyItemScrollView/Viewport/BiologyItemContent";

        /// <summary>The other lists a panel's code scrolls, a prefab's each by its content's path (its scroll view holds it under Viewport).</summary>
        static readonly Dictionary<string, string[]> ScrollLists = new Dictionary<string, string[]>
        {
            { "MaterialWarehouse2018", new[] { "MaterialWarehouse/OrdinaryMaterial/OrdinaryMaterialScroll/Viewport/OrdinaryMaterialContent",
                "MaterialWarehouse/SeniorMaterial/SeniorMaterialScroll/Viewport/RareMaterialImageContent" } }, // the rare list's text and backgrounds follow its images
            { "AchievementPrefab2018", new[] { "Achievement/AchievementItemScroll/Viewport/AchievementItemContent" } },
            { "SisterAndBrotherHome2018", new[] { "InformationPrompt/LetterInformation/LetterContentScroll/Viewport/LetterContentContent",
                "InformationPrompt/GoodsInformation/GoodsContentScroll/Viewport/GoodsContentContent" } },
            { "PI_ReplacePlayerPortraitPanel", new[] { "ReplacePlayerPortrait/PlayerPortraitScroll/Viewport/PlayerPortraitContent" } },
            { "ShopPrefab2018", new[] { "GoodsController/SaleArea/CommodityScroll/Viewport/CommodityItemContent" } },
            { "DecorateWarehouse2018", new[] { "DecorateWarehouse/DecorateWareScroll/Viewport/DecorateWareItemContent" } },
            { "DrawingUpBioInformation2018", new[] { "BioInformation/ShardInforScroll/Viewport/ShardInforContent" } },
            { "NpcStoriesPrefab2018", new[] { "NpcStories/LeftAndRightPage/Right/RightPageShow/RightPage_NpcStoriesScroll/Viewport/NpcStoriesContent" } },
            { "GameBulletin2019", new[] { "GameBulletin/PanelContent/GameBulletinEventItemPanel/EventItemScroll/Viewport/EventItemContent",
                "GameBulletin/TypeButtonItemScroll/Viewport/TypeButtonItemContent" } },
            { "GameBulletinReceiveRewardPanel_2", new[] { "RewardItemScroll/Viewport/RewardItemContent" } },
            { "BiologyWorkChooseBiology2018", new[] { ChooseBiologyList } },
            { "ChooseSellBiology2018", new[] { ChooseBiologyList } },
            { "BiologyIndentChooseBiology2018", new[] { ChooseBiologyList } },
            { "SL_TaskChooseBiologyPanel", new[] { ChooseBiologyList } },
            { "PopularityPanel", new[] { "Popularity/UnlockItemScroll_1/Viewport/UnlockItemContent_1", "Popularity/UnlockItemScroll_2/Viewport/UnlockItemContent_2" } },
            { "FriendBiologyPanel", new[] { "FriendBiology/DrawingScrollView/Viewport/DrawingContent", "FriendBiology/FightingScrollView/Viewport/FightingContent",
                "FriendBiology/LeaseScrollView/Viewport/LeaseContent" } },
            { "ChooseSellResource2018", new[] { "ChooseSellResource/ChooseSellResource/ScrollView/Viewport/MaterialItemContent" } },
            { "FriendPrefab2018", new[] { "FriendPanel/Friend/PlayerFriendScroll/Viewport/PlayerFriendItemContent" } },
            { "IndentTaskPrefab2018", new[] { "IndentTask/IndentTaskReward/MaterialIndentContent/ExpendGridScroll/Viewport/ExpendImageContent" } },
            { "BiologyManual2018", new[] { "BiologyManual/BiologyItemScrollView/Viewport/BiologyItemContent" } },
            { "ProductionBiology2018", new[] { "ProductionBiology/AllBiologyContent/OriginalStyleScroll/Viewport/OriginalBiologyContent",
                "ProductionBiology/AllBiologyContent/PlayerSelfStyleScroll/Viewport/PlayerSelfBiologyContent" } },
            { "FriendShopChooseGoodsPanel", new[] { "ChooseGoods/ScrollView/Viewport/Content" } },
            { "BiologyHome2018", new[] { "BiologyHome/BiologyItemScroll/Viewport/BiologyItemContent" } },
            { "BiologySkillInforPanel", new[] { "BiologySkillInfor/LeftItemButtonScroll/Viewport/BioSkillBtnContent" } },
            { "SystemTask2018", new[] { "SystemTask/SystemItemScroll/Viewport/SystemItemContent" } },
        };

        /// <summary>An egg or wish result's reveal clips (a reward got, a drawing): each shows its part and ends with the event that shows the buttons.</summary>
        static void AddReveal(Transform result, params string[] clips)
        {
            Animation reveal = result.gameObject.AddComponent<Animation>();
            result.gameObject.AddComponent<RevealShows>();
            foreach (string clip in clips)
            {
                AddClip(reveal, clip, clip);
                reveal.GetClip(clip).AddEvent(new AnimationEvent { functionName = "ShowButton" });
            }
        }

        /// <summary>The prefabs whose own components or tags no code adds.</summary>
        public static void Prefab(string path, GameObject prefab)
        {
            string file = System.IO.Path.GetFileName(path);
            // A shelf's collider is its first child's first child, named as the scene input reads it.
            if (file.StartsWith("materialShelf_") || file.StartsWith("bioShelf_"))
                prefab.transform.GetChild(0).GetChild(0).name = file.Split('_')[0];
            // An NPC's first child is its Spine body; the NpcTopHint the code adds comes after it.
            foreach (MyNpc npc in MyDictionary.dicMyNpcDate.Values)
                if (npc.npcPrefabID == file) { prefab.transform.GetChild(0); break; }
            // A sprite prefab (MyPoolManager's sprite list) holds a SpriteRenderer showing the sprite of its name.
            if (path.StartsWith("Sprites/"))
                prefab.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(path);
            // A shop expansion's buy button waits hidden, its level hint shown, until its unlock level (MyShopping2018Extend.Fflush).
            foreach (MyShopExtend extend in MyDictionary.dicShopExtend.Values)
                if (extend.ExtendShopPrefab == file) { prefab.transform.Find("ShopItem/BuyAgainExpendButton").gameObject.SetActive(false); break; }
            if (ScrollLists.TryGetValue(file, out string[] lists))
                foreach (string list in lists)
                    Scrolls(prefab.transform.Find(list.Remove(list.IndexOf("/Viewport/"))), list.Substring(list.IndexOf("/Viewport/") + 1));
            switch (file)
            {
                case "Login":
                    prefab.tag = "highest";
                    prefab.AddComponent<Persistent>();
                    prefab.transform.Find("LoginGame").gameObject.AddComponent<LoginGame>();
                    prefab.transform.Find("WarehouseHarvestPrefab/Other").GetChild(2); // the story line's gold, diamond and experience fly-outs start here
                    break;
                case "DetailedListPrefab2018":
                    for (int i = 0; i < 5; i++) // the tabs' "selected" marks start off
                        prefab.transform.Find("DetailedList/ChooseTypeButtons").GetChild(i).GetChild(1).gameObject.SetActive(false);
                    break;
                case "BigMapRoot": // the shop's floor tiles and walls, as the shop code labels them, and the order board
                    prefab.transform.Find("Shop/Floor").gameObject.tag = "Floor";
                    prefab.transform.Find("Shop/Wall").gameObject.tag = "WallPaper";
                    // the InputBuilding is "OtherBuilding", holding the board the order listener (MySceneInit adds it here) shows
                    GameObject other = prefab.transform.Find("OtherBuilding").gameObject;
                    other.tag = "InputBuilding";
                    GameObject board = other.transform.Find("IndentTask").gameObject;
                    board.transform.position = new Vector3(3f, -2f, 0.3f);
                    board.AddComponent<PolygonCollider2D>();
                    board.transform.Find("IndentTaskSprite").gameObject.AddComponent<SpriteRenderer>();
                    board.transform.Find("indentHint").gameObject.AddComponent<SpriteRenderer>();
                    board.transform.Find("indentHint/State").gameObject.AddComponent<SpriteRenderer>();
                    board.transform.Find("bioPoint");
                    break;
                case "GetDrawing": // a slot a part: six for a humanoid, five for a four-footed creature (MyTools.GetDrawingItemIndex)
                    DrawingSlots(prefab.transform);
                    break;
                case "Humanoid": // the body (first child) holds a part a slot, in the order of a creature's part list
                case "FourFoot":
                    Transform body = prefab.transform.GetChild(0);
                    foreach (string part in Parts[file == "Humanoid" ? 0 : 1])
                        body.Find(part);
                    break;
                case "FourFoot_100": // the tutorial creature: its show (beginnerAnim 2) ends with the event that lets the talk go on
                    var show = new RuntimeAnimatorController();
                    show.stateEvents["beginnerAnim=2"] = new[] { new AnimationEvent { functionName = "Event_2" } };
                    prefab.AddComponent<Animator>().runtimeAnimatorController = show;
                    break;
                case "GetDrawingAnimation": // each slot's light-up clip ends with the event that lights the creature
                    Animation light = prefab.AddComponent<Animation>();
                    prefab.AddComponent<GetDrawingAnimationEvent>();
                    for (int bone = 0; bone < 2; bone++)
                        for (int slot = 0; slot < Parts[bone].Length; slot++)
                            AddClip(light, MyTools.GetDrawingAnimationName(bone, slot), "Event");
                    break;
                case "WishingTreePrefab2018": // the wish result: a background first (kept shown), its reveal clips show the reward and end with the event that shows the buttons
                    Transform once = prefab.transform.Find("OnceWishing");
                    once.GetChild(0);
                    DrawingSlots(once.Find("GetDrawing")); // the drawing view
                    AddReveal(once, "OnceWishingGetMaterial", "OnceWishingGetDrawing");
                    break;
                case "SisterAndBrotherHome2018": // the letter and goods lists scroll with the home's own scroll view
                    foreach (string list in new[] { "SisterLetter", "BrotherLetter", "SisterGoods", "BrotherGoods" })
                        Scrolls(prefab.transform.Find("RightContent/" + list + "ItemScroll"), "Viewport/" + list + "Content", typeof(SisAndBroHomeScroll));
                    break;
                case "DrawingUpBioInformation2018": // the part's panel waits hidden until a part is chosen (OnClickItem shows it)
                    prefab.transform.Find("DrawingInformation").gameObject.SetActive(false);
                    break;
                case "GameBulletin2019": // the holder of spare mail rows stays hidden (GameBulletinMgr.RemoveItemTrans parks a deleted row there)
                    prefab.transform.Find("GameBulletin/Other").gameObject.SetActive(false);
                    break;
                case "RankingPrefab2018": // the category list starts closed: the current category's button opens it
                    prefab.transform.Find("ChooseRankingType").gameObject.SetActive(false);
                    break;
                case "DataManagePanel": // the debug log starts closed: the right account opens it
                    prefab.transform.Find("DebugPanel").gameObject.SetActive(false);
                    break;
                case "TargetTask2018": // the super gift and the refresh confirmation start closed: their buttons open them
                    prefab.transform.Find("TargetTask/TargetTaskGetSuperGiftPanel").gameObject.SetActive(false);
                    prefab.transform.Find("TargetTask/ConfirmRefreshPanel").gameObject.SetActive(false);
                    break;
                case "FriendPrefab2018": // the sort list starts closed: the sort button opens it
                    prefab.transform.Find("FriendPanel/SortShow").gameObject.SetActive(false);
                    break;
                case "FriendMainInterface2018": // the give-hearts panel starts closed: the give button (shown for a friend) opens it
                    prefab.transform.Find("GiveLovePanel").gameObject.SetActive(false);
                    break;
                case "FriendBiologyPanel": // the sort list starts closed: the sort button opens it
                    prefab.transform.Find("FriendBiology/SortTypeButtons").gameObject.SetActive(false);
                    break;
                case "FriendShopPrefab2018": // eight goods slots; the first four hold a picture of goods, its third field the material
                    Transform goods = prefab.transform.Find("FriendShop/FriendShopGoodsItemContent");
                    goods.GetChild(7);
                    for (int i = 0; i < 4; i++)
                        goods.GetChild(i).Find("MaterialImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("goods_material_" + (i + 1));
                    break;
                case "NpcTopHint":
                    prefab.transform.Find("talk_talk"); // its first child: the talk collider the NPC code enables
                    break;
                case "OpenTenEgg": // ten egg slots; the drawing view (a GetDrawing) a slot a part
                    prefab.transform.Find("Content/ItemContent").GetChild(9);
                    DrawingSlots(prefab.transform.Find("Content/AllDrawing/GetDrawing"));
                    prefab.transform.Find("Content/AllDrawing/GetDrawing").gameObject.AddComponent<SetUpDrawingView>();
                    break;
                case "DIYPrefab2018": // its three dropdowns open their template list
                    Transform choose = prefab.transform.Find("DesignManual/DesignManualDrawingShow/ChooseDropDown");
                    choose.Find("ChooseAttribute").gameObject.AddComponent<Diy_AttributeDropdown2018>().template = (RectTransform)choose.Find("ChooseAttribute/Template");
                    choose.Find("ChooseStyle").gameObject.AddComponent<Diy_StyleDropdown2018>().template = (RectTransform)choose.Find("ChooseStyle/Template");
                    choose.Find("ChooseRare").gameObject.AddComponent<Diy_RareDropdown2018>().template = (RectTransform)choose.Find("ChooseRare/Template");
                    Transform locations = prefab.transform.Find("DesignManual/DesignManualDrawingShow/DIYBonLocations/Viewport/DIYBonLocationsContent");
                    foreach (string part in new[] { "head", "face", "body", "hand", "foot", "tail", "wing", "hat" }) // a button a body part
                        locations.Find(part);
                    foreach (string list in new[] { "DesignManualDrawingShow/DIYBonLocations/Viewport/DIYBonLocationsContent",
                        "DesignManualDrawingShow/DrawingScroll/DrawingsViewport/DrawingContent", "DesignManualBiologyShow/ExpendGridScroll/Viewport/ExpendImageContent" })
                    { // the lists scroll their content
                        Transform content = prefab.transform.Find("DesignManual/" + list);
                        content.parent.parent.gameObject.AddComponent<MyScrollViewNew>().content = (RectTransform)content;
                    }
                    break;
                case "Drawing001": // the designed creature: an image a part
                case "Drawing002":
                    foreach (string part in Parts[file == "Drawing001" ? 0 : 1])
                        prefab.transform.Find(part);
                    break;
                case "BiologyHome2018": // the filter lists and the expansion panel start closed
                    foreach (string closed in new[] { "BiologyHome/AttributeFilterButtons", "BiologyHome/StateFilterButtons", "AddBiologyUpperLimitPanel" })
                        prefab.transform.Find(closed).gameObject.SetActive(false);
                    break;
                case "BioSkillBtnItem_1": // a category: a plain SkillButton (no item script of its own) with a normal and a selected state, a label each; its skills folded
                    GameObject skillButton = Child(prefab, "SkillButton");
                    skillButton.AddComponent<Button>();
                    foreach (string state in new[] { "Normal", "Selected" })
                        Child(Child(skillButton, state), "Text").AddComponent<Text>();
                    skillButton.transform.GetChild(1).gameObject.SetActive(false);
                    prefab.transform.Find("Bg").gameObject.SetActive(false);
                    prefab.transform.Find("OtherButtonCont").gameObject.SetActive(false);
                    break;
                case "BioSkillBtnItem_2": // a skill: a normal and a selected state, a label each
                    prefab.transform.GetChild(1).gameObject.SetActive(false);
                    break;
                case "BiologyManual2018": // a sort button an attribute (six); the sort list and the expansion panel start closed
                    prefab.transform.Find("BiologyManual/SortTypeButtons/Buttons").GetChild(5);
                    prefab.transform.Find("BiologyManual/SortTypeButtons").gameObject.SetActive(false);
                    prefab.transform.Find("AddBiologyUpperLimit").gameObject.SetActive(false);
                    break;
                case "BiologyWorkChooseBiology2018": // a sort button for the score and each attribute (seven)
                    prefab.transform.Find("ChooseBiology/SortTypeButtons/Buttons").GetChild(6);
                    break;
                case "ProductionBiology2018": // three lines of three places; a finished creature's box is touched where it stands
                    Transform lines = prefab.transform.Find("ProductionBiology/ProductionContent");
                    for (int line = 0; line < 3; line++)
                        for (int place = 0; place < 3; place++)
                        {
                            Transform slot = lines.GetChild(line).Find("Open/ProductionLocationsContent").GetChild(place);
                            slot.localPosition = new Vector3(300f * place - 300f, 200f - 200f * line, 0f);
                            slot.Find("ProductedState/HarvestBox").gameObject.AddComponent<BoxCollider2D>().size = new Vector2(100f, 100f);
                        }
                    break;
                case "PI_SetUpPushPanel": // a row a push setting (PushpanelController's six keys), each with its toggle
                    prefab.transform.Find("SetUpPush/ScrollView/Viewport/Content").GetChild(5);
                    break;
                case "GameStartLogo":
                    prefab.AddComponent<GameStartLogo>();
                    break;
                case "SystemTask2018": // four reward slots: three currencies, the fourth a drawing
                    prefab.transform.Find("SystemTask/RightTaskInformation/Reward").GetChild(3);
                    break;
                case "BiologyWorkPrefab2018": // a small area: four creature slots, six rewards (an icon and a text each)
                    Transform area = prefab.transform.Find("SmallArea/SmallArea");
                    area.Find("WorkBiologyItemContent").GetChild(3);
                    area.Find("RewardsItemImageContent").GetChild(5);
                    area.Find("AllText/RewardsItemTextContent").GetChild(5);
                    break;
                case "SignInPrefab2018": // the success view's clips show the small reward (_LS) or the creature (_LB) and hide the other
                    Animation shows = prefab.transform.Find("SignInSuccess").gameObject.AddComponent<Animation>();
                    shows.gameObject.AddComponent<SignInSuccessShows>();
                    foreach (string part in new[] { "SignInSuccess_LS", "SignInSuccess_LB" })
                        AddClip(shows, part, part);
                    break;
                case "PlayerUpgrade2019": // the drawing page and its OK stay hidden until the reward's OK and the drawing's animation show them
                    prefab.transform.Find("PlayerUpgrade_Drawing/GetDrawing/OKButton").gameObject.SetActive(false);
                    prefab.transform.Find("PlayerUpgrade_Drawing").gameObject.SetActive(false);
                    break;
                case "MaterialWarehouse2018": // the two expansion prompts wait hidden until an expand button opens them, the rare page until its tab does
                    foreach (string closed in new[] { "WarehouseExpansionPrompt", "RareWarehouseExpansionPrompt", "MaterialWarehouse/SeniorMaterial" })
                        prefab.transform.Find(closed).gameObject.SetActive(false);
                    break;
                case "BuyEggPrefab2018": // opens on the pool list; the draw view comes up (and reads its pool) when a pool is chosen; the result's drawing view (a GetDrawing) a slot a part
                    prefab.transform.Find("AllEggPool").gameObject.SetActive(false);
                    Transform egg = prefab.transform.Find("OpenEgg");
                    egg.GetChild(0); // the result's background, kept shown; its reveal clips show the reward and end with the event that shows the buttons
                    DrawingSlots(egg.Find("GetDrawing"));
                    AddReveal(egg, "FindEgg_GetMaterial2018", "OnceWishingGetDrawing");
                    break;
                case "Login_RegisterPanel":
                    foreach (string field in new[] { "Register/AccountNumber_InputField", "Register/Password_InputField" })
                    {
                        Transform t = prefab.transform.Find(field);
                        t.gameObject.AddComponent<InputField>().textComponent = t.Find("Text").GetComponent<Text>();
                    }
                    break;
                case "MainInterfacePrefabNew": // the icons the gold, diamond and experience fly to: the top bar's own, after its buttons (child 0, hidden under a panel)
                    Transform top = prefab.transform.Find("TopPlayerInformation");
                    top.tag = "TopPlayerInformation"; // AllTag.flyPoint, where tickets fly
                    top.Find("TopPlayerInformation");
                    top.Find("GoldImage").tag = "GoldImage";
                    top.Find("DiamondImage").tag = "flyDiamond";
                    top.Find("exp").tag = "flyExp";
                    break;
            }
        }

        static void BuildFirst()
        {
            GameObject cam = New("Main Camera", "MainCamera");
            cam.AddComponent<Camera>().orthographic = true;
            GameObject canvas = New("Canvas");
            canvas.AddComponent<Canvas>();
            GameObject main = Child(canvas, "MainCanvas");
            main.AddComponent<CanvasScaler>();
            Child(main, "Panel");
            Child(main, "Prompt");
            Child(Child(main, "highest"), "Background");
            Child(canvas, "TipCanvas").AddComponent<CanvasScaler>();
            Child(canvas, "BigMapCanvas");
            New("BeginnerCont", "BeginnerCont");
            canvas.AddComponent<Persistent>();
            GameObject.Find("BeginnerCont").AddComponent<Persistent>();

            New("Shapes").AddComponent<PathologicalGames.SpawnPool>();
            GameObject.Find("Shapes").AddComponent<Persistent>();
            GameObject loading = New("Loading", "Loading");
            Child(Child(loading, "Canva"), "Panel");
            loading.AddComponent<GameSwitch>();
            loading.AddComponent<AudioSource>();
            loading.AddComponent<MusicController>();
            loading.AddComponent<MyPoolManager>();
            loading.AddComponent<ShowModule>();
            loading.AddComponent<GameMain>();
            New("GameStart", "GameController").AddComponent<GameStart>();
            loading.AddComponent<LoadGame>();
        }

        static void BuildShop(bool own)
        {
            GameObject cameraPoint = New("CameraPoint", "CameraPoint");
            GameObject camera = Child(cameraPoint, "MainCamera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>().orthographic = true;
            Child(New("prompt", "prompt"), "Prompt");
            foreach (string tag in new[] { "BigmapPoint", "NpcPoint", "TaskNpcPoint", "sceneProductionBuild", "sceneShopDecoration",
                "SceneBuild", "SceneGoods", "sellMaterialShelf", "sellBioShelf" })
                New(tag, tag);
            New("WallDecoration", "WallDecoration");
            New("Ornament", "Ornament");
            New("Tree");
            Child(Child(GameObject.FindWithTag("SceneBuild"), "Npc_Game"), "Spine");
            if (own) Child(GameObject.FindWithTag("SceneBuild"), "youxiang").transform.position = new Vector3(-6f, 3f, 0.3f); // the mailbox
            Child(GameObject.FindWithTag("SceneBuild"), "FriendShop").transform.position = new Vector3(-3f, 3f, 0.3f); // the friend shop stall
            GameObject scene = New(own ? "MySelfHome" : "FriendHome");
            scene.AddComponent<Animator>();
            scene.AddComponent<SceneAnimationController>();
            if (own) scene.AddComponent<MySelfHomeInit>();
            else scene.AddComponent<MyFriendInit>();
        }

        static GameObject New(string name, string tag = null)
        {
            GameObject go = new GameObject(name);
            if (tag != null) go.tag = tag;
            return go;
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }
    }
}
