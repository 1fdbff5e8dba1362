/*
 * Runs the warehouse fill bar that is shown while harvested creatures fly home, and serves as the
 * parent for those creatures. Each BiologyHarvest calls OneBiolodyHarvestStart in Awake and
 * OneBiolodyHarvestEnd when it finishes, and waitHarvestEndNumber counts the ones still in flight.
 * The first start of a batch loads the limit and the current count and shows the bar. Each end
 * adds one to the displayed count. When the count drops back to zero, the bar is hidden in stages,
 * unless a new start comes in first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BiologyHarvestController : MonoBehaviour
{
    /// <summary>
    /// This is assigned in Awake. BiologyHarvest.Awake calls through it, so this component must
    /// have woken before any creature spawns.
    /// </summary>
    public static BiologyHarvestController Instance;

    private Transform sliderAnimTrans;
    private Animator sliderAnimColl;
    private Animator bioHomeImageAnimColl;
    private RectTransform numberSliderRect;

    private Text numberTextBox;
    private Transform biologyParent;

    private int waitHarvestEndNumber = 0;
    private bool isCanHide = true;
    private int biologyHomeNumUpperLimit;
    private int currentBiologyHomeBioNum;
    /// <summary>
    /// This is the full-size width and height of the fill bar; NumberSliderShow scales it by the
    /// fill ratio.
    /// </summary>
    private Vector2 sliderMaxSizeDelta = new Vector2(153, 31);

    void Awake()
    {
        Instance = this;

        sliderAnimTrans = transform.Find("Slider");
        sliderAnimColl = sliderAnimTrans.GetComponent<Animator>();
        bioHomeImageAnimColl = transform.Find("Slider/BiologyHomeImage").GetComponent<Animator>();
        numberSliderRect = transform.Find("Slider/Slider").GetComponent<RectTransform>();
        numberTextBox = transform.Find("Slider/Number").GetComponent<Text>();
        biologyParent = transform.Find("BiologyHomeWarehousePoint");
    }

    public void SetParent(Transform biologyTrans)
    {
        biologyTrans.SetParent(biologyParent);
    }

    public void OneBiolodyHarvestStart()
    {
        waitHarvestEndNumber++;
        // Only the first harvest of an overlapping batch reloads the data and starts the show
        // animation. Later starts only add to the count.
        if(waitHarvestEndNumber == 1)
        {
            biologyHomeNumUpperLimit = MyData.dicMySingleData["bioHomeLimt"];
            currentBiologyHomeBioNum = SqliteMethodImplementation.GetInstance().GetMyBiologyHomeBioNumber();
            sliderAnimTrans.gameObject.SetActive(true);
            numberTextBox.text = currentBiologyHomeBioNum + "/" + biologyHomeNumUpperLimit;
            NumberSliderShow();
            sliderAnimColl.SetInteger("BiologyHarvestInt", 1);
            isCanHide = false;
        }
    }

    public void OneBiolodyHarvestEnd()
    {
        waitHarvestEndNumber--;
        // The displayed count goes up locally for each finished creature. It is not read again
        // from the database.
        HarvestDestroyCallBack();
        if(waitHarvestEndNumber == 0)
        {
            isCanHide = true;
            StartCoroutine(WarehouseHide());
        }
    }

    /// <summary>
    /// isCanHide is checked after each wait. A new harvest that starts during either wait sets it
    /// to false, which skips the remaining hide steps and keeps the bar showing.
    /// </summary>
    IEnumerator WarehouseHide()
    {
        yield return new WaitForSeconds(0.5f);
        if(isCanHide)
        {
            sliderAnimColl.SetInteger("BiologyHarvestInt", 0);
        }
        yield return new WaitForSeconds(2f);
        if (isCanHide)
        {
            sliderAnimTrans.gameObject.SetActive(false);
        }
    }

    void HarvestDestroyCallBack()
    {
        currentBiologyHomeBioNum++;
        numberTextBox.text = currentBiologyHomeBioNum + "/" + biologyHomeNumUpperLimit;
        NumberSliderShow();
        bioHomeImageAnimColl.SetTrigger("BioImgLargerTrigger");
    }

    void NumberSliderShow()
    {
        // The values are converted to float before dividing, so 3 stored out of a limit of 10
        // gives 0.3 rather than integer 0.
        float percentage = (currentBiologyHomeBioNum * 1.0f) / (biologyHomeNumUpperLimit * 1.0f);
        Vector2 sliderDelta = MyTools.ChangeSlider(sliderMaxSizeDelta, percentage, 5, 0.6f);
        numberSliderRect.sizeDelta = sliderDelta;
    }

}
