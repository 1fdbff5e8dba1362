/*
 * Drives the material warehouse panel. On init it copies the player's material counts into
 * dicMaterialNumber and builds one pooled row per ordinary material (IDs below 10), plus an image
 * and a count item for each rare material with a positive count. It then shows the total rare
 * stock against the rare storage capacity. Each button gets an onClick handler and shared
 * down/up/exit handlers: a press arms isCanExecuteClickEvent, and a drag, an exit or a second
 * touch disarms it, so a click acts only for a real tap. Expansion and purchase code calls back
 * through Instance to update counts and rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class MaterialWarehouse2018 : BaseUI, UIMgr.ILoadUIListener
{
  /// <summary>
  /// Set in Awake; code outside this panel reaches the public callbacks through it.
  /// </summary>
  public static MaterialWarehouse2018 Instance;
  /// <summary>
  /// Maps material ID to owned count. DataBaseInit fills it from MyData.dicMyMaterialsDB, and the
  /// callbacks change it; IDs below 10 are ordinary and the rest are rare.
  /// </summary>
  private Dictionary<int, int> dicMaterialNumber = new Dictionary<int, int>();
  /// <summary>
  /// Sum of the positive rare counts; always written through RareMaterialNumber so the rare scroll
  /// is toggled with it.
  /// </summary>
  private int rareMaterialNumber;
  private MaterialWarehouseUI materialWarehouseUI;
  private bool isShowOtherWindow;
  /// <summary>
  /// Full-size sizeDelta of the rare fill bar, scaled by the fill ratio in RareContentShowInit.
  /// </summary>
  private Vector2 rareSliderMaxSizeDelta = new Vector2(294f, 50f);
  private OrdinaryMaterialUp2018 ordinaryMaterialUp2018;
  private int lastChooseItemIndex = -1;
  private int currentChooseItemIndex = -1;
  /// <summary>
  /// The last pressed button; Update and the up/exit handlers play the release animation on it.
  /// </summary>
  private GameObject currentDownGo;
  /// <summary>
  /// True from a press until a drag, an exit or a second touch; every click handler returns early
  /// while it is false.
  /// </summary>
  private bool isCanExecuteClickEvent;
  /// <summary>
  /// True while a press look is showing and not yet released, so the release animation plays once
  /// per press.
  /// </summary>
  private bool isCanPlayUpAnim = true;
  /// <summary>
  /// Touch movement summed since the press, compared against 50 in Update to tell a drag from a
  /// tap.
  /// </summary>
  private float scrollView_X_MoveDiatance;
  private float scrollView_Y_MoveDiatance;
  private float lastScrollViewDataX = -10f;

  public MaterialWarehouse2018()
  {
  }

  /// <summary>
  /// Set true when an expansion popup opens, so the lists beneath stop scrolling; set false to
  /// restore them.
  /// </summary>
  public bool IsShowOtherWindow
  {
    get
    {
      return this.isShowOtherWindow;
    }
    set
    {
      this.isShowOtherWindow = value;
      if (this.isShowOtherWindow)
      {
        this.materialWarehouseUI.OrdinaryMaterialScroll.IsOnlyNotDrag(true);
        if (!((Behaviour) this.materialWarehouseUI.SeniorMaterialScroll).enabled)
          return;
        // If the rare layers are pulled below their origin (negative y), all three are snapped
        // back to zero before scrolling is frozen, so they stay aligned.
        if ((double) this.materialWarehouseUI.RareMaterialImageContentRect.anchoredPosition.y < 0.0)
        {
          this.materialWarehouseUI.RareMaterialImageContentRect.anchoredPosition = Vector2.zero;
          this.materialWarehouseUI.RareMateriaBgContentRect.anchoredPosition = Vector2.zero;
          this.materialWarehouseUI.RareMaterialTextContentRect.anchoredPosition = Vector2.zero;
        }
        this.materialWarehouseUI.SeniorMaterialScroll.enabled = false;
      }
      else
      {
        this.materialWarehouseUI.OrdinaryMaterialScroll.IsOnlyNotDrag(false);
        if (((Behaviour) this.materialWarehouseUI.SeniorMaterialScroll).enabled)
          return;
        this.materialWarehouseUI.SeniorMaterialScroll.enabled = true;
      }
    }
  }

  /// <summary>
  /// Setting it enables the rare scroll only for a positive total, so an empty rare list cannot be
  /// dragged.
  /// </summary>
  public int RareMaterialNumber
  {
    get
    {
      return this.rareMaterialNumber;
    }
    set
    {
      this.rareMaterialNumber = value;
      if (this.rareMaterialNumber > 0)
        this.materialWarehouseUI.SeniorMaterialScroll.enabled = true;
      else
        this.materialWarehouseUI.SeniorMaterialScroll.enabled = false;
    }
  }

  /// <summary>
  /// Order matters here. The UI wrapper must exist before buttons and popups are wired, and
  /// DataBaseInit must fill dicMaterialNumber before ShowInit reads it.
  /// </summary>
  protected override void OnInit()
  {
    base.OnInit();
    this.materialWarehouseUI = new MaterialWarehouseUI(this.transform);
    this.materialWarehouseUI.RareMaterialImageContent.gameObject.AddComponent<ScrollViewContentSync>();
    this.AddButtonEvent();
    this.ordinaryMaterialUp2018 = this.materialWarehouseUI.WarehouseExpansionPrompt.gameObject.AddComponent<OrdinaryMaterialUp2018>();
    this.ordinaryMaterialUp2018.Init();
    this.materialWarehouseUI.RareWarehouseExpansionPrompt.gameObject.AddComponent<SeniorMaterialUp2018>();
    this.DataBaseInit();
    this.ShowInit();
  }

  /// <summary>
  /// UIMgr runs OnInit before activating the panel, so materialWarehouseUI is already created when
  /// Awake plays the open animation here.
  /// </summary>
  private void Awake()
  {
    MaterialWarehouse2018.Instance = this;
    MyCameraCollerNew.Instance.IsCameraMove = false;
    this.materialWarehouseUI.MaterialWarehouseAnim.Play("UIOpenAnimation");
  }

  /// <summary>
  /// Every button gets its click handler plus the shared down/up/exit handlers, which drive the
  /// press animations and the click gate.
  /// </summary>
  private void AddButtonEvent()
  {
    this.materialWarehouseUI.CloseButton_Big.onClick.AddListener(new UnityAction(this.Close));
    this.AddDownUpAndExitEvent(this.materialWarehouseUI.CloseButton_Big);
    this.materialWarehouseUI.CloseButton_Small.onClick.AddListener(new UnityAction(this.Close));
    this.AddDownUpAndExitEvent(this.materialWarehouseUI.CloseButton_Small);
    // Both tab buttons call ChooseStype, which tells them apart by sibling index.
    this.materialWarehouseUI.OrdinaryButton.onClick.AddListener((UnityAction) (() => this.ChooseStype(this.materialWarehouseUI.OrdinaryButton)));
    this.AddDownUpAndExitEvent(this.materialWarehouseUI.OrdinaryButton);
    this.materialWarehouseUI.SeniorButton.onClick.AddListener((UnityAction) (() => this.ChooseStype(this.materialWarehouseUI.SeniorButton)));
    this.AddDownUpAndExitEvent(this.materialWarehouseUI.SeniorButton);
    this.materialWarehouseUI.ExpandButton.onClick.AddListener(new UnityAction(this.RareMaterialExpand));
    this.AddDownUpAndExitEvent(this.materialWarehouseUI.ExpandButton);
  }

  private void DataBaseInit()
  {
    // Existing keys are overwritten rather than added, so a second call refreshes counts instead
    // of throwing on a duplicate key.
    foreach (int key in MyData.dicMyMaterialsDB.Keys)
    {
      if (this.dicMaterialNumber.ContainsKey(key))
        this.dicMaterialNumber[key] = MyData.dicMyMaterialsDB[key];
      else
        this.dicMaterialNumber.Add(key, MyData.dicMyMaterialsDB[key]);
    }
  }

  /// <summary>
  /// Resets RareMaterialNumber to 0 so that RareShowInit can add each rare count to it; the
  /// capacity bar is drawn from the final total.
  /// </summary>
  private void ShowInit()
  {
    this.AddSeniorMaterialBgItem();
    this.RareMaterialNumber = 0;
    foreach (int current in this.dicMaterialNumber.Keys)
    {
      // IDs below 10 become ordinary rows; every other ID goes to the rare grid.
      if (current < 10)
        this.AddOrdinaryMaterialItem(current);
      else
        this.RareShowInit(current);
    }
    this.RareContentShowInit();
  }

  /// <summary>
  /// OrdinaryMaterialUpCallBack finds a row by child index materialID - 1, so rows must be added
  /// here in ascending ID order starting at 1.
  /// </summary>
  private void AddOrdinaryMaterialItem(int materialID)
  {
    GameObject gameObj = MyPoolManager.instance.GetGameObj("OrdinaryMaterialItem2018", this.materialWarehouseUI.OrdinaryMaterialContent);
    OrdinaryMaterialItemUI ordinaryMaterialItemUI = new OrdinaryMaterialItemUI(gameObj.transform);
    OrdinaryMaterialItemCont component = gameObj.AddComponent<OrdinaryMaterialItemCont>();
    component.ordinaryMaterialItemUI = ordinaryMaterialItemUI;
    component.MaterialID = materialID;
    component.CurrentNumber = this.dicMaterialNumber[materialID];
    // OrdinaryMaterialExpand walks from this button up two parents to the row root to read its
    // MaterialID.
    ordinaryMaterialItemUI.ExpansionButton.onClick.AddListener((UnityAction) (() => this.OrdinaryMaterialExpand(ordinaryMaterialItemUI.ExpansionButton)));
    this.AddDownUpAndExitEvent(ordinaryMaterialItemUI.ExpansionButton);
  }

  private void AddSeniorMaterialBgItem()
  {
    // Background cells fill whole rows of 6. With 20 materials, rareCount is 12 and 12 / 6 + 1 = 3
    // rows, giving 18 cells; with 19 materials, rareCount 11 gives 2 rows, 12 cells. An exact
    // multiple of 6 still gets one extra row.
    int rareCount = MyDictionary.dicMaterial.Count - 8;
    int bgItemCount = (rareCount / 6 + 1) * 6;
    for (int index = 0; index < bgItemCount; ++index)
      MyPoolManager.instance.GetGameObj("WarehouseRareMaterialBgItem", this.materialWarehouseUI.RareMateriaBgContent);
  }

  private void RareShowInit(int materialID)
  {
    // A rare material with a zero or negative count gets no items and adds nothing to the total.
    if (this.dicMaterialNumber[materialID] <= 0)
      return;
    this.RareMaterialNumber += this.dicMaterialNumber[materialID];
    MyMaterial material = MyDictionary.dicMaterial[materialID];
    Transform parent = MyPoolManager.instance.GetGameObj("WarehouseRareMaterialImageItem", this.materialWarehouseUI.RareMaterialImageContent).transform;
    Transform transform = MyPoolManager.instance.GetGameObj("WarehouseRareMaterialMunberItem", this.materialWarehouseUI.RareMaterialTextContent).transform;
    // Both items are named with the material ID: RareUpCallBack and BuyRareCallBack Find them by
    // that name, and HintInformationShow parses the ID from the image's parent.
    parent.name = materialID.ToString();
    // ButtonDownAnim and ButtonUpAnim match this name to show and hide the information hint.
    parent.GetChild(0).name = "MaterialImage_2";
    transform.name = materialID.ToString();
    Transform child = parent.Find("MaterialImage_2");
    child.gameObject.AddComponent<GDragEventDispatcher>();
    child.GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(material.MaterialPic);
    transform.Find("MaterialImage/MaterialNumber").GetComponent<Text>().text = this.dicMaterialNumber[materialID].ToString();
    Button component = child.GetComponent<Button>();
    component.onClick.AddListener((UnityAction) (() => this.MaterialInformation(component)));
    this.AddDownUpAndExitEvent(component);
  }

  private void RareContentShowInit()
  {
    // Capacity comes from storage entry 100 and its current level.
    int level = MyData.myMaterialStorage[100].Level;
    int storageMaxNum = MyDictionary.dicMaterialStorage[100][level].StorageMaxNum;
    // Over capacity, the count is wrapped in a highlight colour instead of white.
    if (this.RareMaterialNumber > storageMaxNum)
      this.materialWarehouseUI.NumberText.text = "<color=#FF4242FF>" + (object) this.RareMaterialNumber + "</color>/" + (object) storageMaxNum;
    else
      this.materialWarehouseUI.NumberText.text = "<color=white>" + (object) this.RareMaterialNumber + "</color>/" + (object) storageMaxNum;
    // The ratio is clamped to 0..1: 150 stored against a capacity of 100 fills the bar fully, and
    // 30 against 100 gives 0.3.
    float ratio = Mathf.Clamp((float) this.RareMaterialNumber / ((float) storageMaxNum * 1f), 0.0f, 1f);
    this.materialWarehouseUI.Number_Slider.sizeDelta = MyTools.ChangeSlider(this.rareSliderMaxSizeDelta, ratio, 25f, 0.7f);
    // From level 25 on, the expand button is hidden.
    if (level >= 25)
      this.materialWarehouseUI.ExpandButton.gameObject.SetActive(false);
    else
      this.materialWarehouseUI.ExpandButton.gameObject.SetActive(true);
  }

  private void Update()
  {
    // A second finger releases the current press once and cancels its click.
    if (Input.touchCount > 1)
    {
      if (this.isCanPlayUpAnim)
      {
        this.ButtonUpAnim(this.currentDownGo);
        this.isCanPlayUpAnim = false;
      }
      this.isCanExecuteClickEvent = false;
    }
    else if (Input.touchCount == 1)
    {
      // After the press is released, nothing is accumulated until the next press.
      if (!this.isCanPlayUpAnim)
        return;
      this.scrollView_X_MoveDiatance += Input.touches[0].deltaPosition.x;
      this.scrollView_Y_MoveDiatance += Input.touches[0].deltaPosition.y;
      // Movement under 50 on both axes still counts as a tap. For example, 30 right and 20 up
      // keeps the click, while 60 right cancels it and releases the press.
      if ((double) Mathf.Abs(this.scrollView_X_MoveDiatance) < 50.0 && (double) Mathf.Abs(this.scrollView_Y_MoveDiatance) < 50.0)
        return;
      this.isCanExecuteClickEvent = false;
      this.isCanPlayUpAnim = false;
      this.ButtonUpAnim(this.currentDownGo);
      this.scrollView_X_MoveDiatance = 0.0f;
      this.scrollView_Y_MoveDiatance = 0.0f;
    }
    else
    {
      // With no touch, the drag sums reset so the next press starts from zero.
      this.scrollView_X_MoveDiatance = 0.0f;
      this.scrollView_Y_MoveDiatance = 0.0f;
    }
  }

  /// <summary>
  /// Restores the camera movement that Awake turned off, then has UIMgr destroy this panel by its
  /// object name.
  /// </summary>
  private void Close()
  {
    if (!this.isCanExecuteClickEvent)
      return;
    MyCameraCollerNew.Instance.IsCameraMove = true;
    UIMgr.Instance.DestroyUI(((Object) this.transform).name);
  }

  /// <summary>
  /// Opens the ordinary expansion popup for this row's material and freezes the lists beneath it.
  /// </summary>
  private void OrdinaryMaterialExpand(Button btn)
  {
    if (!this.isCanExecuteClickEvent)
      return;
    OrdinaryMaterialItemCont component = ((Component) btn.transform.parent.parent).GetComponent<OrdinaryMaterialItemCont>();
    this.ordinaryMaterialUp2018.OpenInit(component.MaterialID);
    this.materialWarehouseUI.WarehouseExpansionPrompt.gameObject.SetActive(true);
    this.IsShowOtherWindow = true;
  }

  /// <summary>
  /// Shows the rare expansion popup with its open animation and freezes the lists beneath it.
  /// </summary>
  private void RareMaterialExpand()
  {
    if (!this.isCanExecuteClickEvent)
      return;
    this.materialWarehouseUI.RareWarehouseExpansionPrompt.gameObject.SetActive(true);
    this.IsShowOtherWindow = true;
    this.materialWarehouseUI.RareWarehouseExpansionPromptAnim.Play("UIOpenAnimation");
  }

  private void MaterialInformation(Button btn)
  {
    if (!this.isCanExecuteClickEvent)
      return;
  }

  /// <summary>
  /// Tab index 0 is ordinary and 1 is rare. The rare tab is refused with a hint until the player's
  /// grade reaches the Key_28 value.
  /// </summary>
  private void ChooseStype(Button btn)
  {
    if (!this.isCanExecuteClickEvent)
      return;
    int siblingIndex = ((Component) btn).transform.GetSiblingIndex();
    switch (siblingIndex)
    {
      case 0:
        break;
      case 1:
        if (MyData.player.Grade < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_28]))
        {
          WaitOpenHint.Instance.TextHint(MyDictionary.dicMyValue[MyValue.Key_28] + "级开启");
          return;
        }
        break;
      default:
        break;
    }
    // Each tab button has two child images; child 1 shows the selected state and child 0 the
    // unselected one.
    if (siblingIndex == 0)
    {
      ((Component) this.materialWarehouseUI.OrdinaryButton.transform.GetChild(0)).gameObject.SetActive(false);
      ((Component) this.materialWarehouseUI.OrdinaryButton.transform.GetChild(1)).gameObject.SetActive(true);
      ((Component) this.materialWarehouseUI.SeniorButton.transform.GetChild(0)).gameObject.SetActive(true);
      ((Component) this.materialWarehouseUI.SeniorButton.transform.GetChild(1)).gameObject.SetActive(false);
    }
    else
    {
      ((Component) this.materialWarehouseUI.OrdinaryButton.transform.GetChild(0)).gameObject.SetActive(true);
      ((Component) this.materialWarehouseUI.OrdinaryButton.transform.GetChild(1)).gameObject.SetActive(false);
      ((Component) this.materialWarehouseUI.SeniorButton.transform.GetChild(0)).gameObject.SetActive(false);
      ((Component) this.materialWarehouseUI.SeniorButton.transform.GetChild(1)).gameObject.SetActive(true);
    }
    if (siblingIndex == 0)
    {
      ((Component) this.materialWarehouseUI.OrdinaryMaterial).gameObject.SetActive(true);
      ((Component) this.materialWarehouseUI.SeniorMaterial).gameObject.SetActive(false);
    }
    else
    {
      ((Component) this.materialWarehouseUI.OrdinaryMaterial).gameObject.SetActive(false);
      ((Component) this.materialWarehouseUI.SeniorMaterial).gameObject.SetActive(true);
    }
  }

  /// <summary>
  /// Ignored during multi-touch. Otherwise it records the pressed object, plays a sound unless the
  /// object is the background, shows the press look and arms both flags.
  /// </summary>
  private void ButtonDownEvent(GameObject go)
  {
    if (Input.touchCount > 1)
      return;
    this.currentDownGo = go;
    if (!((Object) go).name.Equals("GrayBackground"))
      MusicController.instance.PlayPointMusic(20001);
    this.ButtonDownAnim(go);
    this.isCanExecuteClickEvent = true;
    this.isCanPlayUpAnim = true;
  }

  /// <summary>
  /// Releases the press look but leaves isCanExecuteClickEvent set, so the click that follows still
  /// runs.
  /// </summary>
  private void ButtonUpEvent(GameObject go)
  {
    if (!this.isCanPlayUpAnim)
      return;
    this.ButtonUpAnim(this.currentDownGo);
    this.isCanPlayUpAnim = false;
  }

  /// <summary>
  /// Leaving the button while pressed cancels the click as well as releasing the look.
  /// </summary>
  private void ButtonExitEvent(GameObject go)
  {
    if (!this.isCanPlayUpAnim)
      return;
    this.ButtonUpAnim(this.currentDownGo);
    this.isCanPlayUpAnim = false;
    this.isCanExecuteClickEvent = false;
  }

  /// <summary>
  /// The delegates are assigned, not added, so a second call on the same button replaces the
  /// earlier handlers.
  /// </summary>
  private void AddDownUpAndExitEvent(Button button)
  {
    EventTriggerListener.Get(((Component) button).gameObject).onDown = new EventTriggerListener.VoidDelegate(this.ButtonDownEvent);
    EventTriggerListener.Get(((Component) button).gameObject).onUp = new EventTriggerListener.VoidDelegate(this.ButtonUpEvent);
    EventTriggerListener.Get(((Component) button).gameObject).onExit = new EventTriggerListener.VoidDelegate(this.ButtonExitEvent);
  }

  /// <summary>
  /// Close, background and tab buttons get no press animation. Expansion buttons swap to their
  /// pressed child image and rare material images show the hint; all of these then play
  /// ButtonOnclickDown.
  /// </summary>
  private void ButtonDownAnim(GameObject go)
  {
    if (((Object) go).name.Equals("CloseButton") || ((Object) go).name.Equals("GrayBackground") || (((Object) go).name.Equals("OrdinaryButton") || ((Object) go).name.Equals("SeniorButton")))
      return;
    if (((Object) go).name.Equals("ExpansionButton") || ((Object) go).name.Equals("ExpandButton"))
    {
      ((Component) go.transform.GetChild(0)).gameObject.SetActive(false);
      ((Component) go.transform.GetChild(1)).gameObject.SetActive(true);
    }
    else if (((Object) go).name.Equals("MaterialImage_2"))
    {
      this.HintInformationShow(go);
    }
    ((Component) go.transform).GetComponent<Animation>().Play("ButtonOnclickDown");
  }

  private void HintInformationShow(GameObject go)
  {
    // The parent's name holds the material ID, set when the rare item was created.
    MyMaterial material = MyDictionary.dicMaterial[Convert.ToInt32(((Object) go.transform.parent).name)];
    AllInformationPrompt2018.Instance.HintInformationShow(material, go.transform, 60, 100, -100, 1f);
  }

  private void ButtonUpAnim(GameObject go)
  {
    // The null check covers a release before any button has been pressed.
    if ((Object) go == (Object) null || ((Object) go).name.Equals("CloseButton") || (((Object) go).name.Equals("GrayBackground") || ((Object) go).name.Equals("OrdinaryButton")) || ((Object) go).name.Equals("SeniorButton"))
      return;
    if (((Object) go).name.Equals("ExpansionButton") || ((Object) go).name.Equals("ExpandButton"))
    {
      ((Component) go.transform.GetChild(0)).gameObject.SetActive(true);
      ((Component) go.transform.GetChild(1)).gameObject.SetActive(false);
    }
    else if (((Object) go).name.Equals("MaterialImage_2"))
    {
      this.HintInformationHide();
    }
    ((Component) go.transform).GetComponent<Animation>().Play("ButtonOnclickUp");
  }

  private void HintInformationHide()
  {
    AllInformationPrompt2018.Instance.HintInformationHide();
  }

  /// <summary>
  /// Called after an ordinary expansion succeeds: it refreshes that row, shows a success hint and
  /// updates the material's overflow state.
  /// </summary>
  public void OrdinaryMaterialUpCallBack(int materialID)
  {
    ((Component) this.materialWarehouseUI.OrdinaryMaterialContent.GetChild(materialID - 1)).GetComponent<OrdinaryMaterialItemCont>().UpCallBack();
    TaskFinishHint.Instance.TextHint("扩充成功", true, string.Empty);
    MyTools.UpdateMyMaterialOverflowState(materialID);
  }

  /// <summary>
  /// materialID and number are parallel arrays. Each listed rare material loses its amount, with
  /// the count clamped at zero, and its image and count items are destroyed once it reaches zero.
  /// The total is then redrawn against storage 100.
  /// </summary>
  public void RareUpCallBack(int[] materialID, int[] number)
  {
    for (int index = 0; index < materialID.Length; ++index)
    {
      this.dicMaterialNumber[materialID[index]] -= number[index];
      if (this.dicMaterialNumber[materialID[index]] < 0)
        this.dicMaterialNumber[materialID[index]] = 0;
      this.RareMaterialNumber -= number[index];
      if (this.dicMaterialNumber[materialID[index]] > 0)
      {
        this.materialWarehouseUI.RareMaterialTextContent.Find(materialID[index].ToString()).Find("MaterialImage/MaterialNumber").GetComponent<Text>().text = this.dicMaterialNumber[materialID[index]].ToString();
      }
      else
      {
        UnityEngine.Object.Destroy((UnityEngine.Object) this.materialWarehouseUI.RareMaterialImageContent.Find(materialID[index].ToString()).gameObject);
        UnityEngine.Object.Destroy((UnityEngine.Object) this.materialWarehouseUI.RareMaterialTextContent.Find(materialID[index].ToString()).gameObject);
      }
    }
    TaskFinishHint.Instance.TextHint("扩充成功", true, string.Empty);
    MyTools.UpdateMyMaterialOverflowState(100);
    this.RareContentShowInit();
  }

  /// <summary>
  /// number is the material's new count, not an increment: an old count of 3 with number 5 sets the
  /// count to 5 and raises the total by 2.
  /// </summary>
  public void BuyRareCallBack(int materialID, int number)
  {
    int oldNumber = 0;
    bool hasItem;
    if (this.dicMaterialNumber.ContainsKey(materialID))
    {
      // An item exists only for a positive old count, since RareShowInit and RareUpCallBack leave
      // none at zero.
      hasItem = this.dicMaterialNumber[materialID] > 0 ? true : false;
      oldNumber = this.dicMaterialNumber[materialID];
      if (oldNumber < 0)
        oldNumber = 0;
      this.dicMaterialNumber[materialID] = number;
    }
    else
    {
      hasItem = false;
      oldNumber = 0;
      this.dicMaterialNumber.Add(materialID, number);
    }
    if (hasItem)
    {
      this.materialWarehouseUI.RareMaterialTextContent.Find(materialID.ToString()).Find("MaterialImage/MaterialNumber").GetComponent<Text>().text = this.dicMaterialNumber[materialID].ToString();
    }
    else
    {
      MyMaterial material = MyDictionary.dicMaterial[materialID];
      Transform parent = MyPoolManager.instance.GetGameObj("WarehouseRareMaterialImageItem", this.materialWarehouseUI.RareMaterialImageContent).transform;
      Transform transform = MyPoolManager.instance.GetGameObj("WarehouseRareMaterialMunberItem", this.materialWarehouseUI.RareMaterialTextContent).transform;
      parent.name = materialID.ToString();
      parent.GetChild(0).name = "MaterialImage_2";
      transform.name = materialID.ToString();
      Transform child = parent.Find("MaterialImage_2");
      child.GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite(material.MaterialPic);
      transform.Find("MaterialImage/MaterialNumber").GetComponent<Text>().text = this.dicMaterialNumber[materialID].ToString();
      Button component = child.GetComponent<Button>();
      component.onClick.AddListener((UnityAction) (() => this.MaterialInformation(component)));
      this.AddDownUpAndExitEvent(component);
      // Moves both new items to the index of the first existing image whose ID is not smaller,
      // scanning all but the last child; if no such image is found, they keep the position the
      // pool gave them.
      int insertIndex = 0;
      for (int siblingIndex = 0; siblingIndex < this.materialWarehouseUI.RareMaterialImageContent.childCount && siblingIndex != this.materialWarehouseUI.RareMaterialImageContent.childCount - 1; ++siblingIndex)
      {
        int childMaterialID = Convert.ToInt32(((Object) this.materialWarehouseUI.RareMaterialImageContent.GetChild(siblingIndex)).name);
        if (childMaterialID < materialID)
        {
          ++insertIndex;
        }
        else
        {
          parent.SetSiblingIndex(insertIndex);
          transform.SetSiblingIndex(insertIndex);
          break;
        }
      }
    }
    this.RareMaterialNumber += number - oldNumber;
    this.RareContentShowInit();
  }

  /// <summary>
  /// Empty ILoadUIListener callback; the panel does nothing here.
  /// </summary>
  public void Failure()
  {
  }

  /// <summary>
  /// Empty ILoadUIListener callback; the panel does nothing here.
  /// </summary>
  public void FiniSh(BaseUI ui)
  {
  }
}
