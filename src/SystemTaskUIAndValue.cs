/*
 * Binds a task window's UI hierarchy to typed fields by fixed child paths. It wraps the repeated
 * row widgets (material targets, rewards, NPC list entries) in small holder classes. It keeps a
 * lazily created shared store of task records, finished IDs and clamped counters, and it turns a
 * task's event type and ID into a camera move or an opened screen. SystemTaskUI builds one target
 * holder per child of TaskTarget_Material and one reward holder per child of Reward, keyed by
 * child index, then fills its fixed labels from the language table. Task_EventType names
 * event-type numbers, and Task_EventTypeSkip.Skip switches on the same literal values, reached
 * through a static instance that is set in Awake.
 */
using UnityEngine; 
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

//系统任务UI所在
public class SystemTaskUI
{
	public Transform systemTask2018;
	public Transform systemTask;
	public Animation systemTaskAnim;
	public Button closeButton_Big;
	public Button closeButton_Small;
	public GameObject upJiantou;
	public GameObject downJiantou;
	public GameObject rightTaskInformation;
	public Transform _rightTrans;
	public Text taskName;
	public Text taskDescription;
	public Text taskTarget_Text;
	public GameObject taskTarget_TextGo;
	public GameObject taskTarget_MaterialGo;
	//物品目标
	public Dictionary<int, SystemTaskMaterialTargetUI> dicSystemTaskMaterialTargetUI;
	//奖励
	public Dictionary<int, SystemTaskRewardUI> dicSystemTaskRewardUI;
	public Image npcPortrait;
	public GameObject commitButtonGo;
	public GameObject skipButtonGo;
	public Button commitButton;
	public Button skipButton;
	public Text[] commitButtonText;
	
	public GameObject systemItemScrollGo;
	public MyScrollViewNew systemItemScroll; //系统任务
	public Transform systemItemContent;
	public RectTransform systemItemContentRect;
	public ContentSizeFitter sIContentSizeFitter;
	
	public GameObject backgroundMask;
	public Transform Other;
	public GameObject SystemTaskGetRewardPanel;
	public Text SysT_Task;

	/// <summary>
	/// 构造函数
	/// </summary>
	/// <param name="_trans">传入系统任务界面</param>
	public SystemTaskUI (Transform _trans)
	{
		systemTask2018 = _trans;
		systemTask = systemTask2018.Find("SystemTask");
		systemTaskAnim = systemTask.GetComponent<Animation>();
		closeButton_Big = systemTask2018.Find("GrayBackground").GetComponent<Button>();
		closeButton_Small = systemTask.Find("CloseButton").GetComponent<Button>();
		upJiantou = systemTask.Find("Background/UpJiantou").gameObject;
		downJiantou = systemTask.Find("Background/DownJiantou").gameObject;
		rightTaskInformation = systemTask.Find("RightTaskInformation").gameObject;
		_rightTrans = rightTaskInformation.transform;
		taskName = _rightTrans.Find("TaskName").GetComponent<Text>();
		taskDescription = _rightTrans.Find("TaskDescription").GetComponent<Text>();
		taskTarget_Text = _rightTrans.Find("TaskTarget_Text").GetComponent<Text>();
		taskTarget_TextGo = taskTarget_Text.gameObject;
		taskTarget_MaterialGo = _rightTrans.Find("TaskTarget_Material").gameObject;
		dicSystemTaskMaterialTargetUI = new Dictionary<int, SystemTaskMaterialTargetUI>();
		Transform tempTaskMaterialTargetTrans = taskTarget_MaterialGo.transform;
		// Keys are child indices 0 to childCount-1 in hierarchy order, so callers address slots by
		// position; a container with no children gives an empty dictionary rather than an error.
		for (int i=0; i<tempTaskMaterialTargetTrans.childCount; i++)
		{
			dicSystemTaskMaterialTargetUI.Add (i, new SystemTaskMaterialTargetUI(tempTaskMaterialTargetTrans.GetChild(i)));
		}
		dicSystemTaskRewardUI = new Dictionary<int, SystemTaskRewardUI>();
		Transform tempTaskRewardTrans = _rightTrans.Find("Reward");
		// Same index-keyed scheme as the material targets; the number of reward slots is however
		// many children the Reward node has.
		for (int i=0; i<tempTaskRewardTrans.childCount; i++)
		{
			dicSystemTaskRewardUI.Add (i, new SystemTaskRewardUI(tempTaskRewardTrans.GetChild(i)));
		}
		npcPortrait = _rightTrans.Find("NpcPortrait").GetComponent<Image>();
		commitButtonGo = _rightTrans.Find("CommitButton").gameObject;
		skipButtonGo = _rightTrans.Find("SkipButton").gameObject;
		commitButton = _rightTrans.Find("CommitButton").GetComponent<Button>();
		skipButton = _rightTrans.Find("SkipButton").GetComponent<Button>();
		// The commit button must have at least three children, each holding a Button_Text_Commit01
		// label; with fewer, GetChild fails during construction.
		commitButtonText = new Text[3];
		for(int i=0; i<3; i++){
			commitButtonText[i] = commitButton.transform.GetChild(i).Find("Button_Text_Commit01").GetComponent<Text>();
		}
		

		systemItemScrollGo = systemTask.Find("SystemItemScroll").gameObject;
		systemItemScroll = systemItemScrollGo.GetComponent<MyScrollViewNew>();
		systemItemContent = systemItemScrollGo.transform.Find("Viewport/SystemItemContent");
		systemItemContentRect = systemItemContent.GetComponent<RectTransform>();
		sIContentSizeFitter = systemItemContent.GetComponent<ContentSizeFitter>();

		backgroundMask = systemTask.Find("BackgroundMask").gameObject;
		Other = systemTask.Find("Other");

		SysT_Task = systemTask.Find("SysT_Task").GetComponent<Text>();

		// Runs last because it reads _rightTrans, backgroundMask and skipButtonGo, which are only
		// assigned above; calling it earlier would dereference null fields.
		LanguageInit();
	}

	/// <summary>
	/// Each label's text is looked up by its key, then picked by MyData.LanguageID. This runs only
	/// from the constructor, so a later change of LanguageID does not relabel these texts.
	/// </summary>
	private void LanguageInit(){
		_rightTrans.Find("TaskDescription_Title").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TaskDescription_Title"][MyData.LanguageID];
		_rightTrans.Find("TaskTarget_Title").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TaskTarget_Title"][MyData.LanguageID];
		_rightTrans.Find("Task_Reward").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Task_Reward"][MyData.LanguageID];
		_rightTrans.Find("SysT_SystemTaskHint_1").GetComponent<Text>().text = MyDictionary.dicLanguageTable["SysT_SystemTaskHint_1"][MyData.LanguageID];
		backgroundMask.transform.Find("MaskMask/NoneTaskTitle").GetComponent<Text>().text = MyDictionary.dicLanguageTable["NoneTaskTitle"][MyData.LanguageID];
		backgroundMask.transform.Find("MaskMask/NoneTaskContent").GetComponent<Text>().text = MyDictionary.dicLanguageTable["NoneTaskContent"][MyData.LanguageID];
		// The skip button is expected to have two children, each with a TarT_GoTo label; both get
		// the same text.
		for(int i=0; i<2; i++){
			skipButtonGo.transform.GetChild(i).Find("TarT_GoTo").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_GoTo"][MyData.LanguageID];
		}
	}
}

//系统测任务任务目标
public class SystemTaskMaterialTargetUI
{
	public Transform itemTrans;
	public Image materialImage;
	public Button materialButton; 
	public GameObject yesImageGo;
	public GameObject numberGo;
	public Text number;
	
	/// <summary>
	/// MaterialImage must carry both an Image and a Button, and Number both a GameObject and a
	/// Text, since each is fetched twice from the same child.
	/// </summary>
	public SystemTaskMaterialTargetUI(Transform _itemTrans)
	{
		itemTrans = _itemTrans;
		materialImage = itemTrans.Find("MaterialImage").GetComponent<Image>();
		materialButton = itemTrans.Find("MaterialImage").GetComponent<Button>();
		yesImageGo = itemTrans.Find("YesImage").gameObject;
		numberGo = itemTrans.Find("Number").gameObject;
		number = itemTrans.Find("Number").GetComponent<Text>();
	}
}

//系统任务任务奖励
public class SystemTaskRewardUI
{
	public Transform itemTrans;
	public GameObject itemGo;
	public Image rewardImage;
	public Text rewardNumber;
	public Button rewardButton;
	
	/// <summary>
	/// As with material targets, the Image child supplies both the picture and the click handler;
	/// itemGo is kept so the whole slot can be shown or hidden.
	/// </summary>
	public SystemTaskRewardUI(Transform _itemTrans)
	{
		itemTrans = _itemTrans;
		itemGo = itemTrans.gameObject;
		rewardImage = itemTrans.Find("Image").GetComponent<Image>();
		rewardNumber = itemTrans.Find("Number").GetComponent<Text>();
		rewardButton =itemTrans.Find ("Image").GetComponent<Button>();
	}
}

//系统任务左侧NPC条目UI
public class SystemTaskNpcItemUI
{
	public Transform systemTaskNpcItem;
	public Button systemTaskNpcItemButton;
	public GameObject unselectedBackground;
	public GameObject selectedBackground;
	public Text itemText_1;
	public Text itemText_2;
	//正确提示
	public GameObject okImage;
	public Image npcPortrait;

	/// <summary>
	/// The root must carry the Button. Each background has its own ItemText, so both are kept, and
	/// a caller that switches between the selected and unselected states must set both texts.
	/// </summary>
	public SystemTaskNpcItemUI(Transform trans)
	{
		systemTaskNpcItem = trans;
		systemTaskNpcItemButton = systemTaskNpcItem.GetComponent<Button>();
		unselectedBackground = systemTaskNpcItem.Find("unselectedBackground").gameObject;
		selectedBackground = systemTaskNpcItem.Find("selectedBackground").gameObject;
		itemText_1 = systemTaskNpcItem.Find("unselectedBackground/ItemText").GetComponent<Text>();
		itemText_2 = systemTaskNpcItem.Find("selectedBackground/ItemText").GetComponent<Text>();
		okImage = systemTaskNpcItem.Find("OkImage").gameObject;
		npcPortrait = systemTaskNpcItem.Find("NpcPortrait").GetComponent<Image>();
	}
}

//system任务系统任务
public class SystemTask_Value{
	
	/// <summary>
	/// Created on the first GetInstance call; every later call returns the same object, so its
	/// dictionaries, list and counters are shared by all callers.
	/// </summary>
	private static SystemTask_Value instance;
	
	public static SystemTask_Value GetInstance(){
		if(instance == null){
			instance = new SystemTask_Value();
		}
		return instance;
	}
	
	public Dictionary<int, SystemTaskDB> dicSystemTaskDB = new Dictionary<int, SystemTaskDB>();
	
	//所有任务的eventType和任务ID
	public Dictionary<int, Dictionary<int, SystemTaskDB>> dicSystemTaskEvent = new Dictionary<int, Dictionary<int, SystemTaskDB>>();

	//已完成任务的ID
	public List<int> listFinishSystemTaskID = new List<int>();

	/// <summary>
	/// Backing fields for the clamped properties below; writing through the properties keeps them
	/// from going negative.
	/// </summary>
	private int currentSysTFinishNumber;
	private int sysTaskNumber;
	
	public int CurrentSysTFinishNumber{
		get{
			return currentSysTFinishNumber;
		}
		// Negative values clamp to zero: setting -3 stores 0, while setting 5 stores 5. There is
		// no upper bound.
		set{
			currentSysTFinishNumber = value;
			if (currentSysTFinishNumber < 0)
			{
				currentSysTFinishNumber = 0;
			}
		}
	}
	
	public int SysTaskNumber{
		get{
			return sysTaskNumber;
		}
		// Same clamp as CurrentSysTFinishNumber: any negative assignment becomes 0.
		set{
			sysTaskNumber = value;
			if (sysTaskNumber < 0)
			{
				sysTaskNumber = 0;
			}
		}
	}
}
/// <summary>
/// Named event-type numbers; Skip below matches on the same literal values, so changing a number
/// here does not change the routing there.
/// </summary>
public class Task_EventType{
	public const int HarvestMaterail = 1;
	public const int HarvestCurrency = 2;
	public const int Talk = 3;
	public const int SellMaterail = 4;
	public const int Design = 5;
	public const int MakeBiology = 6;
	public const int SellBiology = 7;
	public const int ShoppingBuiling = 8;//装饰
	public const int BuildingProduction = 9;//制造
	public const int ShoppingMaterialShelf = 10;
	public const int Gashapon = 11;
	public const int UpStar = 12;
	public const int IndentMaterial = 13;
	public const int IndentBiology = 14;
	public const int UpgradeBuilding = 15;
	public const int Work = 16;
	public const int Refill = 17;
	public const int Popularity = 18;
	public const int Skill = 19;
	public const int ShoppingBiologyShelf = 20;
	public const int Achievement = 21;
	public const int CommitMaterail = 22;
	public const int CommitBiology = 23;
	public const int CommitCurrency = 24;
	public const int Pick = 25;
	public const int ShopExtend = 26;
	
	public const int ShoppingMaterialShelf_One = 27;
	public const int ShoppingBiologyShelf_One = 28;
}

public class Task_EventTypeSkip:MonoBehaviour{
	public static Task_EventTypeSkip instance;
	/// <summary>
	/// The last instance to wake overwrites the static reference; before any Awake runs, instance
	/// is null and callers of Skip through it would fail.
	/// </summary>
	void Awake(){
		instance = this;
	}
	
	/// <summary>
	/// eventType picks the destination, and for some types eventID refines it into a camera
	/// position or shelf. Unlisted combinations fall to default branches that either move to a
	/// fallback point or do nothing.
	/// </summary>
	public void Skip(int eventType, int eventID){
		switch (eventType){
		case 1://采集材料
		case 22://提交材料作物
			switch(eventID){
			case 1://水晶
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(-1f, 2.8f, 0));
				break;
			case 2://豆刀
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(3.5f, 5.0f, 0));
				break;
			case 3://幼虫草
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(2f, 1.3f, 0));
				break;
			case 4://吸水棉
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(6.6f, 3.5f, 0));
				break;
			case 5://蔓萝菇
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(5.0f, -0.3f, 0));
				break;
			case 6://荧花果
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(9.6f, 2f, 0));
				break;
			case 7://香叶
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(8.1f, -1.8f, 0));
				break;
			case 8://海蓝晶
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(12.6f, 0.4f, 0));
				break;
			// Unlisted IDs split here: 10 or more open the work screen, while anything lower (for
			// example 9, 0 or negative) moves the camera to the fallback point.
			default:
				if(eventID >= 10){//直接前往打工
					MainInterfaceNew.Instance.GoWork();
				}else{
					MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(5f, 1.6f, 0));
				}
				break;
			}
			break;
		case 9://制造材料
		case 15://升级建筑
			// Only IDs 1, 4, 7, 10, 13, 16, 19 and 22 have their own positions; every other ID
			// uses the fallback point in default.
			switch(eventID){
			case 1://喷雾器
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(-1f, 2.8f, 0));
				break;
			case 4://圈圈器
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(3.5f, 5.0f, 0));
				break;
			case 7://浴池
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(2f, 1.3f, 0));
				break;
			case 10://火烤炉
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(6.6f, 3.5f, 0));
				break;
			case 13://绞干器
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(5.0f, -0.3f, 0));
				break;
			case 16://酿造醋
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(9.6f, 2f, 0));
				break;
			case 19://布匹贩售台
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(8.1f, -1.8f, 0));
				break;
			case 22://超级布贩售台
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(12.6f, 0.4f, 0));
				break;
			default:
				MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(5f, 1.6f, 0));
				break;
			}
			break;
		case 2://出售材料
		case 24://缴金币
			MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(-17f, -0.5f, 0));
			break;
		case 3://说话
		case 25://拾取拉撒路的付现
			MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(-16.5f, -2f, 0));
			break;
		case 4://购买材料
		case 7://购买生物
		case 17://续货
			int row = 0; //行数，从0开始
			int column = 0; //列数，从0 开始
			// Picks a middle cell of the shop grid. For shopItemRow 5 and shopItemColumn 4: row
			// 5/2 = 2, the column count is even so column = 4/2-1 = 1, and targetIndex = 2*4+1+1 =
			// 10. For a column count of 5: column = 2, giving 2*5+2+1 = 13.
			row = MyData.shopItemRow / 2;
			if(MyData.shopItemColumn%2==0){
				column = MyData.shopItemColumn/2-1;
			}else{
				column = MyData.shopItemColumn/2;
			}
			// The +1 makes the index 1-based; dicOrnamentPoint must contain this key or the lookup
			// below throws.
			int targetIndex = row * MyData.shopItemColumn + column +1;
			MyCameraCollerNew.Instance.NeedMoveCamera(MyData.dicOrnamentPoint[targetIndex].MyVector3());
			break;
		case 5://改良生物
			MainInterfaceNew.Instance.GoDIY();
			break;
		case 6://生物生成
		case 19://技能
		case 23://提交生物
			MySceneInputController.Instance.OpenProductionBiology();
			// The camera is placed only after the coroutine lets two frames pass, and by assigning
			// its transform directly rather than through NeedMoveCamera.
			StartCoroutine(IeMakeBiologyMoveCamera(new Vector3(-2.6f, 6.5f, 0)));
			break;
		case 8://装饰建筑
			MyShoppingActivity2018.instance.ShowUI();
			MyShoppingActivity2018.instance.Build();
			break;
		case 10://材料货架
			// Both -1 and 1 open Shelf_0; IDs 2 to 4 map to Shelf_1 to Shelf_3, and any other ID
			// opens nothing, not even the shop UI.
			switch (eventID){
			case -1:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_0();
				break;
			case 1:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_0();
				break;
			case 2:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_1();
				break;
			case 3:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_2();
				break;
			case 4:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_3();
				break;
			default:
				break;
			}
			break;
		case 11://抽卡
			MainInterfaceNew.Instance.GoBuyEgg();
			break;
		case 12://升星
			MainInterfaceNew.Instance.GoDrawingUpgrade();
			break;
		case 13://完成材料订单
			MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(-16.5f, -3.5f, 0));
			// openType is a static field set before GoIndent2018 is called; the material (1) and
			// biology (2) order cases differ only in this value.
			MyIndentTaskMgr2018.openType = 1;
			MySceneInputController.Instance.GoIndent2018();
			break;
		case 14://完成生物订单
			MyCameraCollerNew.Instance.NeedMoveCamera(new Vector3(-16.5f, -3.5f, 0));
			MyIndentTaskMgr2018.openType = 2;
			MySceneInputController.Instance.GoIndent2018();
			break;
		case 16://工作
			MainInterfaceNew.Instance.GoWork();
			break;
		case 18://陈设品
			MyShoppingActivity2018.instance.ShowUI();
			MyShoppingActivity2018.instance.Ornament();
			break;
		case 20://生物货架
		case 28://生物货架(一个具体的生物)
			MyShoppingActivity2018.instance.ShowUI();
			MyShoppingActivity2018.instance.Shelf_4();
			break;
		case 21://成就
			MainInterfaceNew.Instance.GoAchievement();
			break;
		case 26://购物场地扩建
			MyShoppingActivity2018.instance.ShowUI();
			MyShoppingActivity2018.instance.ShopExtend();
			break;
		case 27:
			// Integer division truncates toward zero, so the thousands part chooses the shelf:
			// 2005 gives 2 and Shelf_1, -1500 gives -1 and Shelf_0, and 999 or -500 give 0 and
			// open nothing.
			int targeType = (int)(eventID / 1000);
			switch (targeType) {
			case -1:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_0();
				break;
			case 1:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_0();
				break;
			case 2:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_1();
				break;
			case 3:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_2();
				break;
			case 4:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_3();
				break;
			default:
				break;
			}
			break;
		// Unlisted types, such as 0 or anything above 28, do nothing at all.
		default:
			break;
		}
	}
	/// <summary>
	/// Each yield return null waits one frame, so the position is assigned after two frames; the
	/// loop count sets that delay.
	/// </summary>
	IEnumerator IeMakeBiologyMoveCamera(Vector3 targetPos){
		int i = 0;
		while (i < 2) {
			i ++;
			yield return null;
		}
		MyCameraCollerNew.Instance.transform.position = targetPos;
	}
}

//系统任务领取礼物的界面
public class TTGetSuperGiftAnimCont:MonoBehaviour{

	public void Hide(){
		// Deactivates the parent rather than this object, which hides the whole parent subtree,
		// this component included.
		transform.parent.gameObject.SetActive(false);
	}
}
