/*
 * Start runs as a coroutine. After 0.3 s it instantiates the Login prefab and hides PianTou under
 * the highest-tagged object; after 2.7 s more it reapplies the login text and shows PianTou; 0.5 s
 * later it destroys itself. OnDisable, which also runs on that destroy, calls ChangeBGM(10001).
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 游戏开始图片
/// </summary>
public class GameStartLogo : MonoBehaviour {
    IEnumerator Start() {
        yield return new WaitForSeconds(0.3f);
        GameObject go = Instantiate(Resources.Load("Login")) as GameObject;
        Transform spine = GameObject.FindWithTag("highest").transform.Find("LoginGame/PianTou");
        spine.gameObject.SetActive(false);
        yield return new WaitForSeconds(2.7f);
        LoginGame.instance.loginGameUI.LanguageInit();

        spine.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Destroy(this.gameObject);
    }

	void OnDisable () {
        MusicController.instance.ChangeBGM(10001);
	}
}
