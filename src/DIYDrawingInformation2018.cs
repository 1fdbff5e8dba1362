/*
 * Shows a hover tooltip with a drawing's name, level and six attributes next to a drawing item.
 * Init must run first: it sets the static Instance and builds the DrawingInformation2018UI wrapper
 * over this object's children. HintInformationShow hides every panel and starts a 0.2 s delay
 * before Show. Show picks the top or bottom panel from the item's screen height, fills it, plays
 * its animation and lets Update keep the tooltip on the item. HintInformationHide clears isCanShow
 * so a pending Show returns early, and Hide animates out only when the panel has been up for at
 * least 0.15 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DIYDrawingInformation2018 : MonoBehaviour
{
    /// <summary>
    /// Set by Init; if Init runs on several objects, the last one wins.
    /// </summary>
    public static DIYDrawingInformation2018 Instance;
    DrawingInformation2018UI DrawingInformation2018UI;
    bool isShow;
    Transform currentChooseGo;
    /// <summary>
    /// Lets exactly one Show through per HintInformationShow: Show clears it, and
    /// HintInformationHide clears it so a delayed Show is dropped.
    /// </summary>
    bool isCanShow = true;
    /// <summary>
    /// Becomes true 0.15 s after Show, and Hide resets it.
    /// </summary>
    bool isCanPlayHideAnim;
    /// <summary>
    /// 0 means the top panel is showing and 1 the bottom one; Hide uses it to choose which
    /// Animation plays the hide clip.
    /// </summary>
    int index;

    public void Init()
    {
        Instance = this;
        DrawingInformation2018UI = new DrawingInformation2018UI(transform);
    }

    protected virtual void Update()
    {
        if (isShow == true)
        {
            transform.position = currentChooseGo.position;
        }
    }

    public void HintInformationShow(Transform drawingItem, MyDrawing myDrawing)   
    {
        isCanShow = true;
        // Stopping first cancels any earlier delayed Show and any pending ieHide, so hovering
        // again restarts the 0.2 s wait and an old hide cannot switch off the new panel.
        StopAllCoroutines();
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        StartCoroutine(IeHintInformationShow(drawingItem, myDrawing));
    }
    IEnumerator IeHintInformationShow(Transform drawingItem, MyDrawing myDrawing)
    {
        yield return new WaitForSeconds(0.2f);
        Show(drawingItem, myDrawing);

    }
    public void HintInformationHide()
    {
        isCanShow = false;
        Hide();
    }

    public virtual void Show(Transform drawingItem, MyDrawing myDrawing)
    {
        StopAllCoroutines();
        // StopAllCoroutines also cancels an earlier hide-anim arming or ieHide before this check.
        if (isCanShow == false)
        {
            return;
        }
        isCanShow = false;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        // Rarity must contain an underscore followed by an integer, such as a_2, which gives level
        // 2 and is shown as 3. Without an underscore the index throws, and a non-numeric part
        // makes ToInt32 throw.
        int level = System.Convert.ToInt32(myDrawing.Rarity.Split('_')[1]);
        currentChooseGo = drawingItem;
        transform.position = drawingItem.position;
        // When the item is in the upper 35% of the screen, the top panel is used. Example: with
        // Screen.height 1000, a screen y of 700 is above 650, so the top panel shows; a y of 600
        // picks the bottom one.
        if (Camera.main.WorldToScreenPoint(transform.position).y > Screen.height * 0.65f)
        {
            DrawingInformation2018UI.Top_DrawingName.text = MyDictionary.dicLanguageTable[myDrawing.DrawingNameID][MyData.LanguageID];
            // Language 0 puts the level word before the number, and every other language puts it
            // after.
            if (MyData.LanguageID == 0)
            {
                DrawingInformation2018UI.Top_DrawingInforLevel.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID] + " " + (level + 1);
            }
            else
            {
                DrawingInformation2018UI.Top_DrawingInforLevel.text = (level + 1) + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            }
            // Attribute fields map to slots in the order 1, 4, 6, 2, 3, 5, and this order must
            // stay in step with the name labels set by DrawingInformation2018UI.LanguageInit.
            DrawingInformation2018UI.Top_AttributeNum[0].text = myDrawing.DrawingAttribute1.ToString();
            DrawingInformation2018UI.Top_AttributeNum[1].text = myDrawing.DrawingAttribute4.ToString();
            DrawingInformation2018UI.Top_AttributeNum[2].text = myDrawing.DrawingAttribute6.ToString();
            DrawingInformation2018UI.Top_AttributeNum[3].text = myDrawing.DrawingAttribute2.ToString();
            DrawingInformation2018UI.Top_AttributeNum[4].text = myDrawing.DrawingAttribute3.ToString();
            DrawingInformation2018UI.Top_AttributeNum[5].text = myDrawing.DrawingAttribute5.ToString();
            DrawingInformation2018UI.DrawingInforTop.gameObject.SetActive(true);
            DrawingInformation2018UI.DrawingInforTopAnim.Play("InforPromptTopShow");
            index = 0;
        }
        else
        {
            DrawingInformation2018UI.Down_DrawingName.text = MyDictionary.dicLanguageTable[myDrawing.DrawingNameID][MyData.LanguageID];
            if(MyData.LanguageID == 0)
            {
                DrawingInformation2018UI.Down_DrawingInforLevel.text = MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID]+" " + (level + 1);
            }
            else
            {
                DrawingInformation2018UI.Down_DrawingInforLevel.text = (level + 1) + " " + MyDictionary.dicLanguageTable["LevelState"][MyData.LanguageID];
            }
            DrawingInformation2018UI.Down_AttributeNum[0].text = myDrawing.DrawingAttribute1.ToString();
            DrawingInformation2018UI.Down_AttributeNum[1].text = myDrawing.DrawingAttribute4.ToString();
            DrawingInformation2018UI.Down_AttributeNum[2].text = myDrawing.DrawingAttribute6.ToString();
            DrawingInformation2018UI.Down_AttributeNum[3].text = myDrawing.DrawingAttribute2.ToString();
            DrawingInformation2018UI.Down_AttributeNum[4].text = myDrawing.DrawingAttribute3.ToString();
            DrawingInformation2018UI.Down_AttributeNum[5].text = myDrawing.DrawingAttribute5.ToString();
            DrawingInformation2018UI.DrawingInforDown.gameObject.SetActive(true);
            // The bottom panel plays the same Show clip name as the top panel, so its Animation
            // must hold a clip named InforPromptTopShow.
            DrawingInformation2018UI.DrawingInforDownAnim.Play("InforPromptTopShow");
            index = 1;
        }
        isShow = true;
        // Arms the hide animation only after 0.15 s, so a tooltip dismissed sooner is switched off
        // at once instead of playing out.
        StartCoroutine(ie());
    }
    IEnumerator ie()
    {
        yield return new WaitForSeconds(0.15f);
        isCanPlayHideAnim = true;
    }
    public virtual void Hide()
    {
        isShow = false;
        // The 0.15 s matches the wait in ieHide, after which all panels are deactivated.
        if(isCanPlayHideAnim == true)
        {
            if (index == 0)
            {
                DrawingInformation2018UI.DrawingInforTopAnim.Play("InforPromptTopHide");
            }
            else if (index == 1)
            {
                DrawingInformation2018UI.DrawingInforDownAnim.Play("InforPromptTopHide");
            }

            StartCoroutine(ieHide());
        }
        else
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        isCanPlayHideAnim = false;
    }
    IEnumerator ieHide()
    {
        yield return new WaitForSeconds(0.15f);
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Hides the tooltip when the app is paused.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            Hide();
        }
    }
}
