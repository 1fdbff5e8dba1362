/*
 * Drives one row of the ordinary material list. The owner sets MaterialID and CurrentNumber before
 * Start runs. Start caches the material record, then _Start looks up the current storage level and
 * that level's capacity. It draws the icon, a fill bar, the count against capacity, the level
 * label, and either the expansion button or the full-level marker. UpCallBack reruns the same
 * drawing to refresh the row. Pressing the material image shows a hint panel for the material, and
 * releasing or sliding off hides it again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;

public class OrdinaryMaterialItemCont : MonoBehaviour

{
    public OrdinaryMaterialItemUI ordinaryMaterialItemUI;

    /// <summary>
    /// Every lookup in Start and _Start is keyed by this value, so it must be assigned before Start
    /// runs.
    /// </summary>
    private int materialID;

    private MyMaterial myMaterial;
    /// <summary>
    /// The row never reads this count from saved data itself, so the owner must set it before Start
    /// and before each UpCallBack that should show a new count.
    /// </summary>
    private int currentNumber;

    private int currentLevel;

    private int materialUpperLimit;

    private GameObject currentDownGo;
    private bool isCanExecuteClickEvent;
    /// <summary>
    /// Set on each single-finger press and cleared by whichever of release or exit comes first, so
    /// the hint hide or up animation runs once per press; both handlers act on currentDownGo, the
    /// object that was pressed, not on their own argument.
    /// </summary>
    private bool isCanPlayUpAnim = true;
    private Vector2 sliderMaxSizeDelta = new Vector2(387, 50);

    #region 生成时初始化数据
    /// <summary>
    /// 材料ID
    /// </summary>
    public int MaterialID
    {
        get { return materialID; }
        set { materialID = value; }
    }
    /// <summary>
    /// 材料实体类
    /// </summary>
    public MyMaterial MyMaterial
    {
        get { return myMaterial; }
        set { myMaterial = value; }
    }
    /// <summary>
    /// 当前数量
    /// </summary>
    public int CurrentNumber
    {
        get { return currentNumber; }
        set { currentNumber = value; }
    }
    /// <summary>
    /// 当前等级
    /// </summary>
    public int CurrentLevel
    {
        get { return currentLevel; }
        set { currentLevel = value; }
    }
    /// <summary>
    /// 当前存储上限
    /// </summary>
    public int MaterialUpperLimit
    {
        get { return materialUpperLimit; }
        set { materialUpperLimit = value; }
    }
    #endregion;
    void Start()
    {
        myMaterial = MyDictionary.dicMaterial[materialID];
        //变化前数据
        _Start();
        //按钮按下弹起事件添加
        AddDownUpAndExitEvent(ordinaryMaterialItemUI.MaterialButton);
    }
    private void _Start()
    {
        MyMaterial mat = new MyMaterial();
        mat = MyDictionary.dicMaterial[materialID];
        //materialID对应的图片
        ordinaryMaterialItemUI.MaterialImage.sprite = MyPoolManager.instance.GetSprite(mat.MaterialPic);
        // The level is read fresh on every call rather than taken from CurrentLevel, so any value
        // set through that property is overwritten here.
        currentLevel = MyData.myMaterialStorage[materialID].Level;
        //当前容量上限
        materialUpperLimit = MyDictionary.dicMaterialStorage[materialID][currentLevel].StorageMaxNum;
        // Multiplying by 1.0f forces float division, because integer 50/100 would give 0; the
        // clamp then caps an over-full count, e.g. 150 of 100 giving 1.5, at a full bar of 1.
        float valueProportion = currentNumber / (materialUpperLimit * 1.0f);
        valueProportion = Mathf.Clamp(valueProportion, 0, 1.0f);
        //大小计算
        ordinaryMaterialItemUI.Number_Slider.sizeDelta = MyTools.ChangeSlider(sliderMaxSizeDelta, valueProportion, 20, 0.6f);
        // Only a count strictly above capacity turns red; an equal count such as 100/100 stays
        // white.
        if (currentNumber > materialUpperLimit)
        {
            //当前材料数量/材料上限数量
            ordinaryMaterialItemUI.Number.text = "<color=#FF4242FF>" + currentNumber + "</color>" + "/" + materialUpperLimit;
        }
        else
        {
            //当前材料数量/材料上限数量
            ordinaryMaterialItemUI.Number.text = "<color=white>" + currentNumber + "</color>" + "/" + materialUpperLimit;
        }
        ordinaryMaterialItemUI.Level.gameObject.SetActive(true);

        // Language 0 puts the localized label before the level number, and any other language puts
        // it after, e.g. label then 7 versus 7 then label.
        if (MyData.LanguageID == 0)
        {
            ordinaryMaterialItemUI.Level.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + currentLevel;
        }
        else
        {
            ordinaryMaterialItemUI.Level.text = currentLevel + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
        }
        //当材料上限等级等于
        if (currentLevel >= 25)
        {
            ordinaryMaterialItemUI.ExpansionButton.gameObject.SetActive(false);
            ordinaryMaterialItemUI.FullLevel.gameObject.SetActive(true);

        }
        else
        {
            ordinaryMaterialItemUI.ExpansionButton.gameObject.SetActive(true);
            ordinaryMaterialItemUI.FullLevel.gameObject.SetActive(false);

        }
    }

    #region 对外公开函数
    /// <summary>
    /// 重新刷新
    /// </summary>
    public void UpCallBack()
    {
        _Start();
    }
    #endregion
    #region —————————————按钮按下弹起动画—————————————

    //按下
    void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount <= 1)
        {
            currentDownGo = go;
            if (go.name.Equals("MaterialImage"))
            {
                MusicController.instance.PlayPointMusic(20001);
            }
            ButtonDownAnim(go);
            isCanExecuteClickEvent = true;
            isCanPlayUpAnim = true;
        }
    }
    //按下并弹起
    void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }
    //按下移到外面
    void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
            isCanExecuteClickEvent = false;
        }
    }
    /// <summary>
    /// 添加按下，弹起，滑动事件
    /// </summary>
    /// <param name="button">添加该函数的Button</param>
    private void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener.Get(button.gameObject).onDown = ButtonDownEvent;
        EventTriggerListener.Get(button.gameObject).onUp = ButtonUpEvent;
        EventTriggerListener.Get(button.gameObject).onExit = ButtonExitEvent;
    }
    /// <summary>
    /// 不同按钮按下的动作
    /// </summary>
    /// <param name="go"></param>
    private void ButtonDownAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        // The material image shows the hint panel in place of a press animation; any other pressed
        // object is expected to carry an Animation with a ButtonOnclickDown clip.
        if (go.name.Equals("MaterialImage"))
        {
            HintInformationShow(go);

            return;
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
    }
    // 显示提示信息的方法
    void HintInformationShow(GameObject go)
    {
        AllInformationPrompt2018.Instance.HintInformationShow(myMaterial, go.transform, 60, 100, -100, 1f);

    }
    /// <summary>
    /// 不同按钮弹起的动作
    /// </summary>
    /// <param name="go"></param>
    private void ButtonUpAnim(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        if (go.name.Equals("MaterialImage"))
        {
            HintInformationHide();

            return;
        }
        go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
    }
    //隐藏提示信息的方法
    void HintInformationHide()
    {
        AllInformationPrompt2018.Instance.HintInformationHide();
    }
    #endregion 按钮按下弹起动画
}
