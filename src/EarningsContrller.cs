/*
 * Shows the offline-earnings panel. Awake looks up the child Text and Transform components by
 * path. Start then writes the static time and gold into the panel, adds that gold to MyCheckstand,
 * and spawns one profit row per nonzero material count and one per entry of
 * market_biologyHomeList. The statics are read only in Start, so they must be filled before the
 * panel starts. While the panel is enabled, camera movement is off, and per-frame touch checks
 * cancel a button press on a second finger or on a drag of 50 units.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class EarningsContrller : MonoBehaviour {

	/// <summary>
	/// Read once by InitDate; each entry produces one row, and its BoneID picks which of two image
	/// slots that row uses.
	/// </summary>
	public static List<MyBiologyHome> market_biologyHomeList = new List<MyBiologyHome>();
	public static Dictionary<int, int> marketr_MaterialDic = new Dictionary<int, int>();

	private string mDetailedListTitle = "StartGameProfitTitle";

	private string path_txt_OffLineLongText = "AllText/OffLineLongText";
	private string path_txt_OffLineIncomeText = "AllText/OffLineIncomeText";
	private string path_txt_SaleOfDetailsText = "AllText/SaleOfDetailsText";
	private string path_txt_OffLineTimeNumber = "AllText/OffLineTimeNumber";
	private string path_txt_OffLineIncomeNumber = "AllText/OffLineIncomeNumber";
	private string path_trans_StartGameSellContent = "ScrollView/Viewport/Content";
	private UnityEngine.UI.Text txt_OffLineLongText;
	private UnityEngine.UI.Text txt_OffLineIncomeText;
	private UnityEngine.UI.Text txt_SaleOfDetailsText;
	private UnityEngine.UI.Text txt_OffLineTimeNumber;
	private UnityEngine.UI.Text txt_OffLineIncomeNumber;
	private Transform trans_StartGameSellContent;

	/// <summary>
	/// True from a pointer down until the release visuals have played once, so the up animation
	/// plays at most once per press.
	/// </summary>
	private bool isCanPlayUpAnim = true;

	private GameObject currentDownGo;
	/// <summary>
	/// Set on pointer down and cleared by a second finger, a pointer exit or a drag past the
	/// threshold; it records whether the press still counts as a click.
	/// </summary>
	private bool isCanExecuteClickEvent = false;
	/// <summary>
	/// Drag summed from touch deltas since the press; reset when no finger is down or once the
	/// threshold trips.
	/// </summary>
	private float scrollView_X_MoveDiatance = 0f;
	private float scrollView_Y_MoveDiatance = 0f;
	private float lastScrollViewDataX = -10f;
	private int downFingerNum = 0;

	/// <summary>
	/// Both statics are read only in InitDate: time is formatted by MyTools.CountDown_OneBlank and
	/// gold is shown and added to the player's total.
	/// </summary>
	public static int time = 0;
	public static int gold = 0;
	/// <summary>
	/// Components are looked up in Awake so the references exist before Start's InitDate writes to
	/// them.
	/// </summary>
	private void Awake(){
		Init();
	}

	private void Start () {
		InitDate();
	}

	/// <summary>
	/// Camera movement stays off for as long as the panel is enabled and is switched back on when
	/// it is disabled.
	/// </summary>
	private void OnEnable(){
		MyCameraCollerNew.Instance.IsCameraMove = false;
	}

	private void OnDisable(){
		MyCameraCollerNew.Instance.IsCameraMove = true;
	}
	
	/// <summary>
	/// A second finger ends the current press: the up animation plays once and the click is voided,
	/// then MyFingerController runs its own checks.
	/// </summary>
	private void Update () {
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
	/// With one finger, deltas are summed while a press is live. For example, x moves of 20, 20 and
	/// 15 reach 55, which is at least 50, so the press is cancelled like a drag and both sums
	/// return to zero. With no finger down the sums are cleared, so the next press starts from
	/// zero.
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
	/// A press made while another finger is down is ignored and the earlier press state is kept.
	/// Each press handled here plays sound 20001 unless the object is named GrayBackground.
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
	/// Releasing plays the up animation but leaves the click flag set, so the button's click still
	/// counts.
	/// </summary>
	private void ButtonUpEvent(UnityEngine.GameObject go){
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
		}
	}
	/// <summary>
	/// Leaving the button cancels both the visuals and the click.
	/// </summary>
	private void ButtonExitEvent(UnityEngine.GameObject go){
		if (isCanPlayUpAnim) {
			ButtonUpAnim (currentDownGo);
			isCanPlayUpAnim = false;
			isCanExecuteClickEvent = false;
		}

	}
	/// <summary>
	/// The handlers are assigned, not added, so calling this again replaces any earlier down, up
	/// and exit handlers.
	/// </summary>
	private void AddDownUpAndExitEvent(UnityEngine.UI.Button button){
		EventTriggerListener.Get (button.gameObject).onDown = ButtonDownEvent;
		EventTriggerListener.Get (button.gameObject).onUp = ButtonUpEvent;
		EventTriggerListener.Get (button.gameObject).onExit = ButtonExitEvent;
	}

	//按钮按下时播放相应动画
	private void ButtonDownAnim(UnityEngine.GameObject go){
		if (go.name.Equals ("关闭按钮") || go.name.Equals ("关闭按钮")) {
		} else if (go.name.Equals ("确认购买") || go.name.Equals ("取消购买")) {
			// A press swaps the button's two children, hiding child 0 and showing child 1;
			// ButtonUpAnim reverses this.
			go.transform.GetComponent<UnityEngine.Animation> ().Play ("ButtonOnclickDown");
			go.transform.GetChild(0).gameObject.SetActive (false);
			go.transform.GetChild(1).gameObject.SetActive (true);
		}
	}
	//按钮抬起时播放相应动画
	private void ButtonUpAnim(UnityEngine.GameObject go){
		// currentDownGo is null until the first press, so a touch before any press does nothing
		// here.
		if (go == null || go.name.Equals ("关闭按钮")) {
		} else if (go.name.Equals ("确认购买") || go.name.Equals ("取消购买")) {
			go.transform.GetComponent<UnityEngine.Animation> ().Play ("ButtonOnclickUp");
			go.transform.GetChild(0).gameObject.SetActive (true);
			go.transform.GetChild(1).gameObject.SetActive (false);
		}
	}

	/// 
	/// 寻找到所有的组件
	/// 
	private void Init(){
		FindText ();
		FindButton ();
		FindGameObject ();
		FindTransform ();
		FindImage ();
	}
	//存储所有的Text类型组件
	private void FindText(){
		txt_OffLineLongText = base.transform.Find(path_txt_OffLineLongText).GetComponent<UnityEngine.UI.Text>();
		txt_OffLineIncomeText = base.transform.Find(path_txt_OffLineIncomeText).GetComponent<UnityEngine.UI.Text>();
		txt_SaleOfDetailsText = base.transform.Find(path_txt_SaleOfDetailsText).GetComponent<UnityEngine.UI.Text>();
		txt_OffLineTimeNumber = base.transform.Find(path_txt_OffLineTimeNumber).GetComponent<UnityEngine.UI.Text>();
		txt_OffLineIncomeNumber  = base.transform.Find(path_txt_OffLineIncomeNumber).GetComponent<UnityEngine.UI.Text>();
	}
	//存储所有的Button类型组件
	private void FindButton(){
	}
	//存储所有的GameObject类型组件
	private void FindGameObject(){
	}
	//存储所有的Transform类型组件
	private void FindTransform(){
		trans_StartGameSellContent = base.transform.Find(path_trans_StartGameSellContent);
	}
	//存储所有的Image类型组件
	private void FindImage(){
	}

	private void InitDate(){
		txt_OffLineTimeNumber.text = MyTools.CountDown_OneBlank(time);
		txt_OffLineIncomeNumber.text = gold.ToString();
		// Gold is set to the current gold field plus the offline amount, once for each Start of
		// this panel.
		MyCheckstand.instance.Gold = MyCheckstand.instance.gold + gold; //离线挂机获得的金币

		//获得的材料数字（生物术士原料）
		foreach (int key in marketr_MaterialDic.Keys) {
			if (marketr_MaterialDic[key] == 0 ) {
				continue;
			}
			Transform itemObj = MyPoolManager.instance.GetGameObj("DL_ProfitItem_1",trans_StartGameSellContent).transform;
			// Each row has two layouts under its first child: child 1 for materials and child 2
			// for list entries. Both are set explicitly so exactly one of them shows, whatever
			// state the row arrives in.
			itemObj.GetChild(0).GetChild(2).gameObject.SetActive (false);
			itemObj.GetChild(0).GetChild(1).gameObject.SetActive (true);
			itemObj.GetChild(0).GetChild(1).GetChild(0).GetComponent<UnityEngine.UI.Image> ().sprite = MyPoolManager.instance.GetSprite (MyDictionary.dicMaterial [key].MaterialPic);
			itemObj.GetChild(0).GetChild(1).GetChild(2).GetComponent<UnityEngine.UI.Text> ().text = marketr_MaterialDic [key].ToString ();
		}
		for (int i = 0; i < market_biologyHomeList.Count; i++) {
			Transform itemObj = MyPoolManager.instance.GetGameObj("DL_ProfitItem_1",trans_StartGameSellContent).transform;
			itemObj.GetChild(0).GetChild(1).gameObject.SetActive (false);
			itemObj.GetChild(0).GetChild(2).gameObject.SetActive (true);
			// A BoneID of 0 uses the first image slot under the layout and any other value uses
			// the second; the unused slot is hidden.
			if (market_biologyHomeList [i].BoneID == 0) {
				itemObj.GetChild(0).GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive (true);
				itemObj.GetChild(0).GetChild(2).GetChild(1).GetChild(0).gameObject.SetActive (false);
				MyTools.ChangCloth_Image (itemObj.GetChild(0).GetChild(2).GetChild(0).GetChild(0), market_biologyHomeList [i].PartsID,0.35f);
			} else {
				itemObj.GetChild(0).GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive (false);
				itemObj.GetChild(0).GetChild(2).GetChild(1).GetChild(0).gameObject.SetActive (true);
				MyTools.ChangCloth_Image (itemObj.GetChild(0).GetChild(2).GetChild(1).GetChild(0), market_biologyHomeList [i].PartsID,0.35f);
			}
		}
	}
}
