/*
 * Drives a Unity panel for upgrading the star level of the drawings that make up one creature, and
 * builds itself from the static myUpStartActivityItem. Awake runs Init, which first caches child
 * references and then calls InitDate. InitDate creates one pooled list item per distinct drawing
 * ID in the creature's '|'-separated parts string. Clicking an item stores its index in indexSel,
 * and InitRightShow fills the detail pane from drawingIDList and _drawingIDList at that index.
 * OnClickUpStar spends gold, writes the next ID (current ID + 1) to the database, refreshes that
 * item and shows the success view. Update runs a touch tracker that cancels a pending press when a
 * second finger lands or the finger drags 50 or more units.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class MyUpstartInformayionActivity2018 : BaseUI,UIMgr.ILoadUIListener
{
	/// <summary>
	/// Set in Awake to the most recently created panel, so other code can reach the live instance.
	/// </summary>
	public static MyUpstartInformayionActivity2018 Instance;
	/// <summary>
	/// Must be assigned before the panel is instantiated, because Awake calls Init and then
	/// InitDate, which reads this item's rarity and creature data at once.
	/// </summary>
	public static MyUpStartActivityItem myUpStartActivityItem;
	/// <summary>
	/// 升级消耗的金币数
	/// </summary>
	int costGold;
	/// <summary>
	/// 判断是否可以升级
	/// </summary>
	bool isCanPromote;

	/// <summary>
	/// Sibling index of the selected list item, or -1 when nothing is selected. OnClickItem
	/// compares against it to ignore a second click on the same item, and every list lookup uses it
	/// as the index.
	/// </summary>
	public int indexSel = -1;
	/// <summary>
	/// 判断是否碎片齐全，可以提升品质
	/// </summary>
	public bool isImprove = true;
	public bool sharedAward;

	/// <summary>
	/// Production value as a percentage (raw value times 100), computed by GetAttribute and passed
	/// to the info prompt shown while a bone button is held.
	/// </summary>
	float productTimeNumber;
	/// <summary>
	/// Collect-interval value as a percentage, computed in GetAttribute next to productTimeNumber
	/// and used only by the prompt.
	/// </summary>
	float collectIntervalNumber;
	#region  默认显示画纸属性属性

	/// <summary>
	/// 属性显示信息
	/// </summary>
	int[] attributeNum = new int[6];
	/// <summary>
	/// 属性label
	/// </summary>
	Text[] txt_Attributes_name = new Text[6];
	/// <summary>
	/// 默认属性值label
	/// </summary>
	Text[] txt_Attributes_value_show = new Text[6];
	/// <summary>
	/// 右侧属性值label
	/// </summary>
	Text[] txt_Attributes_value_show_Right = new Text[6];
	#endregion
	/// <summary>
	/// 完成画纸属性右边一侧
	/// </summary>
	GameObject obj_UpgradeSuccess;
	/// <summary>
	/// 箭头图片
	/// </summary>
	GameObject obj_Jiantou;

	GameObject obj_RightPart;
	GameObject obj_Light;
	GameObject obj_Gold;
	//按钮组
	Button btn_CloseButton;
	Button btn_UpgradeStarButton;
	Button btn_ImproveQualityButton;
	Button btn_OkButton;
	/// <summary>
	/// One entry per list item, sized to drawingIDList.Count in InitDate, in the same order as
	/// drawingIDList.
	/// </summary>
	Button[] btn_item;
	Button CloseButtonBg; 
	Button currentButton;
	Button btn_Gold;
	Button shareButton;

	Button btn_Bone1;
	Button btn_Bone2;

	MyScrollViewNew myScrollViewNew;

	//文本组
	//生物信息
	Text txt_BiologyName;
	Text txt_BiologyInformation;
	Text txt_RareLevel;
	Text txt_WorkAttributeName_WorkingTime;
	Text txt_WorkAttributeName_CollectInterval;
	Text txt_ProductTimeNumber;
	Text txt_CollectIntervalNumber;
	//品质标签
	Text txt_ImproveQualityText_Sel;
	Text txt_ImproveQualityText_UnSel;
	Text txt_ImproveQualityText_Not;
	//画纸能力提升
	Text txt_UpStar_unSel;
	Text txt_UpStar_Sel;
	Text txt_GoldNumber_unSel;
	Text txt_GoldNumber_Sel;
	Text txt_CompleteRaward;
	Text txt_DiamondNumber;
	Text txt_HintText;
	//金币文本
	Text txt_GoldNum;

	//ContentTransform
	public Transform trans_ShardInforContent;
	Transform trans_StarRight;
	Transform trans_StarLeft;
	Transform trans_BioPoint_Bone1;
	Transform trans_BioPoint_Bone2;
	//生物图片
	Image img_NeedBioBg;
	Image img_PartLeft;
	Image img_PartRight;

	Image img_NeedChangeBg1;

	/// <summary>
	/// Animation on the DrawingInformation pane. OnClickItem activates its GameObject, so the
	/// detail pane stays hidden until an item is picked.
	/// </summary>
	Animation OpenItemAnimation;
	GameObject currentDownGo;
	/// <summary>
	/// ID of the selected drawing, reloaded from drawingIDList[indexSel] in UpCommot. After an
	/// upgrade it still holds the old ID until the OK button calls InitRightShow(false) again.
	/// </summary>
	int drawingID;
	/// <summary>
	/// Star level of drawingID as returned by MyTools.DrawingStarLevel. It is compared with
	/// StarEnum.Star5 to detect the maximum level.
	/// </summary>
	int starNum;
	/// <summary>
	/// Chips needed for the next upgrade of drawingID. InitRightShow compares it with haveChipNum
	/// to choose the "not enough chips" view.
	/// </summary>
	int needChipNum;
	int haveChipNum;
	/// <summary>
	/// Distinct drawing IDs of the creature's parts, in the order they first appear. OnClickUpStar
	/// increments an entry by one on upgrade, so the entry always holds the current level's ID.
	/// </summary>
	private List<int> drawingIDList = new List<int>();
	/// <summary>
	/// Part name for each entry of drawingIDList at the same index. It is used to build sprite
	/// names and to update the drawing row in the database.
	/// </summary>
	private List<string> _drawingIDList = new List<string>();
	bool isCanExecuteClickEvent;

	/// <summary>
	/// Accumulated horizontal finger travel since the current press, in touch-delta units.
	/// MyFingerController resets it once the threshold is hit or when no finger is down.
	/// </summary>
	float scrollView_X_MoveDiatance;
	float scrollView_Y_MoveDiatance;

	int lastChooseItemIndex = -1;
	int currentChooseItemIndex = -1;
	float lastScrollViewDataX = -10f;


	/// <summary>
	/// Instance is set before Init, so the reference exists while the view is being built.
	/// </summary>
	private void Awake()
	{
		Instance = this;
		Init();
	}
	/// <summary>
	/// Stops the world camera from moving while the panel is active. OnDisable turns movement back
	/// on.
	/// </summary>
	private void OnEnable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}
	private void OnDisable()
	{
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}
	/// <summary>
	/// Polls touches every frame, so a press can be cancelled even when the UI gets no exit event.
	/// </summary>
	private void Update()
	{
		MyFingerController();
	}
	/// <summary>
	/// 对于画纸升级界面，解决切换按钮过快导致的不触发按钮事件，界面不消失
	/// </summary>
	public void MyFingerController()
	{
		// With two or more fingers, any pending press is released visually and its state cleared,
		// so the down animation never sticks.
		if (Input.touchCount > 1)
		{   //多个手指
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;
			}
		}
		else if(Input.touchCount==1)
		{
			if (isCanPlayUpAnim)
			{
				// Adds this frame's finger delta. For example, x deltas of 20, 20 and 15 total 55,
				// which passes 50 and cancels the press on the third frame.
				scrollView_X_MoveDiatance = scrollView_X_MoveDiatance + Input.touches[0].deltaPosition.x;
				scrollView_Y_MoveDiatance = scrollView_Y_MoveDiatance + Input.touches[0].deltaPosition.y;
				if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50)
				{
					isCanExecuteClickEvent = false;
					isCanPlayUpAnim = false;
					ButtonUpAnim(currentDownGo);
					scrollView_X_MoveDiatance = 0;
					scrollView_Y_MoveDiatance = 0;
				}
			}
		}else {
			// With no finger down the totals go back to zero, so the next press starts measuring
			// from zero.
			scrollView_X_MoveDiatance = 0;
			scrollView_Y_MoveDiatance = 0;
		}
	}
	#region 按钮控制
	/// <summary>
	/// 按下按钮
	/// </summary>
	/// <param name="go"></param>
	void ButtonDownEvent(GameObject go)
	{
		// Presses that start while several fingers are down are ignored, which keeps currentDownGo
		// pointing at the single-finger target.
		if (Input.touchCount <= 1)
		{
			currentDownGo = go;
			// Objects named GrayBackground get no click sound, but they still get the down
			// animation and the press state.
			if (!go.name.Equals("GrayBackground"))
			{
				MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_ClickButton);
			}
			ButtonDownAnim(go);
			// Marks a press as pending. ButtonUpEvent, ButtonExitEvent and MyFingerController each
			// check isCanPlayUpAnim so the up animation plays once per press.
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	}
	/// <summary>
	/// True while a pressed button still needs its release animation. It is set in ButtonDownEvent
	/// and cleared by whichever release path runs first.
	/// </summary>
	bool isCanPlayUpAnim = true;
	/// <summary>
	/// 松开按钮
	/// </summary>
	/// <param name="go"></param>
	void ButtonUpEvent(GameObject go)
	{
		// Releases currentDownGo rather than the object under the finger, so the button that was
		// pressed is the one restored even when the finger lifts elsewhere.
		if (isCanPlayUpAnim)
		{

			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;

		}
	}
	/// <summary>
	/// 退出按钮
	/// </summary>
	/// <param name="go"></param>
	void ButtonExitEvent(GameObject go)
	{
		// Leaving the button also cancels the press, so a drag off the button both restores it and
		// clears the click flag.
		if (isCanPlayUpAnim)
		{
			ButtonUpAnim(currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}
	}
	/// <summary>
	/// 添加通用按压和退出按钮回调
	/// </summary>
	/// <param name="button"></param>
	void AddDownUpAndExitEvent(Button button)
	{
		// Each listener is replaced rather than added, so calling this twice on one button leaves
		// a single set of handlers.
		EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
	}

	/// <summary>
	/// 设置按钮按下效果
	/// </summary>
	/// <param name="go"></param>
	void ButtonDownAnim(GameObject go)
	{
		// The close and gold buttons get no press animation. bone1 and bone2 open the attribute
		// prompt while held instead of animating.
		if (go.name.Equals("CloseButton") || go.name.Equals("GoldButton") || go.name.Equals("GoldButton_1"))
		{
			return;
		}
		else if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			go.transform.GetChild(0).gameObject.SetActive(false);
			go.transform.GetChild(1).gameObject.SetActive(true);
		}
		else if (go.name.Equals("bone1") || go.name.Equals("bone2"))
		{
			BioInforPromptShow();
		}
		else
		{
			Animation anim = go.transform.GetComponent<Animation>();
			if (anim != null)
			{
				anim.Play("ButtonOnclickDown");
			}
		}
	}
	/// <summary>
	/// 提示窗口展示
	/// </summary>
	void BioInforPromptShow()
	{
		// Shows the creature's six attributes and its two production percentages next to the
		// creature background. Both values come from the last GetAttribute call.
		BiologyInformationPrompt2018.instance.HintInformationShow(
			img_NeedBioBg.transform, attributeNum, productTimeNumber, collectIntervalNumber,160);
	}
	/// <summary>
	/// 设置按钮弹起效果
	/// </summary>
	/// <param name="go"></param>
	void ButtonUpAnim(GameObject go)
	{

		// Null when no press has happened yet, since currentDownGo is only set in ButtonDownEvent.
		if (go == null)
		{
			return;
		}
		if (go.name.Equals("CloseButton") || go.name.Equals("GoldButton") || go.name.Equals("GoldButton_1"))
		{
			return;
		}
		else if (go.name.Equals("特殊情况") || go.name.Equals("特殊情况"))
		{
			go.transform.GetChild(0).gameObject.SetActive(true);
			go.transform.GetChild(1).gameObject.SetActive(false);
		}
		else if (go.name.Equals("bone1") || go.name.Equals("bone2"))
		{
			BioInforPromptHint();
		}
		else
		{
			Animation anim = go.transform.GetComponent<Animation>();
			if (anim != null)
			{
				anim.Play("ButtonOnclickUp");
			}
		}
	}
	/// <summary>
	/// 点击松开提示窗口回弹
	/// </summary>
	void BioInforPromptHint()
	{
		// Paired with BioInforPromptShow: the prompt stays visible only while a bone button is
		// held.
		BiologyInformationPrompt2018.instance.HintInformationHide();
	}
	#endregion
	/// <summary>
	/// Empty callback of UIMgr.ILoadUIListener. This panel registers itself as the listener when it
	/// opens the quality panel.
	/// </summary>
	public void Failure()
	{
	}
	public void FiniSh(BaseUI ui)
	{
	}
	/// <summary>
	/// The Find methods must run before InitDate, which writes to the cached Text, Button and Image
	/// references.
	/// </summary>
	void Init()
	{
		FindText();
		FindButton();
		FindGameObject();
		FindTransform();
		FindImage();
		FindAnimation();
		InitDate();
	}
	/// <summary>
	/// Finds fixed paths under this panel's transform. Any renamed child makes GetComponent run on
	/// a null Transform here.
	/// </summary>
	void FindText()
	{
		//生物信息
		txt_BiologyName = transform.Find("BioInformation/AllText/BiologyName").GetComponent<Text>();
		txt_BiologyInformation = transform.Find("BioInformation/AllText/BiologyInformation").GetComponent<Text>();
		txt_RareLevel = transform.Find("BioInformation/AllText/RareLevel").GetComponent<Text>();
		txt_WorkAttributeName_WorkingTime = transform.Find("DrawingInformation/ProductValue/WorkAttributeName_WorkingTime").GetComponent<Text>();
		txt_WorkAttributeName_CollectInterval = transform.Find("DrawingInformation/ProductValue/WorkAttributeName_CollectInterval").GetComponent<Text>();
		txt_ProductTimeNumber = transform.Find("DrawingInformation/ProductValue/ProductTimeNumber").GetComponent<Text>();
		txt_CollectIntervalNumber = transform.Find("DrawingInformation/ProductValue/CollectIntervalNumber").GetComponent<Text>();
		//品质提升能力
		txt_ImproveQualityText_Sel = transform.Find("BioInformation/ImproveQualityButton/unselectedImage/ImproveQualityText").GetComponent<Text>();
		txt_ImproveQualityText_UnSel = transform.Find("BioInformation/ImproveQualityButton/selectedImage/ImproveQualityText").GetComponent<Text>();
		txt_ImproveQualityText_Not = transform.Find("BioInformation/ImproveQualityButton/notImage/ImproveQualityText").GetComponent<Text>();
		txt_UpStar_unSel = transform.Find("DrawingInformation/UpgradeStarButton/unselectedImage/GoldNumber/UpStar").GetComponent<Text>();
		txt_UpStar_Sel = transform.Find("DrawingInformation/UpgradeStarButton/selectedImage/GoldNumber/UpStar").GetComponent<Text>();
		txt_GoldNumber_Sel = transform.Find("DrawingInformation/UpgradeStarButton/unselectedImage/GoldNumber").GetComponent<Text>();
		txt_GoldNumber_unSel = transform.Find("DrawingInformation/UpgradeStarButton/selectedImage/GoldNumber").GetComponent<Text>();
		txt_CompleteRaward = transform.Find("BioInformation/CompleteRaward/CompleteRaward").GetComponent<Text>();
		txt_DiamondNumber = transform.Find("BioInformation/CompleteRaward/DiamondNumber").GetComponent<Text>();

		txt_HintText = transform.Find("DrawingInformation/HintText").GetComponent<Text>();
		//金币文本
		txt_GoldNum = transform.Find("Gold/GoldButton/GoldNumber").GetComponent<Text>();

		// Each array reads six children by index from its container, so each container needs at
		// least six children in matching order.
		txt_Attributes_name = new Text[6];
		txt_Attributes_value_show = new Text[6];
		txt_Attributes_value_show_Right = new Text[6];
		for (int i = 0; i < txt_Attributes_name.Length; i++)
		{
			// Child i of AttributeName, AttributeNumber and AttributeAddNumber make up one
			// attribute row; the order must match MyData.biologyAttNameLanguageID.
			txt_Attributes_name[i] = transform.Find("DrawingInformation/ProductValue/AttributeName").GetChild(i).GetComponent<Text>();
			txt_Attributes_value_show[i] = transform.Find("DrawingInformation/ProductValue/AttributeNumber").GetChild(i).GetComponent<Text>();
			txt_Attributes_value_show_Right[i] = transform.Find("DrawingInformation/ProductValue/AttributeAddNumber").GetChild(i).GetComponent<Text>();

		}

	}
	/// <summary>
	/// Wires the press animation and the click action for every fixed button. List items are wired
	/// separately in InitDate.
	/// </summary>
	void FindButton()
	{
		// CloseButton_1 is the visible close button, and CloseButton is the background that closes
		// the panel when tapped outside.
		btn_CloseButton = transform.Find("CloseButton_1").GetComponent<Button>();
		btn_UpgradeStarButton = transform.Find("DrawingInformation/UpgradeStarButton").GetComponent<Button>();
		btn_ImproveQualityButton = transform.Find("BioInformation/ImproveQualityButton").GetComponent<Button>();
		btn_OkButton = transform.Find("DrawingInformation/OkButton").GetComponent<Button>();
		CloseButtonBg = transform.Find("CloseButton").GetComponent<Button>();
		btn_Gold = transform.Find("Gold/GoldButton").GetComponent<Button>();
		shareButton=transform.Find("BioInformation/ShareButton").GetComponent<Button>();


		// Bone buttons have no click listener; all their behaviour is the press-and-hold prompt in
		// ButtonDownAnim and ButtonUpAnim.
		btn_Bone1 = transform.Find("BioInformation/BioPoint/bone1").GetComponent<Button>();
		btn_Bone2 = transform.Find("BioInformation/BioPoint/bone2").GetComponent<Button>();
		AddDownUpAndExitEvent(btn_CloseButton);
		AddDownUpAndExitEvent(btn_UpgradeStarButton);
		AddDownUpAndExitEvent(btn_ImproveQualityButton);
		AddDownUpAndExitEvent(btn_OkButton);
		AddDownUpAndExitEvent(btn_Gold);
		AddDownUpAndExitEvent(shareButton);
		AddDownUpAndExitEvent(btn_Bone1);
		AddDownUpAndExitEvent(btn_Bone2);

		// OK leaves the success view and rebuilds the detail pane from drawingIDList[indexSel],
		// which already holds the upgraded ID.
		btn_OkButton.onClick.AddListener(() =>
			{
				InitRightShow(false);
			});
		btn_UpgradeStarButton.onClick.AddListener(() =>
			{

				OnClickUpStar();

			});

		// Hands the same creature item to the quality panel, opens it with this panel as listener,
		// then destroys this panel by its GameObject name.
		btn_ImproveQualityButton.onClick.AddListener(() =>
			{
				MyUpStarActivity2018QualityActivity2018.myUpStartActivityItem = myUpStartActivityItem;
				UIMgr.Instance.ShowUI("DrawingUpQualityPrompt2018", typeof(MyUpStarActivity2018QualityActivity2018), "Canvas/MainCanvas/Panel", this, null, false);
				UIMgr.Instance.DestroyUI(name);
			});

		// Refreshes the source item and the parent upgrade list before destroying the panel, so
		// star and chip changes made here show up there.
		btn_CloseButton.onClick.AddListener(() =>
			{
				myUpStartActivityItem.UpdateShow();
				MyUpStarActivity2018.instance.Fflush();
				UIMgr.Instance.DestroyUI(name);

			});
		CloseButtonBg.onClick.AddListener(() =>
			{
				myUpStartActivityItem.UpdateShow();
				MyUpStarActivity2018.instance.Fflush();
				UIMgr.Instance.DestroyUI(name);
			});

		// Opens the shop on its gold page, closes the parent upgrade list and destroys this panel.
		btn_Gold.onClick.AddListener(()=>
			{
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Gold();
				MyUpStarActivity2018.instance.Close();
				UIMgr.Instance.DestroyUI(name);
			});

		// Opens the share panel from the main interface; nothing else is updated.
		shareButton.onClick.AddListener(()=>{
			MainInterfaceNew.Instance.OpenSharePanel();
		});

	}
	/// <summary>
	/// Caches the right-hand next-level drawing, the arrow and the success widgets that
	/// InitRightShow and UpStarSuccess toggle.
	/// </summary>
	void FindGameObject()
	{
		obj_Jiantou = transform.Find("DrawingInformation/DrawingContent/JianTouImage").gameObject;
		obj_RightPart = transform.Find("DrawingInformation/DrawingContent/RightDrawing").gameObject;
		obj_UpgradeSuccess = transform.Find("DrawingInformation/UpgradeSuccess").gameObject;
		obj_Light = transform.Find("DrawingInformation/LightImage").gameObject;
		obj_Gold = transform.Find("Gold").gameObject;
	}
	void FindTransform()
	{
		// Pooled list items are parented here. OnClickItem reaches this Transform again through
		// btn.transform.parent.parent.
		trans_ShardInforContent = transform.Find("BioInformation/ShardInforScroll/Viewport/ShardInforContent");
		trans_StarRight = transform.Find("DrawingInformation/DrawingContent/RightDrawing/Stars");
		trans_StarLeft = transform.Find("DrawingInformation/DrawingContent/LeftDrawing/Stars");
		trans_BioPoint_Bone1 = transform.Find("BioInformation/BioPoint/bone1");
		trans_BioPoint_Bone2 = transform.Find("BioInformation/BioPoint/bone2");
		// The scroll component on ShardInforScroll, whose vertical scrolling InitDate turns off
		// for short lists.
		myScrollViewNew = transform.Find("BioInformation/ShardInforScroll").GetComponent<MyScrollViewNew>();
	}
	void FindImage()
	{
		img_NeedBioBg = transform.Find("BioInformation/Bgs/NeedBioBg").GetComponent<Image>();
		img_PartLeft = transform.Find("DrawingInformation/DrawingContent/LeftDrawing/DrawingImage").GetComponent<Image>();
		img_PartRight = transform.Find("DrawingInformation/DrawingContent/RightDrawing/DrawingImage").GetComponent<Image>();
		img_NeedChangeBg1 = transform.Find("BioInformation/Bgs/NeedChangeBg1").GetComponent<Image>();
	}
	/// <summary>
	/// Only DrawingInformation is animated. Its activation in OnClickItem makes the detail pane
	/// appear.
	/// </summary>
	void FindAnimation()
	{
		OpenItemAnimation = transform.Find("DrawingInformation").GetComponent<Animation>();
	}
	//视图数据
	void InitDate()
	{
		// At rare 3 the quality button component is disabled and its first two child images get
		// the gray sprite material.
		if (myUpStartActivityItem.rare == 3)
		{
			btn_ImproveQualityButton.enabled = false;
			btn_ImproveQualityButton.transform.GetChild(0).GetComponent<Image>().material = Resources.Load<Material>("Materials/UGUI_SpriteGray");
			btn_ImproveQualityButton.transform.GetChild(1).GetComponent<Image>().material = Resources.Load<Material>("Materials/UGUI_SpriteGray");
		}
		// Texts come from MyDictionary.dicLanguageTable, keyed first by text ID and then by
		// MyData.LanguageID.
		txt_CompleteRaward.text = MyDictionary.dicLanguageTable["CompleteRaward"][MyData.LanguageID];
		for (int i = 0; i < txt_Attributes_name.Length; i++)
		{
			// Attribute label i uses text ID MyData.biologyAttNameLanguageID[i], so that table
			// must have at least six entries.
			txt_Attributes_name[i].text = MyDictionary.dicLanguageTable[MyData.biologyAttNameLanguageID[i]][MyData.LanguageID];
		}

		txt_WorkAttributeName_WorkingTime.text = MyDictionary.dicLanguageTable["WorkAttributeName_WorkingTime"][MyData.LanguageID];
		txt_WorkAttributeName_CollectInterval.text = MyDictionary.dicLanguageTable["WorkAttributeName_CollectInterval"][MyData.LanguageID];
		// Language 0 puts the level label before the number, other languages put it after. The
		// number shown is rare + 1, so rare 0 displays as level 1.
		if (MyData.LanguageID == 0)
		{
			txt_RareLevel.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + (myUpStartActivityItem.rare + 1);
		}
		else
		{
			txt_RareLevel.text = (myUpStartActivityItem.rare + 1) + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
		}
		txt_CompleteRaward.text = MyDictionary.dicLanguageTable["CompleteRaward"][MyData.LanguageID];
		// Diamond reward for completing the creature, shown as a plain number.
		txt_DiamondNumber.text = myUpStartActivityItem.myOriginalStyleBiology.AwardDiamond.ToString();
		txt_BiologyName.text = MyDictionary.dicLanguageTable[myUpStartActivityItem.myOriginalStyleBiology.BiologyNameLanguageID][MyData.LanguageID];
		txt_BiologyInformation.text = MyDictionary.dicLanguageTable[myUpStartActivityItem.myOriginalStyleBiology.BiologyInfoLanguageID][MyData.LanguageID];
		// BoneID picks which pooled bone model is spawned: Bone001 under the bone1 point with 0.8f
		// passed to ChangCloth, or Bone002 under bone2 with 1f. Any other ID spawns no model.
		int boneId = myUpStartActivityItem.myOriginalStyleBiology.BoneID;
		Transform bone = null;
		switch (boneId)
		{
		case (int)BioEnum.Bio001:
			bone = MyPoolManager.instance.GetGameObj("Bone001", trans_BioPoint_Bone1).transform;
			MyTools.ChangCloth(bone, myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID,0.8f);
			break;
		case (int)BioEnum.Bio002:
			bone = MyPoolManager.instance.GetGameObj("Bone002", trans_BioPoint_Bone2).transform;
			MyTools.ChangCloth(bone, myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID,1f);
			break;
		}

		// Colors the name, the level label and the header background by rarity. Other rare values
		// keep their prefab colors.
		switch (myUpStartActivityItem.rare)
		{
		case (int)BioRareEnum.White:
			txt_BiologyName.color = new Color32(147,147,120,255);
			txt_RareLevel.color = new Color32(152,152,146,255);

			img_NeedChangeBg1.color = new Color32(248,248,239,255);
			break;
		case (int)BioRareEnum.Green:
			txt_BiologyName.color = new Color32(87,136,69,255);
			txt_RareLevel.color = new Color32(143,196,123,255);

			img_NeedChangeBg1.color = new Color32(230,255,209,255);
			break;
		case (int)BioRareEnum.Blue:
			txt_BiologyName.color = new Color32(85,131,135,255);
			txt_RareLevel.color = new Color32(121,177,182,255);

			img_NeedChangeBg1.color = new Color32(227,255,254,255);
			break;
		case (int)BioRareEnum.Yellow:
			txt_BiologyName.color = new Color32(147,111,0,255);
			txt_RareLevel.color = new Color32(214,146,66,255);

			img_NeedChangeBg1.color = new Color32(255,252,189,255);
			break;
		}
		//骨头图片
		img_NeedBioBg.sprite = MyPoolManager.instance.GetSprite("DrawingUpStartPian_" + myUpStartActivityItem.rare);
		// Builds the list of drawing IDs from the parts string. For example, "a|b|c" with b not
		// owned gives IDs for a and c only and sets isImprove to false.
		drawingIDList = new List<int>();
		// Parts are separated by '|'. An empty string still yields one element, which then counts
		// as a part that is not owned.
		string[] bodyPartNames = myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID.Split(new char[] { '|' });
		for (int i = 0; i < bodyPartNames.Length; i++)
		{
			//画纸ID列表添加
			if (MyData.myHaveDrawingWithIageName.ContainsKey(bodyPartNames[i]))
			{
				// Parts that share a drawing ID get one list item. Only the first part name goes
				// into _drawingIDList, which keeps both lists the same length.
				if (!drawingIDList.Contains(MyData.myHaveDrawingWithIageName[bodyPartNames[i]].DrawingID))
				{
					drawingIDList.Add(MyData.myHaveDrawingWithIageName[bodyPartNames[i]].DrawingID);
					_drawingIDList.Add(bodyPartNames[i]);
				}
			}
			else
			{
				// A part with no owned drawing blocks quality improvement. ImprovePinZhi returns
				// at once when isImprove is false.
				isImprove = false;
			}

		}
		//按钮数组
		btn_item = new Button[drawingIDList.Count];

		// Lists with fewer than eight items turn off vertical scrolling.
		if (drawingIDList.Count < 8)
		{
			myScrollViewNew.vertical = false;
		}
		// Creates list items in drawingIDList order. OnClickItem relies on this order, because an
		// item's sibling index is used as its list index.
		for (int y = 0; y < drawingIDList.Count; y++)
		{
			//初始化物体
			GameObject go = MyPoolManager.instance.GetGameObj("ShardInforItem2018", trans_ShardInforContent);
			// The clickable Button is child 0 of the pooled item, so its parent is the item root
			// and its grandparent is the content Transform.
			btn_item[y] = go.transform.GetChild(0).GetComponent<Button>();
			// Declared inside the loop, so each click listener captures its own button and not the
			// last one built.
			Button btn = btn_item[y];
			// IsShow 0 hides the NEW badge and any other value shows it. OnClickItem clears it
			// when IsShow is 1.
			if (MyData.myHaveDrawingWithIageId[drawingIDList[y]].IsShow == 0)
			{
				btn.transform.Find("NewImage").gameObject.SetActive(false);
			}
			else
			{
				btn.transform.Find("NewImage").gameObject.SetActive(true);
			}
			// The sprite name is the drawing's DrawingPic with "_0" appended.
			btn.transform.Find("DrawingImage").GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(MyDictionary.dicDraw[drawingIDList[y]].DrawingPic + "_0");
			// The button is named after its drawing ID, which keeps the names distinct from the
			// fixed button names that ButtonDownAnim checks.
			btn.name = drawingIDList[y].ToString();
			// List items share the press, release and exit handling, so the drag cancel in
			// MyFingerController also protects scrolling over the list.
			AddDownUpAndExitEvent(btn);
			btn.onClick.AddListener(() =>
				{
					OnClickItem(btn);
				});
			// Applies the rarity colors to the item's backgrounds. OnClickItem reapplies the same
			// colors to deselect items.
			switch (myUpStartActivityItem.rare)
			{
			case (int)BioRareEnum.White:
				go.transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(229,229,229,255);
				go.transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(199,199,192,255);
				go.transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(229,229,229,255);
				go.transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color=new Color32(230,230,221,255);
				break;
			case (int)BioRareEnum.Green:
				go.transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(197,230,168,255);
				go.transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(162,202,127,255);
				go.transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(197,230,168,255);
				go.transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(197,230,168,255);
				break;
			case (int)BioRareEnum.Blue:
				go.transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(172,227,232,255);
				go.transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(148,204,209,255);
				go.transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(172,227,232,255);
				go.transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(172,227,232,255);
				break;
			case (int)BioRareEnum.Yellow:
				go.transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(253,219,138,255);
				go.transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(234,192,93,255);
				go.transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(253,219,138,255);
				go.transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(254,238,133,255);
				break;
			}
			//设置星级
			//碎片需求
			int starLevel = MyTools.DrawingStarLevel(drawingIDList[y]);
			// Cost in chips of the next upgrade, from the drawing table.
			int chipNum = MyDictionary.dicDraw[drawingIDList[y]].DrawingUpStartNumCoast;
			// Column 0 of the chip entry is the chip count currently held. OnClickUpStar also
			// reads column 2 and writes both back.
			int chipNumCur = MyData.myDrawingChipDB[drawingIDList[y]] [0];
			// Star child j is shown when j <= starLevel, so level 0 shows one star and level 2
			// shows three.
			Transform stars = btn.transform.Find("Stars");
			// Loops over every star child, so each one is set to shown or hidden and no state is
			// left over from a previous pooled use.
			for (int j = 0; j < stars.childCount; j++)
			{
				if (j <= starLevel)
				{
					stars.GetChild(j).gameObject.SetActive(true);
				}
				else
				{
					stars.GetChild(j).gameObject.SetActive(false);
				}
			}
			//判断碎片是否达到升级需求
			if (chipNum <= chipNumCur)
			{
				
				// Enough chips for the upgrade: the slider background changes color and the yellow
				// bar is shown over the green one.
				go.transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(246,233,188,255);

				go.transform.GetChild(0).Find("Slider/YellowSlider").gameObject.SetActive(true);
			}

			//初始化二级界面显示碎片信息
			go.transform.GetChild(0).Find("Slider/Number").GetComponent<Text>().text = chipNumCur + "/" + chipNum;
			// Fill ratio of held chips to needed chips. For example, 3/5 gives 0.6, 7/5 is clamped
			// to 1, and a cost of 0 counts as full.
			float num = 1f;
			if (chipNum == 0)
			{
				num = 1;
			}
			else
			{
				num = (float)(chipNumCur * 1.0 / chipNum);
			}
			// Clamped to 1 so a surplus of chips cannot stretch the bar past its width.
			num = num > 1 ? 1 : num;
			// Both bars use the same x scale, and which one shows depends on whether the chip cost
			// is met.
			go.transform.GetChild(0).Find("Slider/GreenSlider").GetComponent<RectTransform>().localScale = new Vector3(num, 1, 1);
			go.transform.GetChild(0).Find("Slider/YellowSlider").GetComponent<RectTransform>().localScale = new Vector3(num, 1, 1);
			// Below the cost the yellow bar is hidden. At or above the cost the upgrade marker is
			// shown unless the drawing is already at Star5.
			if (chipNumCur < chipNum)
			{
				go.transform.GetChild(0).Find("Slider/YellowSlider").gameObject.SetActive(false);
			}
			else if(starLevel!=(int)StarEnum.Star5)
			{
				go.transform.GetChild(0).Find("UpgradeImage").gameObject.SetActive(true);
			}
	
		}
		// Sets the quality button's state once the list is built, using the drawing IDs collected
		// above.
		ImprovePinZhi();
		// Computes the creature-wide attributes and production percentages that the bone prompt
		// shows.
		GetAttribute(myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID);
	}
	/// <summary>
	/// Turns the parts string into a comma list of owned drawing IDs, with "null" for parts not
	/// owned, and computes six attributes and two production values from it.
	/// </summary>
	void GetAttribute(string _parts){
		// Parts with the same drawing ID are not merged here, so each part adds its own entry.
		string[] drawingParts = _parts.Split(new char[] { '|' });
		string _Parts = string.Empty;
		// For example, "a|b|c" with only a and c owned, as IDs 12 and 34, builds "12,null,34,".
		for (int i = 0; i < drawingParts.Length; i++)
		{
			if (MyData.myHaveDrawingWithIageName.ContainsKey(drawingParts[i]))
			{
				_Parts = _Parts + MyData.myHaveDrawingWithIageName[drawingParts[i]].DrawingID + ",";
			}
			else {
				_Parts += "null,";
			}
		}
		// Removes the trailing comma. Split always yields at least one element, so the string is
		// never empty at this point.
		_Parts = _Parts.Substring(0, _Parts.Length - 1);

		// Saves the six attributes in attributeNum for the bone prompt.
		attributeNum = MyTools.GetOneBioSixAttributeNew(_Parts);
		float[] production = MyTools.GetProductionAttributeNew(attributeNum, false, 0);
		// Converts the raw production values to percentages: 0.15 becomes 15.
		productTimeNumber = (float)(production[0] * 100);
		collectIntervalNumber = (float)(production[1] * 100);
	}
	//点击按钮回调
	public void OnClickItem(Button btn)
	{
		//这个升级界面打开时，相同画纸再次打开，取消这个界面打开
		if (btn.transform.parent.GetSiblingIndex() == indexSel)
		{
			// Clicking the already selected item does nothing, so its state and the NEW-flag
			// update are not repeated.
			return;
		}
		// The gold bar appears with the first selection and shows the player's current gold.
		obj_Gold.SetActive(true);
		txt_GoldNum.text = MyData.player.Gold.ToString();
		// Saved so OnClickUpStar can update this item's stars and bar after an upgrade.
		currentButton = btn;
		//获取当前点击物体在父物体下边的序号
		indexSel = btn.transform.parent.GetSiblingIndex();
		//当前物体的新近度为0
		if (MyData.myHaveDrawingWithIageId[drawingIDList[indexSel]].IsShow == 1)
		{
			// Writes to the database that the drawing is no longer new and hides the badge. The
			// IsShow value in MyData is left unchanged here.
			SqliteMethodImplementation.GetInstance().UpdateDrawingNotShow(MyData.myHaveDrawingWithIageId[drawingIDList[indexSel]].DrawingID);
			btn.transform.Find("NewImage").gameObject.SetActive(false);
		}
		//初始化按钮点击效果
		for (int i = 0; i < btn.transform.parent.parent.childCount; i++)
		{
			// Resets every item under the content to its rarity colors, then the clicked item is
			// highlighted below.
			switch (myUpStartActivityItem.rare)
			{
			case (int)BioRareEnum.White:
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(229,229,229,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(199,199,192,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(229,229,229,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color=new Color32(230,230,221,255);
				break;
			case (int)BioRareEnum.Green:
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(197,230,168,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(162,202,127,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(197,230,168,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(197,230,168,255);
				break;
			case (int)BioRareEnum.Blue:
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(172,227,232,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(148,204,209,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(172,227,232,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(172,227,232,255);
				break;
			case (int)BioRareEnum.Yellow:
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(253,219,138,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(234,192,93,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(253,219,138,255);
				btn.transform.parent.parent.GetChild(i).transform.GetChild(0).Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(254,238,133,255);
				break;
			}
		}
		// Highlight colors for the selected item, the same for every rarity.
		btn.transform.Find("NeedChangeBg3").GetComponent<Image>().color = new Color32(236,233,233,255);
		btn.transform.Find("NeedChangeBg4").GetComponent<Image>().color = new Color32(255,255,255,255);
		btn.transform.Find("NeedChangeBg5").GetComponent<Image>().color = new Color32(236,233,233,255);
		btn.transform.Find("Slider/NeedChangeBg6").GetComponent<Image>().color = new Color32(230,230,221,255);
		// Shows the detail pane, which stays hidden until the first selection.
		OpenItemAnimation.gameObject.SetActive(true);

		//初始化右半部分显示
		InitRightShow(false);
	}
	//初始化右半部分显示
	void InitRightShow(bool isUpStarSuccess)
	{
		// True only right after a successful upgrade. Otherwise one of three views is built:
		// maximum stars, not enough chips, or ready to upgrade.
		if (isUpStarSuccess)
		{
			UpStarSuccess();
		}
		else
		{
			//图片默认显示
			UpCommot();
			//是否是满级
			if (starNum == (int)StarEnum.Star5)
			{
				// Maximum stars: the upgrade button, the next-level drawing and the arrow are
				// hidden, and only current stats are shown.
				btn_UpgradeStarButton.gameObject.SetActive(false);
				obj_RightPart.SetActive(false);
				obj_Jiantou.SetActive(false);
				txt_HintText.text = "部件已经满星了！";
				// The ID string is passed alone, so these are the stats of this one drawing and
				// not of the whole creature.
				int[] curNum = MyTools.GetOneBioSixAttributeNew(drawingID.ToString());

				for (int i = 0; i < 6; i++)
				{
					txt_Attributes_value_show[i].text = curNum[i].ToString();
					txt_Attributes_value_show_Right[i].gameObject.SetActive(false);
				}
				// Production is shown as "+N%" and collect interval as "-N%"; for example 0.15
				// becomes "+15%".
				txt_ProductTimeNumber.text = "+" + MyTools.GetProductionAttributeNew(curNum, false, 0) [0] * 100 + "%";
				txt_CollectIntervalNumber.text = "-" + MyTools.GetProductionAttributeNew(curNum, false, 0) [1] * 100 + "%";
			}
			//是否满足升级条件
			else if (haveChipNum < needChipNum)
			{
				// Not enough chips: the upgrade is hidden but the attribute gain to the next level
				// is still shown.
				btn_UpgradeStarButton.gameObject.SetActive(false);
				obj_RightPart.SetActive(false);
				obj_Jiantou.SetActive(false);
				txt_HintText.text = "碎片不足！";
				// Current stats come from drawingID.
				int[] curNum = MyTools.GetOneBioSixAttributeNew(drawingID.ToString());
				// Next-level stats come from drawingID + 1, since an upgrade moves a drawing to
				// the next ID.
				int[] nextCoast = MyTools.GetOneBioSixAttributeNew((drawingID + 1).ToString());
				// Holds the per-attribute difference between next and current stats, for the six
				// rows.
				int[] interval = new int[6];
				for (int i = 0; i < 6; i++)
				{
					// Gain per attribute. For example, 12 now and 15 next gives 3.
					interval[i] = nextCoast[i] - curNum[i];
				}
				// Writes current values and the signed gain per row.
				for (int i = 0; i < 6; i++)
				{
					txt_Attributes_value_show[i].text = curNum[i].ToString();
					txt_Attributes_value_show_Right[i].gameObject.SetActive(true);
					// A gain of 3 shows "+3", a loss of 3 shows "-3", and no change shows empty
					// text.
					if (interval[i] > 0)
						txt_Attributes_value_show_Right[i].text = "+" + interval[i];
					else if (interval[i] == 0)
						txt_Attributes_value_show_Right[i].text = string.Empty;
					else
						txt_Attributes_value_show_Right[i].text = "-" + interval[i] * -1;
				}
				// Rates are shown for the current level only, even though the rows preview the
				// next level.
				txt_ProductTimeNumber.text = "+" + MyTools.GetProductionAttributeNew(curNum, false, 0) [0] * 100 + "%";
				txt_CollectIntervalNumber.text = "-" + MyTools.GetProductionAttributeNew(curNum, false, 0) [1] * 100 + "%";

			}
			else
			{
				//正常情况显示
				btn_UpgradeStarButton.gameObject.SetActive(true);
				// Upgrade possible: the next-level drawing and the arrow appear beside the current
				// one.
				obj_RightPart.SetActive(true);
				obj_Jiantou.SetActive(true);

				// Both gold labels show the cost of upgrading from drawingID.
				txt_GoldNumber_Sel.text = MyDictionary.dicDraw[drawingID].DrawingUpStartGoldCoast.ToString();
				txt_GoldNumber_unSel.text = MyDictionary.dicDraw[drawingID].DrawingUpStartGoldCoast.ToString();
				// Stored for OnClickUpStar, so the gold spent is the cost last shown here.
				costGold = MyDictionary.dicDraw[drawingID].DrawingUpStartGoldCoast;
				//控制属性显示
				int[] curNum = MyTools.GetOneBioSixAttributeNew(drawingID.ToString());
				// Next-level stats for the gain preview, read from drawingID + 1 as in the branch
				// above.
				int[] nextCoast = MyTools.GetOneBioSixAttributeNew((drawingID + 1).ToString());
				int[] interval = new int[6];
				for (int i = 0; i < 6; i++)
				{
					interval[i] = nextCoast[i] - curNum[i];
				}
				for (int i = 0; i < 6; i++)
				{
					txt_Attributes_value_show[i].text = curNum[i].ToString();
					txt_Attributes_value_show_Right[i].gameObject.SetActive(true);
					if (interval[i] > 0)
						txt_Attributes_value_show_Right[i].text = "+" + interval[i];
					else if (interval[i] == 0)
						txt_Attributes_value_show_Right[i].text = string.Empty;
					else
						txt_Attributes_value_show_Right[i].text = "-" + interval[i] * -1;
				}
				txt_ProductTimeNumber.text = "+" + MyTools.GetProductionAttributeNew(curNum, false, 0) [0] * 100 + "%";
				txt_CollectIntervalNumber.text = "-" + MyTools.GetProductionAttributeNew(curNum, false, 0) [1] * 100 + "%";

			}
		}

	}
	//初始化升级成功界面
	void UpStarSuccess()
	{
		// Refreshes the gold count after gold was spent for the upgrade.
		txt_GoldNum.text = MyData.player.Gold.ToString();
		obj_UpgradeSuccess.gameObject.SetActive(true);
		obj_Light.SetActive(true);
		obj_RightPart.SetActive(false);
		obj_Jiantou.SetActive(false);
		btn_UpgradeStarButton.gameObject.SetActive(false);
		btn_OkButton.gameObject.SetActive(true);

		//修改星级显示
		int starLevel = MyTools.DrawingStarLevel(drawingIDList[indexSel]);
		// The left star row now reflects the upgraded level, because drawingIDList[indexSel]
		// already holds the new ID.
		for (int k = 0; k < trans_StarLeft.childCount; k++)
		{
			if (k <= starLevel)
			{
				trans_StarLeft.GetChild(k).gameObject.SetActive(true);
			}
			else
			{
				trans_StarLeft.GetChild(k).gameObject.SetActive(false);
			}
		}
		//控制属性显示
		int[] curNum = MyTools.GetOneBioSixAttributeNew(drawingIDList[indexSel].ToString());
		// Shows the new stats alone and hides the gain column, since there is no preview after an
		// upgrade.
		for (int k = 0; k < 6; k++)
		{
			txt_Attributes_value_show[k].text = curNum[k].ToString();
			txt_Attributes_value_show_Right[k].gameObject.SetActive(false);
		}
		// Rates are computed from the upgraded drawing's stats.
		txt_ProductTimeNumber.text = "+" + MyTools.GetProductionAttributeNew(curNum, false, 0) [0] * 100 + "%";
		txt_CollectIntervalNumber.text = "-" + MyTools.GetProductionAttributeNew(curNum, false, 0) [1] * 100 + "%";

	}
	//默认界面
	void UpCommot()
	{
		// Hides the success widgets so an earlier upgrade result does not stay on screen.
		obj_UpgradeSuccess.gameObject.SetActive(false);
		obj_Light.SetActive(false);
		btn_OkButton.gameObject.SetActive(false);
		//获取碎片信息
		drawingID = drawingIDList[indexSel];
		// Reloads the selection fields from drawingIDList, which InitRightShow then uses to pick a
		// view.
		starNum = MyTools.DrawingStarLevel(drawingID);

		// Chips required come from the table and chips held from column 0 of
		// MyData.myDrawingChipDB.
		needChipNum = MyDictionary.dicDraw[drawingID].DrawingUpStartNumCoast;
		// Current chip count held, compared with needChipNum to decide whether the upgrade is
		// possible.
		haveChipNum = MyData.myDrawingChipDB[drawingID] [0];
		//初始化图片
		img_PartLeft.sprite = MyPoolManager.instance.GetSprite(_drawingIDList[indexSel] + "_0");
		// Left and right show the same drawing sprite; only the star rows differ between current
		// and next level.
		img_PartRight.sprite = MyPoolManager.instance.GetSprite(_drawingIDList[indexSel] + "_0");
		// Star level of the next ID, used for the right-hand row.
		int starNextLevel = MyTools.DrawingStarLevel(drawingID + 1);
		//初始化星级
		for (int k = 0; k < trans_StarLeft.childCount; k++)
		{
			if (k <= starNum)
			{
				trans_StarLeft.GetChild(k).gameObject.SetActive(true);
			}
			else
			{
				trans_StarLeft.GetChild(k).gameObject.SetActive(false);
			}
		}
		// Shows the next level's stars on the right with the same j <= level rule.
		for (int k = 0; k < trans_StarRight.childCount; k++)
		{
			if (k <= starNextLevel)
			{
				trans_StarRight.GetChild(k).gameObject.SetActive(true);
			}
			else
			{
				trans_StarRight.GetChild(k).gameObject.SetActive(false);
			}
		}

	}
	/// <summary>
	/// Shows the gold bar.
	/// </summary>
	void ShowMoney()
	{
		obj_Gold.SetActive(true);
	}
	#region CS
	/// <summary>
	/// 提升能力按钮回调
	/// </summary>
	void OnClickUpStar()
	{
		// Runs only when MyTools.ExpendGold(costGold) returns true. ImprovePinZhi runs at the end
		// either way.
		if (MyTools.ExpendGold(costGold))
		{
			// Plays the success sound and records the task, analytics and achievement progress for
			// one upgrade.
			MusicController.instance.PlayPointMusic((int)MusicController.MusicEffectType.Sound_UpStarSuccess);
			MyTools.SaveDataBase_SystemTask((int)SystemTaskType.StarDrawing, 1, -1);
			MyTools.SaveMyGaEventType_One(GaEventType.Num_BpUpgraded, 1);
			MyTools.SaveDataBase_Achievement(AchievementType.BpStar.ToString(), 1, 0, 0);
			// Chips left after paying: held count minus the cost of the current level, read before
			// the ID changes.
			int Num = MyData.myDrawingChipDB[drawingIDList[indexSel]][0] - MyDictionary.dicDraw[drawingIDList[indexSel]].DrawingUpStartNumCoast;
			// Column 2 of the chip entry is read under the old ID and written back unchanged under
			// the new ID.
			int curNum = MyData.myDrawingChipDB[drawingIDList[indexSel]][2];
			//扣除画纸数据库碎片信息
			SqliteMethodImplementation.GetInstance().UpdateDrawingChipID(drawingIDList[indexSel] + 1, drawingIDList[indexSel]);//id更新数据库
			// Each database call takes the new ID first and the old key second, so all three must
			// run before the list entry is incremented.
			SqliteMethodImplementation.GetInstance().UpdateMyEggDrawingID(drawingIDList[indexSel] + 1, drawingIDList[indexSel]);//id更新数据库
			// The drawing row is keyed by part name, not by ID.
			SqliteMethodImplementation.GetInstance().UpdateDrawingID(drawingIDList[indexSel] + 1, _drawingIDList[indexSel]);//id更新数据库
			//让ID成为下一级
			drawingIDList[indexSel] = drawingIDList[indexSel] + 1;
			// Runs after the increment, so the remaining chips are written under the new ID.
			SqliteMethodImplementation.GetInstance().UpdateDrawingChip(drawingIDList[indexSel], Num, curNum, 0);
			// Recomputes creature attributes with the upgraded drawing for the bone prompt.
			GetAttribute(myUpStartActivityItem.myOriginalStyleBiology.OriginalBiologyPartsID);
			
			//更新背景显示
			//碎片信息显示调整
			Transform stars = currentButton.transform.Find("Stars");
			// Star level of the upgraded ID, used to refresh the selected item's star row.
			int starLevel = MyTools.DrawingStarLevel(drawingIDList[indexSel]);
			// Same star rule as in InitDate: child j is shown when j <= starLevel.
			for(int j=0;j<stars.childCount;j++){
				if (j <= starLevel)
				{
					stars.GetChild(j).gameObject.SetActive(true);
				}
				else
				{
					stars.GetChild(j).gameObject.SetActive(false);
				}
			}
			//碎片信息显示调整
			int starindex=drawingIDList[indexSel];//获取默认选中
			// Chip cost and chip count are read again under the new ID to redraw the selected
			// item's bar.
			int chipNum = MyDictionary.dicDraw[starindex].DrawingUpStartNumCoast;//碎片升级需求数量
			// Chips held under the upgraded ID.
			int chipNumCur = MyData.myDrawingChipDB[starindex] [0];//现在数量
			//滑块值
			currentButton.transform.Find("Slider/Number").GetComponent<Text>().text = chipNumCur + "/" + chipNum;
			// Same ratio as in InitDate: held divided by needed, full when the cost is 0, clamped
			// to 1.
			float num = 1f;
			if (chipNum == 0)
			{
				num = 1;
			}
			else
			{
				num = (float)(chipNumCur * 1.0 / chipNum);
			}
			// Caps the ratio at 1 so a surplus of chips cannot overfill the bar.
			num = num > 1 ? 1 : num;
			// Both bars get the new width, as in InitDate.
			currentButton.transform.Find("Slider/GreenSlider").GetComponent<RectTransform>().localScale = new Vector3(num, 1, 1);
			currentButton.transform.Find("Slider/YellowSlider").GetComponent<RectTransform>().localScale = new Vector3(num, 1, 1);
			// The yellow bar is only hidden here, never shown, so it appears again only when the
			// list is rebuilt.
			if (num < 1)
			{
				currentButton.transform.Find("Slider/YellowSlider").gameObject.SetActive(false);
			}
			//判断是否已经满星，碎片是否等于最大碎片
			if (starLevel == (int)StarEnum.Star5 || chipNum > chipNumCur)
			{
				// The upgrade marker is hidden at maximum stars or when chips are short again. It
				// is not shown again here.
				currentButton.transform.Find("UpgradeImage").gameObject.SetActive(false);
			}
			//更新右半部分初始化
			InitRightShow(true);
		}
		// Runs even when the gold payment failed, which simply refreshes the quality button.
		ImprovePinZhi();
	}
	#endregion
	/// <summary>
	/// 提升品质的界面显示
	/// </summary>
	void ImprovePinZhi()
	{
		// Stays unchanged when any part was not owned while the list was built.
		if(!isImprove){
			return;
		}
		// The button is shown only when every listed drawing has an entry in the chip table.
		bool isCanImprove = true;
		// Stops at the first drawing ID with no entry in the chip table.
		for (int i = 0; i < drawingIDList.Count; i++)
		{
			if (!MyData.myDrawingChipDB.ContainsKey(drawingIDList [i]))
			{
				isCanImprove = false;
				break;
			}
		}
		// Every drawing has chip data: show the button, then decide whether it can be pressed.
		if (isCanImprove)
		{	
			// Visible from here on; only whether it can be pressed depends on the star levels
			// checked next.
			btn_ImproveQualityButton.gameObject.SetActive(true);
			// Quality can be improved only when every listed drawing is at Star5.
			bool isCanimprove = true;
			// Stops at the first drawing below Star5.
			for (int i = 0; i < drawingIDList.Count; i++)
			{
				int starLevel = MyTools.DrawingStarLevel(drawingIDList[i]);
				if (starLevel != (int)StarEnum.Star5)
				{
					isCanimprove = false;
					break;
				}
			}
			// All drawings at Star5: child 1 is shown, child 2 hidden, and the button can be
			// pressed.
			if (isCanimprove)
			{
				// Child indices refer to the quality button's own children, the same ones InitDate
				// grays at rare 3.
				btn_ImproveQualityButton.transform.GetChild(1).gameObject.SetActive(true);
				btn_ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(false);
				btn_ImproveQualityButton.interactable = true;
			}
			else
			{
				//是最高品质生物的可能,但不满足升级条件，文字置灰
				btn_ImproveQualityButton.transform.GetChild(2).gameObject.SetActive(true);
				// Child 2 is shown and the button cannot be pressed. Child 1 is not changed here.
				btn_ImproveQualityButton.interactable = false;
			}
		}
		else
		{
			// Some drawing has no chip data, so the quality button is hidden entirely.
			btn_ImproveQualityButton.gameObject.SetActive(false); 
		}
	}
}
