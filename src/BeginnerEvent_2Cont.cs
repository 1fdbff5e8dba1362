/*
 * Runs a tutorial dialogue panel that can reveal a drawing. Awake maps the UI, spawns a pooled
 * drawing viewer into the content area, hides the star, talk and drawing panels, and stops camera
 * movement. Show_2 shows the star with a line of talk. Show_3 shows the talk and the given
 * drawing, then lets the viewer run its post-animation step once the open animation ends.
 * ShowButton forwards to the guidance manager's event-4 button.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class BeginnerEvent_2Cont : MonoBehaviour
{
	public static BeginnerEvent_2Cont instance;

	public BeginnerEvent_2UI ui;

	Beginner_GetDrawingController getDrawingController;

	void Awake()
	{
		instance = this;

		ui = new BeginnerEvent_2UI (transform);

		// Parenting under BiologyContent and centering the viewer makes it move with that
		// content's open animation.
		Transform drawingTrans = MyPoolManager.instance.GetGameObj ("GetDrawing", ui.BiologyContent).transform;
		drawingTrans.localPosition = Vector3.zero;
		getDrawingController = drawingTrans.gameObject.AddComponent<Beginner_GetDrawingController> ();
		getDrawingController.Init ();

		Show_1 ();

		MyCameraCollerNew.Instance.IsCameraMove = false;
	}

	public void Show_1()
	{
		if (ui.StarGo.activeSelf) {
			ui.StarGo.SetActive (false);
		}

		if (ui.TalkContentGo.activeSelf) {
			ui.TalkContentGo.SetActive (false);
		}

		if (ui.GetDrawingGo.activeSelf) {
			ui.GetDrawingGo.SetActive (false);
		}
	}

	public void Show_2(string talk)
	{
		ui.StarGo.SetActive (true);

		ui.TalkContentGo.SetActive (true);
		ui.TalkText.text = talk;
	}

	public void Show_3(string talk, int drawingID)
	{
		ui.StarGo.SetActive (false);

		ui.TalkContentGo.SetActive (true);
		ui.TalkText.text = talk;

		// ShowInit receives the single ID both on its own and as a one-element list.
		List<int> listDrawingID = new List<int> ();
		listDrawingID.Add (drawingID);
		getDrawingController.ShowInit (drawingID, true, false, listDrawingID);

		ui.GetDrawingGo.SetActive (true);

		ui.BiologyContentAnim.Play ("UIOpenAnimation");
		StartCoroutine (IeShow_3 ());
	}

	IEnumerator IeShow_3()
	{
		// Waits 0.1 s, then polls every frame until the open animation stops, so GetBpAfterAnim
		// runs only after the panel has finished opening.
		yield return new WaitForSeconds (0.1f);

		while (ui.BiologyContentAnim.isPlaying) {
			yield return null;
		}
		getDrawingController.GetBpAfterAnim ();
	}

	public void ShowButton()
	{
		if(BeginnerGuidanceManager2018.instance != null)
		{
			BeginnerGuidanceManager2018.instance.ShowButton_Event4 ();
		}
	}

	public void _Destroy()
	{
		Destroy (gameObject);
	}
}

public class BeginnerEvent_2UI
{
	public Transform BeginnerEvent_2;
	public Image Bg;
	public GameObject StarGo;
	public GameObject TalkContentGo;
	public Text TalkText;
	public GameObject GetDrawingGo;
	public Transform BiologyContent;
	public Animation BiologyContentAnim;

	/// <summary>
	/// Every child is found by a fixed name; TalkText and BiologyContent are nested one level down.
	/// </summary>
	public BeginnerEvent_2UI(Transform trans)
	{
		BeginnerEvent_2 = trans;
		Bg = BeginnerEvent_2.Find ("Bg").GetComponent<Image> ();
		StarGo = BeginnerEvent_2.Find ("Star").gameObject;
		TalkContentGo = BeginnerEvent_2.Find ("TalkContent").gameObject;
		TalkText = TalkContentGo.transform.Find ("TalkText").GetComponent<Text> ();
		GetDrawingGo = BeginnerEvent_2.Find ("GetDrawing").gameObject;
		BiologyContent = GetDrawingGo.transform.Find ("BiologyContent");
		BiologyContentAnim = BiologyContent.GetComponent<Animation> ();
	}
}
