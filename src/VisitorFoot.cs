/*
 * Fills one visitor row from haveState, which must be set before Start. Awake caches the name,
 * level and count texts, the portrait and gender images, and the two count badges by child path.
 * Start then writes the values and hides each badge whose count is zero.
 */
using UnityEngine;
using proto;
using RequestUser = proto.RequestUser;

public class VisitorFoot : MonoBehaviour {

	public RequestUser.HaveStateUser haveState;

	private string path_image_Hear = "DL_VisitorItem_2_1/PlayerPortrait";
	private string path_image_Sex = "DL_VisitorItem_2_1/GenderImage";
	private string path_obj_Hear = "DL_VisitorItem_2_1/Type_2/GiveType/LoveType";
	private string path_obj_Like = "DL_VisitorItem_2_1/Type_2/GiveType/LikeType";
	private string path_text_Name = "DL_VisitorItem_2_1/PlayerName";
	private string path_text_Level = "DL_VisitorItem_2_1/PlayerLevel";
	private string path_text_HeartNum = "DL_VisitorItem_2_1/Type_2/GiveType/LoveType/LoveNumber";
	private string path_text_LikeNum = "DL_VisitorItem_2_1/Type_2/GiveType/LikeType/LikeNumber";


	private UnityEngine.UI.Image image_Head;
	private UnityEngine.UI.Image image_Sex;
	private UnityEngine.UI.Text text_Name;
	private UnityEngine.UI.Text text_Level;
	private UnityEngine.UI.Text text_HeartNum;
	private UnityEngine.UI.Text text_LikeNum;
	private GameObject obj_Hear;
	private GameObject obj_Like;

	/// <summary>
	/// Components are looked up in Awake so they exist before Start fills them.
	/// </summary>
	void Awake(){
		initCompont ();
	}

	void Start () {
		InitData ();
	}
	private void initCompont(){
		init_Text ();
		init_GameObject ();
		init_Image ();
	}
	private void init_Text(){
		text_Name = transform.Find (path_text_Name).GetComponent<UnityEngine.UI.Text>();
		text_Level = transform.Find (path_text_Level).GetComponent<UnityEngine.UI.Text>();
		text_HeartNum = transform.Find (path_text_HeartNum).GetComponent<UnityEngine.UI.Text>();
		text_LikeNum = transform.Find (path_text_LikeNum).GetComponent<UnityEngine.UI.Text>();
	}
	private void init_GameObject(){
		obj_Hear = transform.Find (path_obj_Hear).gameObject;
		obj_Like = transform.Find (path_obj_Like).gameObject;
	}
	private void init_Image(){
		image_Head = transform.Find (path_image_Hear).GetComponent<UnityEngine.UI.Image>();
		image_Sex = transform.Find (path_image_Sex).GetComponent<UnityEngine.UI.Image>();
	}
	private void InitData(){
		// A sex of "0" gets the girl icon and any other value gets the boy icon.
		if (haveState.sex.Equals ("0")) {
			image_Sex.sprite = MyPoolManager.instance.GetSprite ("icon_Girl");
		} else {
			image_Sex.sprite = MyPoolManager.instance.GetSprite ("icon_Boy");
		}
		image_Head.sprite = MyPoolManager.instance.GetSprite (haveState.playerPic);
		text_Name.text = haveState.nickname;
		text_Level.text = haveState.grade.ToString();
		text_HeartNum.text = haveState.loveState.ToString();
		text_LikeNum.text = haveState.likeState.ToString();

		// A zero love or like count hides its badge; a nonzero count leaves the badge as it was.
		if (haveState.loveState == 0) {
			obj_Hear.SetActive (false);
		}
		if (haveState.likeState == 0) {
			obj_Like.SetActive (false);
		}
	}

}
