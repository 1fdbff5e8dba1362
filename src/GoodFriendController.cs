/*
 * Drives one row of the friend list for myFriend. Awake caches child objects by path and wires the
 * row and the add button to the shared press handlers. OnEnable picks the interaction icon and the
 * selection marker, and Start fills in the name, portrait, gender and level. A tap on the row
 * opens the delete panel when DelState is true; otherwise it travels to the friend's home through
 * a transition and a delayed async scene load. The press handlers and the per-frame touch checks
 * decide whether a tap still counts as a click.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using proto;
using RequestUser = proto.RequestUser;
using UnityEngine.SceneManagement;

public class GoodFriendController : MonoBehaviour {

	/// <summary>
	/// Must be assigned before the object becomes active, since OnEnable reads it before Start
	/// runs.
	/// </summary>
	public RequestUser.UserFriends myFriend;
	/// <summary>
	/// Backing field of DelState; on a tap it chooses between deleting the friend and visiting.
	/// </summary>
	private bool delState;

	private string path_obj_InteractiveImageBg = "PlayerFriendItem/InteractiveImageBg";
	private string path_obj_VisitorShow = "PlayerFriendItem/VisitorShow";
	private string path_obj_NormalShow = "PlayerFriendItem/NormalShow";
	private string path_obj_DestroyShow = "PlayerFriendItem/DestroyShow";
	private string path_obj_SelectedImage = "PlayerFriendItem/SelectedImage";

	private string path_img_PlayerHead = "PlayerFriendItem/PlayerPortrait";
	private string path_img_InteractiveImageBg_Content = "PlayerFriendItem/InteractiveImageBg/Image";
	private string path_img_PlayerSex = "PlayerFriendItem/GenderImage";
	private string path_txt_PlayerNickName_NormalShow = "PlayerFriendItem/NormalShow/PlayerName";
	private string path_txt_PlayerLevel_NormalShow = "PlayerFriendItem/NormalShow/PlayerLevel";
	private string path_txt_PlayerNickName_DestroyShow = "PlayerFriendItem/DestroyShow/PlayerName";
	private string path_txt_PlayerLevel_DestroyShow = "PlayerFriendItem/DestroyShow/PlayerLevel";
	private string path_btn_PlayerFriendItem = "PlayerFriendItem";
	private string path_btn_AddThisFriendButton = "PlayerFriendItem/VisitorShow/AddThisFriendButton";

	private GameObject obj_InteractiveImageBg;
	private GameObject obj_VisitorShow;
	private GameObject obj_NormalShow;
	private GameObject obj_DestroyShow;
	private GameObject obj_SelectedImage;

	private UnityEngine.UI.Button btn_PlayerFriendItem;
	private UnityEngine.UI.Button btn_AddThisFriendButton;

	private UnityEngine.UI.Text txt_PlayerNickName_NormalShow;
	private UnityEngine.UI.Text txt_PlayerLevel_NormalShow;
	private UnityEngine.UI.Text txt_PlayerNickName_DestroyShow;
	private UnityEngine.UI.Text txt_PlayerLevel_DestroyShow;

	private UnityEngine.UI.Image img_PlayerHead;
	private UnityEngine.UI.Image img_PlayerSex;
	private UnityEngine.UI.Image img_InteractiveImageBg_Content;

	/// <summary>
	/// True from a pointer down until the release visuals have played once.
	/// </summary>
	private bool isCanPlayUpAnim = true;

	private GameObject currentDownGo;
	/// <summary>
	/// Gate for OnCliclHit. It is set on pointer down and cleared by a second finger, a pointer
	/// exit, a drag past 50 units, or once a click has been handled.
	/// </summary>
	private bool isCanExecuteClickEvent = false;
	private float scrollView_X_MoveDiatance = 0f;
	private float scrollView_Y_MoveDiatance = 0f;
	private float lastScrollViewDataX = -10f;
	private int downFingerNum = 0;

	/// <summary>
	/// Holds the operation returned by the scene load started in ChangScene.
	/// </summary>
	AsyncOperation async;

	void Awake () {
		InitCompont ();
	}
	
	void Start () {
		InitData ();
	}

	void OnEnable(){
		// Scale is reset to one each time the row is enabled.
		transform.localScale = Vector3.one;
		// If loveState is 0 the icon is the heart sprite. Otherwise, if pickState is 0 it is the
		// trash sprite. When both are nonzero the icon background is hidden.
		if (myFriend.loveState == 0) {
			img_InteractiveImageBg_Content.sprite = MyPoolManager.instance.GetSprite ("heart");
		} else if (myFriend.pickState == 0) {
			img_InteractiveImageBg_Content.sprite = MyPoolManager.instance.GetSprite ("trash");
		} else {
			obj_InteractiveImageBg.SetActive (false);
		}
		// The marker shows only while visiting a friend, and only on the row whose friendID
		// matches MyData.friendID; at home no row is marked.
		if (MyData.inMyHome) {
			obj_SelectedImage.SetActive (false);
		} else {
			if (MyData.friendID.Equals (myFriend.friendID)) {
				//设置被选中的动画
				obj_SelectedImage.SetActive (true);
			} else {
				//设置不被选中的动画
				obj_SelectedImage.SetActive (false);
			}
		}
	}

	void OnDisable(){
	}
	
	/// <summary>
	/// A second finger plays the release visuals once and voids the click before the finger checks
	/// run.
	/// </summary>
	void Update () {
		if (Input.touchCount > 1) {
			if (isCanPlayUpAnim) {
				ButtonUpAnim (currentDownGo);
				isCanPlayUpAnim = false;
			}
			isCanExecuteClickEvent = false;
		} 
		MyFingerController();
	}
	public void Failure(){

	}
	public void FiniSh(BaseUI ui){

	}

	/// <summary>
	/// With one finger, deltas are summed while a press is live. For example, y moves of 30 and 25
	/// reach 55, at least 50, so the row press becomes a scroll: the click is voided and the sums
	/// reset. With no finger down the sums are cleared.
	/// </summary>
	public void MyFingerController(){
		if (Input.touchCount > 1) {
			if (isCanPlayUpAnim) {
				ButtonUpAnim (currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;
			}
		} else if (Input.touchCount == 1) {

			if (isCanPlayUpAnim) {
				scrollView_X_MoveDiatance += Input.touches [0].deltaPosition.x;
				scrollView_Y_MoveDiatance += Input.touches [0].deltaPosition.y;

				if (Mathf.Abs (scrollView_X_MoveDiatance) >= 50f || Mathf.Abs (scrollView_Y_MoveDiatance) >= 50f) {
					isCanExecuteClickEvent = false;
					isCanPlayUpAnim = false;
					ButtonUpAnim (currentDownGo);
					scrollView_X_MoveDiatance = 0f;
					scrollView_Y_MoveDiatance = 0f;
				}
			}

		} else {
			scrollView_X_MoveDiatance = 0f;
			scrollView_Y_MoveDiatance = 0f;
		}
	}

	/// <summary>
	/// A press made while another finger is down is ignored. Each press handled here plays sound
	/// 20001 unless the object is named GrayBackground, and it arms the click gate.
	/// </summary>
	private void ButtonDownEvent(UnityEngine.GameObject go){
		if (Input.touchCount <= 1) {
			currentDownGo = go;
			if (!go.name.Equals ("GrayBackground")) {
				MusicController.instance.PlayPointMusic(20001);
			}
			ButtonDownAnim (go);
			isCanExecuteClickEvent = true;
			isCanPlayUpAnim = true;
		} 
	}
	/// <summary>
	/// Release plays the up animation but leaves the gate set, so the row's onClick can still act
	/// on this press.
	/// </summary>
	private void ButtonUpEvent(UnityEngine.GameObject go){
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	/// <summary>
	/// Leaving the pressed object cancels both the visuals and the click.
	/// </summary>
	private void ButtonExitEvent(UnityEngine.GameObject go){
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}

	}
	private void AddDownUpAndExitEvent(UnityEngine.UI.Button button){
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	//按钮按下时播放相应动画
	private void ButtonDownAnim(UnityEngine.GameObject go){
		if (go.name.Equals ("特殊情况") || go.name.Equals ("特殊情况")) {
		} else if (go.name.Equals ("特殊情况")) {
			go.transform.GetComponent<UnityEngine.Animation> ().Play ("ButtonOnclickDown");
			go.transform.GetChild(0).gameObject.SetActive (false);
			go.transform.GetChild(1).gameObject.SetActive (true);
		} else {
			// Any other pressed object plays ButtonOnclickDown on its own Animation component, so
			// each button wired here needs one.
			go.transform.GetComponent<UnityEngine.Animation>().Play ("ButtonOnclickDown");
		}
	}
	//按钮抬起时播放相应动画
	private void ButtonUpAnim(UnityEngine.GameObject go){
		// currentDownGo is null before the first press, so touches before then do nothing here.
		if (go == null || go.name.Equals ("特殊情况")) {
		} else if (go.name.Equals ("特殊情况")) {
			go.transform.GetComponent<UnityEngine.Animation> ().Play ("ButtonOnclickUp");
			go.transform.GetChild(0).gameObject.SetActive (true);
			go.transform.GetChild(1).gameObject.SetActive (false);
		} else {
			go.transform.GetComponent<UnityEngine.Animation>().Play ("ButtonOnclickUp");
		}
	}
	/// <summary>
	/// Runs in Awake, so the references and the click listener exist before OnEnable and Start use
	/// them.
	/// </summary>
	private void InitCompont(){
		FindText ();
		FindButton ();
		FindGameObject ();
		FindTransform ();
		FindImage ();
	}
	//存储所有的Text类型组件
	private void FindText(){
		txt_PlayerNickName_NormalShow = transform.Find(path_txt_PlayerNickName_NormalShow).GetComponent<UnityEngine.UI.Text>();
		txt_PlayerLevel_NormalShow = transform.Find(path_txt_PlayerLevel_NormalShow).GetComponent<UnityEngine.UI.Text>();
		txt_PlayerNickName_DestroyShow = transform.Find(path_txt_PlayerNickName_DestroyShow).GetComponent<UnityEngine.UI.Text>();
		txt_PlayerLevel_DestroyShow = transform.Find(path_txt_PlayerLevel_DestroyShow).GetComponent<UnityEngine.UI.Text>();
	}
	//存储所有的Button类型组件
	private void FindButton(){
		btn_PlayerFriendItem = transform.Find(path_btn_PlayerFriendItem).GetComponent<UnityEngine.UI.Button>();
		btn_AddThisFriendButton = transform.Find(path_btn_AddThisFriendButton).GetComponent<UnityEngine.UI.Button>();
		// The down handler arms the gate that OnCliclHit requires, so a click with no recorded
		// press, or one that turned into a drag, does nothing.
		AddDownUpAndExitEvent (btn_PlayerFriendItem);
		AddDownUpAndExitEvent (btn_AddThisFriendButton);
		btn_PlayerFriendItem.onClick.AddListener (OnCliclHit);
	} 
	//存储所有的GameObject类型组件
	private void FindGameObject(){
		obj_InteractiveImageBg = transform.Find(path_obj_InteractiveImageBg).gameObject;
		obj_VisitorShow = transform.Find(path_obj_VisitorShow).gameObject;
		obj_NormalShow = transform.Find(path_obj_NormalShow).gameObject;
		obj_DestroyShow = transform.Find(path_obj_DestroyShow).gameObject;
		obj_SelectedImage = transform.Find(path_obj_SelectedImage).gameObject;
	} 
	//存储所有的Transform类型组件
	private void FindTransform(){
	} 
	//存储所有的Image类型组件
	private void FindImage(){
		img_PlayerHead = transform.Find (path_img_PlayerHead).GetComponent<UnityEngine.UI.Image>();
		img_InteractiveImageBg_Content = transform.Find (path_img_InteractiveImageBg_Content).GetComponent<UnityEngine.UI.Image>();
		img_PlayerSex = transform.Find (path_img_PlayerSex).GetComponent<UnityEngine.UI.Image>();
	} 

	private void InitData(){
			// Start always resets the row to the normal layout, so a DelState set before Start is
			// not shown until it is assigned again.
			obj_DestroyShow.SetActive (false);
			obj_NormalShow.SetActive (true);
			obj_VisitorShow.SetActive (false);
			FFlush (myFriend.friendGrade, myFriend.friendSex);
	}

	/// <summary>
	/// The name and level are written to both the normal and destroy layouts, so toggling DelState
	/// needs no refresh.
	/// </summary>
	private void FFlush(int level,string sex){
		txt_PlayerNickName_NormalShow.text = myFriend.friendName;
		txt_PlayerNickName_DestroyShow.text = myFriend.friendName;
		img_PlayerHead.sprite = MyPoolManager.instance.GetSprite (myFriend.friendHead);
		if (sex.Equals ("1")) {
			img_PlayerSex.sprite = MyPoolManager.instance.GetSprite ("icon_Boy");
		} else {
			img_PlayerSex.sprite = MyPoolManager.instance.GetSprite ("icon_Girl");
		}
		// Language 0 puts the level label before the number and other languages put it after. For
		// example, level 12 gives the label followed by 12, or 12 followed by the label.
		if (MyData.LanguageID == 0) {
			txt_PlayerLevel_NormalShow.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + level;
			txt_PlayerLevel_DestroyShow.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + level;
		} else {
			txt_PlayerLevel_NormalShow.text = level + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
			txt_PlayerLevel_DestroyShow.text = level + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
		}
	}
	//处于被删除状态
	public void ShowDel(){
		obj_NormalShow.SetActive (false);
		obj_DestroyShow.SetActive (true);
	}
	//处于正常状态
	public void ShowNomal(){
		obj_NormalShow.SetActive (true);
		obj_DestroyShow.SetActive (false);
	}
	//点击好友标签的响应
	private void OnCliclHit(){
		// The gate is cleared after acting, so a second click event from the same press is
		// ignored.
		if (!isCanExecuteClickEvent) {
			return;
		}
		if (delState) {
			DelFriend ();
		} else {
			GoFriendHome ();
		}
		isCanExecuteClickEvent = false;
	}
	//进入好友家
	private void GoFriendHome(){
		// The gate is still set when this is called from OnCliclHit. If this friend's home is
		// already the current one, only a hint is shown.
		if (isCanExecuteClickEvent) {
			if (MyData.friendID.Equals (myFriend.friendID)) {
				WaitOpenHint.Instance.TextHint ("当前在好友家");
				return;
			}
			InitFriendHome ();
		}
		isCanExecuteClickEvent = false;
	}
	//删除好友
	private void DelFriend(){
		// Both branches pass this friend to DelFriendController through its static fields and
		// point the controller at this row. The first branch reuses the panel already registered
		// under DestroyFriendPanel; the second creates it.
		if (MyFriendPrefab2018Activity.instance.alreadyOpenObject.ContainsKey ("DestroyFriendPanel")) {
			DelFriendController.friendID = myFriend.friendID;
			DelFriendController.userFriends = myFriend;
			MyFriendPrefab2018Activity.instance.objController.SetActive (true);
			DelFriendController.instance.currentObj = this.gameObject;
			MyFriendPrefab2018Activity.instance.alreadyOpenObject["DestroyFriendPanel"].gameObject.SetActive (true);
		} else {
			DelFriendController.friendID = myFriend.friendID;
			MyFriendPrefab2018Activity.instance.objController.SetActive (true);
			GameObject returnObj = MyPoolManager.instance.GetGameObj ("DestroyFriendPanel",MyFriendPrefab2018Activity.instance.objController.transform);
			// Registering the panel makes later deletes take the reuse branch with the same panel.
			MyFriendPrefab2018Activity.instance.alreadyOpenObject.Add ("DestroyFriendPanel",returnObj);
			DelFriendController.userFriends = myFriend;
			DelFriendController classes = returnObj.AddComponent<DelFriendController> ();
			classes.currentObj = this.gameObject;
		}

	}
	//获取或设置是否处于删除状态
	public bool DelState{
		get{ return delState; }
		set{ 
			delState = value;
			if (delState) {
				ShowDel ();
			} else {
				ShowNomal ();
			}
		}
	}
	//切换场景
	public void ChangScene(){
		// isGoFriend is set before the async load of the Current scene starts.
		MyChangScene.isGoFriend = true;
		async = SceneManager.LoadSceneAsync ("Current");
		MyTools.ChangScene ();
	}
	//设置被选中状态
	public void SelectState(){
	}
	//设置未选中状态
	public void NotSelectState(){
	}
	//设置玩家进入好友家的数据
	private void InitFriendHome(){
		// Recording this friend as current is also what makes the selection marker and the
		// already-here check match this friend.
		MyData.inMyHome = false;
		MyData.friendID = myFriend.friendID;
		GameObject.FindWithTag("prompt").transform.GetChild (0).gameObject.SetActive (true);
		SceneAnimationController.instance.ChangeScene ();
		// Invoke finds ChangScene by its name, so renaming that method silently stops the scene
		// load. The load starts one second after the transition begins.
		Invoke ("ChangScene",1f);
	}

}
