/*
 * Runs the reward panel that the leaderboard's reward check button opens. OKButton and
 * GrayBackground both close it through OnClickClose. It tracks presses the same way the
 * leaderboard does: a press sets isCanExecuteClickEvent, and exit, drag or a second finger clears
 * it, so only a clean tap closes the panel. While active it turns camera movement off, and on
 * disable it restores the state it found.
 */
using UnityEngine;
using UnityEngine.UI;
public class RankAwardActivity : BaseUI, UIMgr.ILoadUIListener {

    private string path_btn_OKButton = "RankingAwardContent/OKButton";
    private string path_btn_GrayBackground = "GrayBackground";

    private Button btn_OKButton;
    private Button btn_GrayBackground;

    private bool isCanPlayUpAnim = true;

    private GameObject currentDownGo;

    private bool isCanExecuteClickEvent;

    private float scrollView_X_MoveDiatance;
    private float scrollView_Y_MoveDiatance;

    private int downFingerNum;

    private float lastScrollViewDataX = -10;


    void Awake() {
        Init();
    }

    void Start() {
    }

    /// <summary>
    /// The camera movement state captured in OnEnable for OnDisable to put back; it defaults to
    /// true.
    /// </summary>
    private bool previousCameraMove = true;

    void OnEnable() {
        // Saved before being overwritten, so opening this panel over the leaderboard records
        // false.
        previousCameraMove = MyCameraCollerNew.Instance.IsCameraMove;
        MyCameraCollerNew.Instance.IsCameraMove = false;
    }

    /// <summary>
    /// Restores the camera movement state saved when the panel opened, so a leaderboard underneath
    /// keeps it off. The leaderboard's own OnDisable does not run in that case.
    /// </summary>
    void OnDisable() {
        MyCameraCollerNew.Instance.IsCameraMove = previousCameraMove;
    }

    void Update() {
        if (Input.touchCount > 1) {
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
            }


            isCanExecuteClickEvent = false;
        }

        MyFingerController();
    }

    public void Failure() {

    }

    public void FiniSh(BaseUI ui) {

    }

    //滑动视图时抬起按钮
    public void MyFingerController() {
        //当有2根及以上的手指触碰屏幕
        if (Input.touchCount > 1) {
            if (isCanPlayUpAnim) {
                ButtonUpAnim(currentDownGo);
                isCanPlayUpAnim = false;
                isCanExecuteClickEvent = false;
            }
        }
        //当只有1根手指触碰屏幕
        else if (Input.touchCount == 1) {
            if (isCanPlayUpAnim) {
                // Once either summed axis reaches 50, the pending close is cancelled.
                scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
                scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;


                if (Mathf.Abs(scrollView_X_MoveDiatance) >= 50 || Mathf.Abs(scrollView_Y_MoveDiatance) >= 50) {
                    isCanExecuteClickEvent = false;
                    isCanPlayUpAnim = false;
                    ButtonUpAnim(currentDownGo);
                    scrollView_X_MoveDiatance = 0;
                    scrollView_Y_MoveDiatance = 0;
                }
            }
        }
        else {
            scrollView_X_MoveDiatance = 0;
            scrollView_Y_MoveDiatance = 0;
        }
    }

    /// <summary>
    /// 按钮按下事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonDownEvent(GameObject go) {
        if (Input.touchCount <= 1) {
            currentDownGo = go;
            // Tapping GrayBackground plays no press sound; OKButton plays PlayPointMusic(20001).
            if (!go.name.Equals("GrayBackground")) {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }

    /// <summary>
    /// 按钮抬起事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonUpEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    /// <summary>
    /// 按钮退出事件
    /// </summary>
    /// <param name="go"></param>
    void ButtonExitEvent(GameObject go) {
        if (isCanPlayUpAnim) {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }


    /// <summary>
    /// 添加 按钮按下、按钮起来、按钮退出 事件
    /// </summary>
    /// <param name="button"></param>
    void AddDownUpAndExitEvent(Button button) {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }

    void ButtonDownAnim(GameObject go) {
        if (go.name.Equals("为了找不到特殊情况写的")) {
            return;
        }
        // OKButton plays ButtonOnclickDown, hides child 0 and shows child 1, so it needs an
        // Animation component and at least two children; ButtonUpAnim swaps them back.
        if (go.name.Equals("OKButton") || go.name.Equals("为了找不到特殊情况写的")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
            go.transform.GetChild(0).gameObject.SetActive(false);
            go.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    void ButtonUpAnim(GameObject go) {
        // currentDownGo is null until the first press, and Update can call this with two fingers
        // before any press.
        if (go == null || go.name.Equals("为了找不到特殊情况写的")) {
            return;
        }
        if (go.name.Equals("OKButton") || go.name.Equals("为了找不到特殊情况写的")) {
            go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
            go.transform.GetChild(0).gameObject.SetActive(true);
            go.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    void Init() {
        FindText();
        FindButton();
        FindGameObject();
        FindTransform();
        FindImage();
    }

    void FindText() {
    }

    void FindButton() {
        btn_OKButton = transform.Find(path_btn_OKButton).GetComponent<Button>();
        // GrayBackground must carry a Button component so that taps on it can close the panel.
        btn_GrayBackground = transform.Find(path_btn_GrayBackground).GetComponent<Button>();

        AddDownUpAndExitEvent(btn_OKButton);
        AddDownUpAndExitEvent(btn_GrayBackground);

        // Both buttons share one handler, so either closes the panel under the same click rule.
        btn_OKButton.onClick.AddListener(OnClickClose);
        btn_GrayBackground.onClick.AddListener(OnClickClose);
    }

    void FindGameObject() {
    }

    void FindTransform() {
    }

    void FindImage() {
    }


    void OnClickClose() {
        // Destroys the panel by its GameObject name only when the press was not cancelled. The
        // flag is cleared either way, so each further close needs a new press.
        if (isCanExecuteClickEvent) {
            UIMgr.Instance.DestroyUI(this.name);
        }

        isCanExecuteClickEvent = false;
    }
}
