/*
 * Runs a full-screen map of small-area buttons with a minimap viewport that tracks the scrolled
 * map, and manages opening and closing that screen. Awake, and OpenAgain for a later opening, turn
 * off two task listeners, lock the camera, hide the main buttons, put the map back at its start
 * point and start Move1000. Closing goes through CloseBiologyWork, which turns the listeners back
 * on and starts two timed coroutines: one shrinks the screen and clears isOpen, the other
 * deactivates the map if isOpen is still false. Update and the down/up/exit handlers share
 * currentDownGo, isCanExecuteClickEvent and isCanPlayUpAnim, so a press that turns into a drag or
 * multi-touch loses its click and springs back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.Events;

public class BiologyWorkMgr2018 : BaseUI, UIMgr.ILoadUIListener
{
	///单例
	public static BiologyWorkMgr2018 Instance;
	//实例化父节点界面
	public BiologyWork2018UI biologyWork2018UI;
	///字典,UI对应的按钮实例化容器组件
	private Dictionary<int, BioWorkAreaBtnCont> dicBioWorkAreaBtnCont =
		new Dictionary<int, BioWorkAreaBtnCont>();

	///关闭和开启
	public  bool isOpen = false;
	///判断UI位置是否出屏幕,用的变量
	public float smallMapScallCoefficient = 0.145f;
	protected  Vector3 screenOffset_LeftDown = new Vector3(-2.5f, 0, 0);
	protected  Vector3 screenOffset_RightUp = new Vector3(1.8f, 4.3f, 0);

	//持牌
	private bool isUpPlayer = false;
	/// <summary>
	/// While this is true, Update sets IsCameraMove to false on every frame the screen is open, so
	/// other code can't turn camera dragging back on.
	/// </summary>
	public bool IsUpPlayer { get { return isUpPlayer; } set { isUpPlayer = value; } }
	/// <summary>
	/// Builds the UI wrapper and wires the close button. It then attaches the small-area and
	/// harvest controllers to their panels, hands each one its UI, and hides both panels until they
	/// are needed.
	/// </summary>
	protected override void OnInit()
	{
		base.OnInit();
		biologyWork2018UI = new BiologyWork2018UI(transform);
		AddButtonEvent();

		//给小区域和小区复用界面添加脚本
		BioWorkSmallArea2018 _bioWorkSmallArea2018 = biologyWork2018UI.SmallArea.gameObject.AddComponent<BioWorkSmallArea2018>();
		_bioWorkSmallArea2018.FirstAdd (biologyWork2018UI.SmallAreaUI);
		BioWorkFinHarMgr2018 _bioWorkFinHarMgr2018 = biologyWork2018UI.WorkFinishHarvest.gameObject.AddComponent<BioWorkFinHarMgr2018>();
		_bioWorkFinHarMgr2018.FirstAdd (biologyWork2018UI.WorkFinishHarvestUI);
		//首先进来先隐藏两个界面
		biologyWork2018UI.SmallArea.gameObject.SetActive (false);
		biologyWork2018UI.WorkFinishHarvest.gameObject.SetActive (false);
	}
	private void Awake()
	{
		// The static Instance points at whichever object ran Awake most recently.
		Instance = this;

		// Both task listeners stay muted while this screen is open; CloseBiologyWork turns them
		// back on.
		if( MyIndentTaskListen2018.Instance != null)
		{
			MyIndentTaskListen2018.Instance.IsOpenListen = false;
		}
		if( SL_TaskListen.Instance != null)
		{
			SL_TaskListen.Instance.IsOpenListen = false;
		}

		//解决刚进打开小区域界面，发现第二次进来小区域界面还在的问题
		BioWorkRedListen.Instance.isStart = false;
		isOpen = true;
		//把背景响应区打开
		biologyWork2018UI.AllBackgrounds.gameObject.SetActive (true);
		//把整个打开
		biologyWork2018UI.BiologyWorkMap.gameObject.SetActive (true);
		// Dictionary.Add throws on a duplicate key, so the screen is registered only if it isn't
		// already in dicOpenedUI.
		if (!MyDictionary.dicOpenedUI.ContainsKey ("BiologyWorkPrefab2018")) {
			MyDictionary.dicOpenedUI.Add ("BiologyWorkPrefab2018", transform);
		}

		//摄像机相关的变量处理
		//***********************************
		//UI打开之后，相机停止拖动
		MyCameraCollerNew.Instance.IsCameraMove = false;
		//给小地图添加 代码  既小区域实例化出来就添加脚本
		AddSmallAreaScript ();
		//打开背景地图容器  复原 ： 把这个背景地图容器的scale缩放大小恢复为1
		biologyWork2018UI.BiologyWorkMapContent.localScale = Vector3.one;
		//打开背景地图容器 回到左下角
		biologyWork2018UI.BiologyWorkMapContent.position = biologyWork2018UI.JudgePoint.position;
		//摄像机锁定
		MyCameraCollerNew.Instance.IsCameraMove = false;
		//判定UI按钮是否显示
		MainInterfaceNew.Instance.AllButtonHide ();

		//***********************
		//小地图的缩放问题_场景地图在小地图上的缩放
		Vector2 _vector2 = new Vector2 (Mathf.Abs (biologyWork2018UI.LeftDowm.localPosition.x) + Mathf.Abs (biologyWork2018UI.RightUp.localPosition.x), Mathf.Abs (biologyWork2018UI.LeftDowm.localPosition.y) + Mathf.Abs (biologyWork2018UI.RightUp.localPosition.y));
		// The minimap frame is the map's span between the two corner markers, scaled by the
		// coefficient. For example, corners at (-1000,-500) and (1000,500) give a span of
		// (2000,1000), and × 0.145 that is (290,145). Adding the absolute values gives the true
		// span only when the two corners lie on opposite sides of the origin.
		biologyWork2018UI.ScreenRect.sizeDelta = _vector2 * smallMapScallCoefficient;
		//屏幕road对象数据 同步 变换
		biologyWork2018UI.Screen.localPosition = biologyWork2018UI.BiologyWorkMapContent.localPosition * smallMapScallCoefficient * -1;
		//如果背景地图容器的位置做了改变，那么就会触发这个方法
		biologyWork2018UI.BiologyWorkMapScroll.onValueChanged.AddListener ((Vector2 data) => {
			//实时跟随方法
			SmallMapFollow(data);
		});

		// After 0.2 s this moves the first child of the CameraPoint object to x = 1000.
		// CloseBtn_01 moves it back to x = 0.
		StartCoroutine (Move1000 ());
	}

	/// <summary>
	/// 摄像机回到正常位置
	/// </summary>
	/// <returns>The one thousand.</returns>
	IEnumerator Move1000()
	{
		yield return new WaitForSeconds (0.2f);
		GameObject.FindWithTag ("CameraPoint").transform.GetChild (0).localPosition = new Vector3 (1000, 0, -100);
	}

	/// <summary>
	/// 重新打开
	/// </summary>
	public void OpenAgain()
	{
		// isOpen is set first so that an IeClose_SetActive still waiting from the last close finds
		// it true and leaves the map active.
		isOpen = true;
		MyCameraCollerNew.Instance.IsCameraMove = false;
		//比重
		transform.localScale = Vector3.one;
		StopCoroutine (IeClose_SetActive ());

		///
		///其它界面不听了
		///
		if( MyIndentTaskListen2018.Instance != null)
		{
			MyIndentTaskListen2018.Instance.IsOpenListen = false;
		}
		if( SL_TaskListen.Instance != null)
		{
			SL_TaskListen.Instance.IsOpenListen = false;
		}

		//把背景响应区打开
		biologyWork2018UI.AllBackgrounds.gameObject.SetActive (true);
		//把整个打开
		biologyWork2018UI.BiologyWorkMap.gameObject.SetActive (true);

		//把小区域界面隐藏
		biologyWork2018UI.SmallArea.gameObject.SetActive (false);
		//把工坊收获界面隐藏
		biologyWork2018UI.WorkFinishHarvest.gameObject.SetActive (false);

		//背景容器回到Left_DownPoint下面
		biologyWork2018UI.BiologyWorkMapContent.position = biologyWork2018UI.JudgePoint.position;
		//UI的位置还是和背景容器同步的   scale依旧是一比一大小
		biologyWork2018UI.Screen.localPosition = biologyWork2018UI.BiologyWorkMapContent.localPosition * smallMapScallCoefficient * -1;
		//判定UI按钮是否显示
		MainInterfaceNew.Instance.AllButtonHide ();

		// Re-initialises every area button from the dictionary that Awake filled.
		PlayerUp ();
		StartCoroutine (Move1000 ());
	}


	/// <summary>
	/// 方法 _给小区域按钮添加小区域脚本，绑定按钮
	/// </summary>
	private void AddSmallAreaScript()
	{
		//遍历当前已经获取到的生物资源的小区域
		foreach (int _ID in MyDictionary.dicAreaToUnlock2018.Keys)
		{
			// Takes one pooled button for each ID in dicAreaToUnlock2018 and parents it under the
			// map content, so the buttons scroll with the map.
			Transform _go = MyPoolManager.instance.GetGameObj("SmallAreaButtonItem",biologyWork2018UI.BiologyWorkMapContent).transform;
			AreaButtonUI _AreaButtonUI = new AreaButtonUI (_go);
			BioWorkAreaBtnCont _BioWorkAreaBtnCont = _go.gameObject.AddComponent<BioWorkAreaBtnCont> ();
			_BioWorkAreaBtnCont.On_Awake (_AreaButtonUI, _ID);
			//给小区域按钮添加拖拽事件
			_go.gameObject.AddComponent<GDragEventDispatcher> ();
			_BioWorkAreaBtnCont.AreaID = _ID;
			// Awake calls this method once; a second call would throw, because Add rejects an area
			// ID that is already a key.
			dicBioWorkAreaBtnCont.Add (_ID, _BioWorkAreaBtnCont);
			// _AreaButtonUI is declared inside the loop body, so each listener captures its own
			// button.
			_AreaButtonUI.SmallAreaButton.onClick.AddListener (() => {
				ChooseSmallArea (_AreaButtonUI.SmallAreaButton);
			});

			//添加点击事件_按下 点击放开 出按钮区域 就执行这三个方法
			AddDownUpAndExitEvent(_AreaButtonUI.SmallAreaButton);
		}

		//找到小查找点，添加到大地图里面去小区域的childPoint容器上
		foreach (BioWorkAreaBtnCont _BioWorkAreaBtnCont in dicBioWorkAreaBtnCont.Values)
		{
			//把小查找点，添加到大地图里面去小区域的childPoint容器上
			_BioWorkAreaBtnCont.smallMapPointUI.smallID.transform.parent = biologyWork2018UI.SmallMapContent;
		}
	}
	/// <summary>
	/// 初始化小区域
	/// </summary>
	public void PlayerUp()
	{
		foreach (int _ID in dicBioWorkAreaBtnCont.Keys)
		{
			dicBioWorkAreaBtnCont [_ID].Init ();
		}
	}
	/// <summary>
	/// 添加按钮事件
	/// </summary>
	private void AddButtonEvent()
	{
		//关闭按钮
		biologyWork2018UI.CloseButton.onClick.AddListener( ()=>{
			// Passing false means the main buttons come back and the camera is released after
			// closing.
			CloseBiologyWork(false);
		});
		// The close button needs the down handler, because the click check in CloseBiologyWork
		// reads the flag that ButtonDownEvent sets. Its press animation is skipped by name.
		AddDownUpAndExitEvent(biologyWork2018UI.CloseButton);
	}

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		if (isOpen) 
		{
			// A second finger means pinch or scroll. It springs the pressed button back once and
			// cancels its click.
			if (Input.touchCount > 1) 		//多点触控重置按钮状态
			{
				if (isCanPlayUpAnim) 
				{
					ButtonUpAnim (currentDownGo);
					isCanPlayUpAnim = false;
				}
				isCanExecuteClickEvent = false;
			}
			else if (Input.touchCount == 1)//单点触控 比较x，y轴平移量，如果大于等于50则重置按钮状态
			{
				if (isCanPlayUpAnim) 
				{
					// Drag is summed from the moment of the press. For example, five frames of 12
					// px on x gives 60, which is at least 50, so the press is cancelled and both
					// totals reset.
					scrollView_X_MoveDiatance += Input.touches [0].deltaPosition.x;
					scrollView_Y_MoveDiatance += Input.touches [0].deltaPosition.y;

					if (Mathf.Abs (scrollView_X_MoveDiatance) >= 50.0f || Mathf.Abs (scrollView_Y_MoveDiatance) >= 50.0f) 
					{
						isCanExecuteClickEvent = false;
						isCanPlayUpAnim = false;
						ButtonUpAnim (currentDownGo);
						scrollView_X_MoveDiatance = 0;
						scrollView_Y_MoveDiatance = 0;
					}
				}
			}
			else
			{
				// With no touch the totals go back to zero. Mouse input leaves touchCount at 0, so
				// the drag threshold is only checked for touch.
				scrollView_X_MoveDiatance = 0;
				scrollView_Y_MoveDiatance = 0;
			}

			//判持牌
			if (isUpPlayer) 
			{
				MyCameraCollerNew.Instance.IsCameraMove = false;
			}
		}
	}

	/// <summary>
	/// 关闭生命科技_关闭背景容器 关闭container 关闭两层 关闭所有界面
	/// isGoBiolobyHome 为true的话，就不把buttom都显示，为false的话就需要这样
	/// </summary>
	private void CloseBiologyWork(bool isGoBiolobyHome)
	{
		// The click is ignored when the press was cancelled by a drag, by multi-touch or by
		// leaving the button. Close_1 sets the flag itself so that code can close the screen
		// without a press.
		if (isCanExecuteClickEvent) 
		{
			if( MyIndentTaskListen2018.Instance != null)
			{
				MyIndentTaskListen2018.Instance.IsOpenListen = true;
				//善后update方法调用
				MyIndentTaskListen2018.Instance.Listen_StartOnce();
			}
			if( SL_TaskListen.Instance != null)
			{
				SL_TaskListen.Instance.IsOpenListen = true;
				SL_TaskListen.Instance.SL_TaskListen_OneChange();
			}

			// Both coroutines run side by side. CloseBtn_01 clears isOpen at 0.05 s, so by the 0.5
			// s check in IeClose_SetActive the map is hidden unless the screen was reopened in
			// between.
			StartCoroutine(IeClose_SetActive());
			StartCoroutine (CloseBtn_01(isGoBiolobyHome));
		}
	}
	/// <summary>
	/// 关闭生命科技主题界面的第一步
	/// </summary>
	public void Close_1(bool isGoBiolobyHome = false)
	{
		isCanExecuteClickEvent = true;
		CloseBiologyWork(isGoBiolobyHome);
	}

	/// <summary>
	/// 控制 UI 关闭的协程
	/// </summary>
	IEnumerator CloseBtn_01(bool isGoBiolobyHome)
	{
		// Undoes the x = 1000 offset from Move1000 at once, before the delay.
		GameObject.FindWithTag ("CameraPoint").transform.GetChild (0).localPosition = new Vector3 (0, 0, -100);
		//解决刚进打开小区域界面，发现第二次进来小区域界面还在的问题
		BioWorkRedListen.Instance.DataInit();

		yield return new WaitForSeconds(0.05f);

		if (!isGoBiolobyHome) 
		{
			MainInterfaceNew.Instance.AllButtonShow();
			MyCameraCollerNew.Instance.IsCameraMove = true;
		}

		if(biologyWork2018UI.SmallArea.gameObject.activeSelf)
		{
			biologyWork2018UI.SmallArea.gameObject.SetActive(false);
		}

		//把比重缩小，这样看不到里面的东西
		transform.localScale = Vector3.zero;
		// The screen is hidden by zero scale, not deactivated; OpenAgain puts the scale back to
		// one.
		isOpen = false;
	}

	/// <summary>
	/// 等0.5s，如果isopen是false的话，隐藏背景和地图
	/// </summary>
	IEnumerator IeClose_SetActive()
	{
		yield return new WaitForSeconds(0.5f);
		// Skips the hide if OpenAgain ran during the wait.
		if (isOpen == false) 
		{
			biologyWork2018UI.AllBackgrounds.gameObject.SetActive (false);
			biologyWork2018UI.BiologyWorkMap.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// 选择生命科技小区域界面
	/// </summary>
	private void ChooseSmallArea (Button btn)
	{
		//临时加上判定是否可以执行
		if (isCanExecuteClickEvent) 
		{
			//打开小区域界面  
			btn.transform.GetComponent<BioWorkAreaBtnCont>().ButtonClick();
		}
	}

	#region #按钮动画+音效
	/// <summary>
	/// Stays null until the first press; ButtonUpAnim returns on null, so an early cancel in Update
	/// does nothing.
	/// </summary>
	GameObject currentDownGo;//记录上次按下的对象
	//标记按下时，是否可以执行UI返回，松开时是否需要播放动画的两个变量
	bool isCanExecuteClickEvent;
	/// <summary>
	/// Only one up animation plays per press: up, exit and the drag checks each clear this flag
	/// after playing it.
	/// </summary>
	bool isCanPlayUpAnim = true;
	//计算上下移动X和Y的变量
	private float scrollView_X_MoveDiatance = 0;
	private float scrollView_Y_MoveDiatance = 0;
	//声明两个整形变量 ， 用来判定当前下标和上次下标 是否为同一个 _通过下标判定
	private int lastChooseItemIndex = -1;
	private int currentChooseItemIndex = -1;
	private float lastScrollViewDataX = -10f;

	/// <summary>
	/// 检测鼠标按下_获取游戏对象组件，传值
	/// </summary>
	void ButtonDownEvent(GameObject go)
	{
		//判定多点触控
		if (Input.touchCount <= 1) 
		{
			// A press that starts while more than one finger is down is ignored, so currentDownGo
			// and the flags keep the earlier press.
			currentDownGo = go;
			if (!go.name.Equals ("GrayBackground")) 
			{
				// The press sound plays for every object except one named GrayBackground.
				MusicController.instance.PlayPointMusic (20001);
			}
			ButtonDownAnim (go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		}
	
	}

	/// <summary>
	/// 接收鼠标松开动作的回调方法_按钮动画
	/// </summary>
	void ButtonUpEvent(GameObject go)
	{
		// Lifting the finger only plays the spring-back animation; the click flag is left set, so
		// an ordinary tap still runs its click.
		if (isCanPlayUpAnim) 
		{
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}

	void ButtonExitEvent(GameObject go)
	{
		if (isCanPlayUpAnim) 
		{
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			// Leaving the button also cancels its click, unlike ButtonUpEvent.
			isCanExecuteClickEvent = false;
		}
	}

	/// <summary>
	/// 添加点击事件_按下 点击放开 出按钮区域 就执行这三个方法
	/// </summary>
	void AddDownUpAndExitEvent(Button button)
	{
		// The handlers are assigned with =, so each one replaces any handler set earlier on that
		// listener.
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	/// <summary>
	/// 按钮下按动画
	/// </summary>
	void ButtonDownAnim(GameObject go)
	{
		// The close button gets no press animation but still gets the sound and the click check.
		if (go.name.Equals ("CloseButton")) 
		{
			return;
		}
		//播放当前按钮的动画
		Animation _animation = go.transform.GetComponent<Animation>();
		// An object without an Animation component gets no animation and raises no error.
		if (_animation != null) 
		{
			_animation.Play ("ButtonOnclickDown");
		}
	}

	/// <summary>
	/// 按钮上弹动画
	/// </summary>
	void ButtonUpAnim(GameObject go)
	{
		if (go == null) 
		{
			return;
		}
		if (go.name.Equals ("CloseButton")) 
		{
			return;
		}
		//播放当前按钮的动画
		Animation _animation = go.transform.GetComponent<Animation>();
		if (_animation != null) 
		{
			_animation.Play ("ButtonOnclickUp");
		}
	}
	#endregion

	/// <summary>
	/// 打开小区域界面
	/// </summary>
	public void OpenSmallArea(BioWorkAreaBtnCont bioWorkAreaBtnCont){
		// The small-area controller gets its data before the panel is shown and its open animation
		// plays.
		BioWorkSmallArea2018.Instance.Init(bioWorkAreaBtnCont);
		biologyWork2018UI.SmallArea.gameObject.SetActive(true);
		//播放动画
		biologyWork2018UI.SmallAreaAnim.Play("UIOpenAnimation");
	}

	/// <summary>
	/// 收获小区域
	/// </summary>
	public void HarvestSmallArea(BiologyWorkDataBase _biologyWorkDataBase, MySmallArea2018 _mySmallArea2018
		,BioWorkAreaBtnCont _bioWorkAreaBtnCont,bool _isOpenSmallArea2018){
		//如果仓库满了，那么提示玩家
		if (MyData.dicMaterialOverflowState [100]) 
		{
			// When the overflow flag under key 100 is set, only a hint is shown and the harvest
			// panel doesn't open.
			WaitOpenHint.Instance.TextHint("仓库已满");
			return;
		}
		BioWorkFinHarMgr2018.Instance.OpenInit(_biologyWorkDataBase, _mySmallArea2018
			, _bioWorkAreaBtnCont,_isOpenSmallArea2018);
	}

	/// <summary>
	/// 打开生物资源选择界面
	/// </summary>
	public void OpenChooseBio(){
		// Passes this object to UIMgr.ShowUI as the load listener for the chooser screen.
		UIMgr.Instance.ShowUI ("BiologyWorkChooseBiology2018", typeof(BioWorkChoBioMgr2018),
			"Canvas/MainCanvas/Panel", this, null, false);
	}

	/// <summary>
	/// 实时跟随方法
	/// </summary>
	private void SmallMapFollow(Vector2 data){
		// The scroll value passed in isn't used; the frame position is worked out again from the
		// content's local position, the same way Awake does it.
		biologyWork2018UI.Screen.localPosition = biologyWork2018UI.BiologyWorkMapContent.localPosition * smallMapScallCoefficient * -1;
	}
	/// <summary>
	/// 检查小区域按钮是否在屏幕内，在则显示，不在则隐藏
	/// </summary>
	private void JudgeSmallScreenInTheScreen(){

		foreach (BioWorkAreaBtnCont _BioWorkAreaBtnCont in dicBioWorkAreaBtnCont.Values) {

			if (MyTools.JudgeTransInTheScreen_2 (_BioWorkAreaBtnCont.transform, screenOffset_LeftDown, screenOffset_RightUp)) {
				if (!_BioWorkAreaBtnCont.areaButtonUI.SmallAreaButtonItemGo.activeSelf) {
					_BioWorkAreaBtnCont.areaButtonUI.SmallAreaButtonItemGo.SetActive (true);
				}
			} else {
				if (_BioWorkAreaBtnCont.areaButtonUI.SmallAreaButtonItemGo.activeSelf) {
					_BioWorkAreaBtnCont.areaButtonUI.SmallAreaButtonItemGo.SetActive (false);
				}
			}
		}
	}
		/// <summary>
		/// Both load-listener callbacks are empty, so nothing happens when the chooser screen loads
		/// or fails to load.
		/// </summary>
		public void Failure()
		{
		}

		public void FiniSh(BaseUI ui)
		{
		}
}
