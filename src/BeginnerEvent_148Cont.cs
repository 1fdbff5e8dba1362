/*
 * Drives a tutorial overlay with up to three pointing hands. Init caches the overlay's children,
 * hides the background and adds a particle component to each hand. HandLocalPosiInit later shows
 * the background and places only the requested hands beside their targets, hiding the others.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class BeginnerEvent_148Cont : MonoBehaviour
{
	/// <summary>
	/// Set in Init, so it stays null until Init is called.
	/// </summary>
	public static BeginnerEvent_148Cont instance;

	public BeginnerEvent_148ContUI ui;

	public void Init()
	{
		instance = this;

		ui = new BeginnerEvent_148ContUI (transform);

		ui.BeginnerBg.gameObject.SetActive (false);

		ui.Hand_Top1.gameObject.AddComponent<BeginnerHand_Particle> ();
		ui.Hand_Top2.gameObject.AddComponent<BeginnerHand_Particle> ();
		ui.Hand_Top3.gameObject.AddComponent<BeginnerHand_Particle> ();
	}

	/// <summary>
	/// Needs Init first, because ui is created there. Each shown hand copies its target's world
	/// position, then in local space has z zeroed and is shifted by (80, 30). A local position of
	/// (100, 200, 5) ends at (180, 230, 0). The Transform for a hidden hand is never read.
	/// </summary>
	public void HandLocalPosiInit(bool hand_1Show, bool hand_2Show, bool hand_3Show, Transform trans1, Transform trans2, Transform trans3)
	{
		ui.BeginnerBg.gameObject.SetActive (true);
		ui.Hands.gameObject.SetActive (true);

		if (hand_1Show) {
			ui.Hand_Top1.gameObject.SetActive (true);
			ui.Hand_Top1.position = trans1.position;
			ui.Hand_Top1.localPosition = new Vector3(ui.Hand_Top1.localPosition.x, ui.Hand_Top1.localPosition.y, 0f) + new Vector3(80f, 30f, 0f);
		} else {
			ui.Hand_Top1.gameObject.SetActive (false);
		}
		if (hand_2Show) {
			ui.Hand_Top2.gameObject.SetActive (true);
			ui.Hand_Top2.position = trans2.position;
			ui.Hand_Top2.localPosition = new Vector3(ui.Hand_Top2.localPosition.x, ui.Hand_Top2.localPosition.y, 0f) + new Vector3(80f, 30f, 0f);
		} else {
			ui.Hand_Top2.gameObject.SetActive (false);
		}
		if (hand_3Show) {
			ui.Hand_Top3.gameObject.SetActive (true);
			ui.Hand_Top3.position = trans3.position;
			ui.Hand_Top3.localPosition = new Vector3(ui.Hand_Top3.localPosition.x, ui.Hand_Top3.localPosition.y, 0f) + new Vector3(80f, 30f, 0f);
		} else {
			ui.Hand_Top3.gameObject.SetActive (false);
		}
	}

	public void Close()
	{
		Destroy (gameObject);
	}
}

public class BeginnerEvent_148ContUI
{
	public Transform BeginnerBg;

	public Transform Hands;
	public Transform Hand_Top1;
	public Transform Hand_Top2;
	public Transform Hand_Top3;

	public BeginnerEvent_148ContUI (Transform trans)
	{
		// Looked up by name; the three hand entries are searched under Hands, not under the root.
		BeginnerBg = trans.Find ("BeginnerBg");

		Hands = trans.Find ("Hands");
		Hand_Top1 = Hands.Find ("Hand_Top1");
		Hand_Top2 = Hands.Find ("Hand_Top2");
		Hand_Top3 = Hands.Find ("Hand_Top3");
	}
}
