/*
 * Base MonoBehaviour that holds shared press, scroll and finger-count flags for UI scripts. All of
 * its lifecycle methods are empty except Update, which blocks clicks while several fingers touch
 * the screen.
 */
using UnityEngine;

public class VelbenoUIBase : MonoBehaviour
{
		//鼠标点下时的物体
		protected GameObject currentDownGo;
		/**********************************************************************/
		/*****************************关于播放动画标志组*************************/
		/**********************************************************************/
		//由左上角一个物体需要播放的动画是否可以播放(默认为可以)监听
		protected bool isCanPlayUpAnim = true;
		//用于判断是否可以执行点击事件的标志
		protected bool isCanExecuteClickEvent;
		/**********************************************************************/
		/***********************关于ScrollView标志组***************************/
		/**********************************************************************/
		protected float lastScrollViewDataX = -10;
		//给定x方向的偏移量
		protected float scrollView_X_MoveDiatance;
		//给定y方向的偏移量
		protected float scrollView_Y_MoveDiatance;
		/**********************************************************************/
		/***********************关于跟踪手指数量标志组*************************/
		/**********************************************************************/
		protected int downFingerNum;

		/// <summary>
		/// These methods are not virtual, so a subclass that declares a method with the same name
		/// hides this one rather than overriding it.
		/// </summary>
		protected void Awake ()
		{

		}

		protected void Start ()
		{

		}

		protected void OnEnable ()
		{

		}

		protected void OnDisable ()
		{

		}

		protected void Update ()
		{
				// On every frame with two or more touches, the up animation is blocked and
				// isCanExecuteClickEvent is cleared. Handlers that check that flag then skip the
				// press. Nothing here sets either flag back to true.
				if (Input.touchCount > 1) {
						if (isCanPlayUpAnim) {
								isCanPlayUpAnim = false;
						}
						isCanExecuteClickEvent = false;
				}
		}
}
