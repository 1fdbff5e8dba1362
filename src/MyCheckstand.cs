/*
 * Keeps a checkstand's gold amount, shows it as TextMesh text, animates each positive gain with
 * digit sprites and stores the total through SqliteMethodImplementation under the key
 * "checkstand". Awake loads the saved amount through the Gold setter before FindGameObject fills
 * the five digit slots; the isFirst flag keeps that first load away from the slot code, which
 * needs them. Later positive assignments show the gain, play the GoldFull animation and save the
 * new total. HarvestGold records task progress, passes the amount on and assigns zero, which also
 * stores 0. Harvest is a coroutine that builds a pooled burst effect with image digits, resets the
 * amount and later calls MyGDEController.ChangeGold.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Expects a child named GoldNumber carrying a TextMesh, and a child named GoldFull carrying an
/// Animation whose first child holds at least five slot children.
/// </summary>
public class MyCheckstand : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so when several instances exist the one that woke last is the one other code
    /// reaches.
    /// </summary>
    public static MyCheckstand instance;
    /// <summary>
    /// Writing this field directly skips the Gold setter, so neither the text, the animation nor
    /// storage is updated.
    /// </summary>
    public int gold = 0;

    /// <summary>
    /// Whatever branch runs, the setter ends with gold and the GoldNumber text both holding the new
    /// value; the branches only decide what animates and what is stored.
    /// </summary>
    public int Gold
    {
        get { return gold; }
        set
        {
            if (value > 0)
            {
                // The first positive assignment (the saved amount loaded in Awake) only writes the
                // text and clears isFirst. It does not play the increase animation or write to
                // storage. If the saved amount is 0, this branch is skipped and the non-positive
                // branch below clears isFirst, so the next positive amount is shown and saved.
                if (!isFirst)
                {
                    // The gain is measured against the old gold, which is why gold must not be
                    // updated until the slots are filled. Example: gold 120 and value 157 give a
                    // gain of 37, so the next branch turns on slots 0 to 2 and shows add_3 and
                    // add_7.
                    if (value - gold < 10)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            if (i <= 1)
                            {
                                obj[i].SetActive(true);
                            }
                            else
                            {
                                obj[i].SetActive(false);
                            }
                        }
                        // Slot 0 is switched on in every branch but never given a sprite here; the
                        // digits go into slots 1 onward, highest place first.
                        Transform parent = transform.Find("GoldFull").GetChild(0);
                        parent.GetChild(1).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold));
                    }
                    else if (value - gold < 100)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            if (i <= 2)
                            {
                                obj[i].SetActive(true);
                            }
                            else
                            {
                                obj[i].SetActive(false);
                            }
                        }
                        Transform parent = transform.Find("GoldFull").GetChild(0);
                        // Integer division takes the tens digit and the remainder the units digit
                        // of the gain.
                        parent.GetChild(1).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) / 10);
                        parent.GetChild(2).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) % 10);
                    }
                    else if (value - gold < 1000)
                    {
                        for (int i = 0; i < 5; i++)
                        {
                            if (i <= 3)
                            {
                                obj[i].SetActive(true);
                            }
                            else
                            {
                                obj[i].SetActive(false);
                            }
                        }
                        Transform parent = transform.Find("GoldFull").GetChild(0);
                        // For a three-digit gain such as 408, the slots get 4, then 408 % 100 / 10
                        // = 0, then 8.
                        parent.GetChild(1).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) / 100);
                        parent.GetChild(2).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) % 100 / 10);
                        parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) % 10);
                    }
                    else if (value - gold <= 10000)
                    {
                        // The loop condition i <= 4 holds for all five slots, so every slot is
                        // switched on. A gain above 10000 matches no branch, and the slots keep
                        // whatever they showed last before the animation plays.
                        for (int i = 0; i < 5; i++)
                        {
                            if (i <= 4)
                            {
                                obj[i].SetActive(true);
                            }
                            else
                            {
                                obj[i].SetActive(false);
                            }
                        }
                        Transform parent = transform.Find("GoldFull").GetChild(0);
                        parent.GetChild(1).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) / 1000);
                        parent.GetChild(2).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) % 1000 / 100);
                        parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) % 100 / 10);
                        parent.GetChild(4).GetComponent<SpriteRenderer>().sprite = MyPoolManager.instance.GetSprite("add_" + (value - gold) % 10);
                    }
                    // The animation plays after the sprites are set so it shows the new digits;
                    // the total is then stored, and the setter assigns gold and the text again
                    // below.
                    transform.Find("GoldFull").GetComponent<Animation>().Play();
                    gold = value;
                    SqliteMethodImplementation.GetInstance().UpdateAssetsNum("checkstand", gold);
                }
                else
                {
                    // Only the text changes here; storage is not written, because the value came
                    // from storage in Awake.
                    transform.Find("GoldNumber").GetComponent<TextMesh>().text = value.ToString();

                    isFirst = false;
                }
            }
            else
            {
                // Zero and negative values both land here. The text and gold take the value
                // itself, but storage always receives 0.
                transform.Find("GoldNumber").GetComponent<TextMesh>().text = value.ToString();

                SqliteMethodImplementation.GetInstance().UpdateAssetsNum("checkstand", 0);

                // Clearing isFirst here too means that when the saved amount is 0, the first later
                // gain already animates and saves.
                isFirst = false;
            }
            // Runs after every branch, so gold and the text always end up equal to the assigned
            // value.
            gold = value;
            transform.Find("GoldNumber").GetComponent<TextMesh>().text = value.ToString();
        }
    }

    /// <summary>
    /// Public, so other code can set it back to true and make the next positive assignment update
    /// only the text again.
    /// </summary>
    public bool isFirst = true;
    /// <summary>
    /// Cached in Start and used only there to show or hide the number.
    /// </summary>
    TextMesh txt_GoldNumber;

    /// <summary>
    /// Blocks HarvestGold while false; only Harvest changes it, clearing it for the first 0.3
    /// seconds of its run.
    /// </summary>
    bool isCanHarvest = true;

    /// <summary>
    /// Slots for the gain display, filled by FindGameObject; every index from 0 to 4 is used by the
    /// Gold setter.
    /// </summary>
    GameObject[] obj = new GameObject[5];

    

    /// <summary>
    /// Registers the singleton, loads the saved amount and caches the slots, in that order.
    /// </summary>
    void Awake()
    {
        instance = this;
        transform.GetChild(0).gameObject.AddComponent<GoodsShelfHintScale>();
        // This first assignment goes into either the isFirst branch or the non-positive branch,
        // and neither touches obj. That keeps it safe to run before FindGameObject fills the
        // array.
        Gold = MyData.dicMySingleData["checkstand"];


        FindGameObject();
    }

    void Start()
    {
        // Start runs after every Awake, so the text has already been set by the load in Awake by
        // this point.
        txt_GoldNumber = transform.Find("GoldNumber").GetComponent<TextMesh>();

        // The number is visible only when MyData.inMyHome is true; the amount is still kept,
        // animated and stored while it is hidden.
        if (MyData.inMyHome)
        {
            txt_GoldNumber.gameObject.SetActive(true);
        }
        else
        {
            txt_GoldNumber.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 得到多个节点
    /// </summary>
    private void FindGameObject()
    {
        // The array indices follow the child order under GoldFull's first child, which the setter
        // relies on when it matches slot 1 to the highest digit.
        for (int i = 0; i < 5; i++)
        {
             obj[i] = transform.Find("GoldFull").GetChild(0).GetChild(i).gameObject;
        }
    }

    public void HarvestGold()
    {
        // Collecting is skipped while Harvest's 0.3 second lock is active or when there is nothing
        // to collect.
        if (!isCanHarvest || gold == 0)
            return;
        // Task records and the gold handed on both use the amount before the reset.
        SaveTaskDataBase(gold);
        MyGDEController.ChangeGoldNotSynchronize(gold);
        // Gold is read here before the reset on the next line, so the fly effect receives the
        // collected amount rather than 0.
        MyTools.PickThing(transform.Find("GoldNumber"), Gold, FlyType.gold, true);
        // Goes through the non-positive branch of the setter, which shows 0 and writes 0 to
        // storage.
        Gold = 0;
    }
    /// <summary>
    /// 任务数据
    /// </summary>
    private void SaveTaskDataBase(int goldNum)
    {
        // Counts one collection for the target task and adds the collected amount to the system
        // task.
        MyTools.SaveDataBase_TargetTask((int)TaskType_PurposeTask.Collection_Checkstand, 1, TaskSaveType.Number);
        MyTools.SaveDataBase_SystemTask((int)TaskType_System.CheckStand, goldNum, TaskSaveType.Number);
        // The SL task gets both a count of 1 and the amount, and the CollectGold achievement gets
        // the amount.
        MyTools.SaveDataBase_SLTask((int)TaskType_SLTask.Collection_Checkstand, 1, goldNum);
        MyTools.SaveDataBase_Achievement(AchievementType.CollectGold.ToString(), goldNum, 0, 0);
    }

    /// <summary>
    /// Coroutine version of collecting that shows a burst effect with the amount in image digits.
    /// It does not write task data or call ChangeGoldNotSynchronize.
    /// </summary>
    IEnumerator Harvest()
    {
        isCanHarvest = false;
        // HarvestGold returns early during this wait; the effect itself only starts after it ends.
        yield return new WaitForSeconds(0.3f);
        isCanHarvest = true;

        MusicController.instance.PlayPointMusic(30001);

        // The effect is placed at the GoldNumber position and then moved under the object tagged
        // highest. SetParent keeps its world position by default, so it stays where the number is.
        GameObject myPickGold = MyPoolManager.instance.GetGameObj("GoldBoom", transform.Find("GoldNumber"));
        myPickGold.transform.localPosition = Vector3.zero;
        myPickGold.transform.SetParent(GameObject.FindWithTag("highest").transform);
        for (int i = 0; i < 5; i++)
        {
            Transform layer1 = myPickGold.transform.GetChild(i);
            for (int j = 0; j < 5; j++)
            {
                // Each of the 25 grandchildren records its starting local position as its center
                // before any animation moves it.
                MyGoldBoom goldBoom=myPickGold.transform.GetChild(i).GetChild(j).gameObject.AddComponent<MyGoldBoom>();
                goldBoom.center = goldBoom.transform.localPosition;
            }
        }

        myPickGold.transform.Find("Start").GetComponent<ParticleSystem>().Play();

        // The number of active coin groups grows with the amount, one group per 50: 30 shows one
        // group, 120 shows three, and 200 or more shows all five.
        if (gold < 50)
        {
            myPickGold.transform.GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.GetChild(1).gameObject.SetActive(false);
            myPickGold.transform.GetChild(2).gameObject.SetActive(false);
            myPickGold.transform.GetChild(3).gameObject.SetActive(false);
            myPickGold.transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (gold < 100)
        {
            myPickGold.transform.GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.GetChild(2).gameObject.SetActive(false);
            myPickGold.transform.GetChild(3).gameObject.SetActive(false);
            myPickGold.transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (gold < 150)
        {
            myPickGold.transform.GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.GetChild(3).gameObject.SetActive(false);
            myPickGold.transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (gold < 200)
        {
            myPickGold.transform.GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.GetChild(4).gameObject.SetActive(false);
        }
        else
        {
            myPickGold.transform.GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.GetChild(4).gameObject.SetActive(true);
        }

        // Children 0 and 1 of GoldNumber are switched on in every branch without a sprite; digits
        // start at child 2, highest place first. Children that a branch does not name are left in
        // whatever state they were in.
        if (gold < 10)
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            // A zero amount reaches this branch and shows add_0.
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold);
        }
        else if (gold < 100)
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold / 10);
            myPickGold.transform.Find("GoldNumber").GetChild(3).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10);
        }
        else if (gold < 1000)
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(4).gameObject.SetActive(true);
            // Example: 347 shows 3, then 347 % 100 / 10 = 4, then 7 in children 2 to 4.
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold / 100);
            myPickGold.transform.Find("GoldNumber").GetChild(3).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100 / 10);
            myPickGold.transform.Find("GoldNumber").GetChild(4).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10);

        }
        else if (gold < 10000)
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(4).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(5).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold / 1000);
            myPickGold.transform.Find("GoldNumber").GetChild(3).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 1000 / 100);
            myPickGold.transform.Find("GoldNumber").GetChild(4).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100 / 10);
            myPickGold.transform.Find("GoldNumber").GetChild(5).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10);
        }
        else if (gold < 100000)
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(4).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(5).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(6).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold / 10000);
            myPickGold.transform.Find("GoldNumber").GetChild(3).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10000 / 1000);
            myPickGold.transform.Find("GoldNumber").GetChild(4).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 1000 / 100);
            myPickGold.transform.Find("GoldNumber").GetChild(5).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100 / 10);
            myPickGold.transform.Find("GoldNumber").GetChild(6).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10);
        }
        else if (gold < 1000000)
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(4).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(5).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(6).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(7).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold / 100000);
            myPickGold.transform.Find("GoldNumber").GetChild(3).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100000 / 10000);
            myPickGold.transform.Find("GoldNumber").GetChild(4).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10000 / 1000);
            myPickGold.transform.Find("GoldNumber").GetChild(5).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 1000 / 100);
            myPickGold.transform.Find("GoldNumber").GetChild(6).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100 / 10);
            myPickGold.transform.Find("GoldNumber").GetChild(7).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10);
        }
        else
        {
            myPickGold.transform.Find("GoldNumber").GetChild(0).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(1).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(3).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(4).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(5).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(6).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(7).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(8).gameObject.SetActive(true);
            myPickGold.transform.Find("GoldNumber").GetChild(2).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold / 1000000);
            myPickGold.transform.Find("GoldNumber").GetChild(3).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 1000000 / 100000);
            myPickGold.transform.Find("GoldNumber").GetChild(4).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100000 / 10000);
            myPickGold.transform.Find("GoldNumber").GetChild(5).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10000 / 1000);
            myPickGold.transform.Find("GoldNumber").GetChild(6).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 1000 / 100);
            myPickGold.transform.Find("GoldNumber").GetChild(7).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 100 / 10);
            myPickGold.transform.Find("GoldNumber").GetChild(8).GetComponent<Image>().sprite = MyPoolManager.instance.GetSprite("add_" + gold % 10);
        }

        // The digit container is switched on only after every digit sprite is set.
        myPickGold.transform.Find("GoldNumber").gameObject.SetActive(true);
        // The reset comes after both the group choice and the digits have read gold. It shows 0
        // and stores 0 through the setter.
        Gold = 0;
        yield return new WaitForSeconds(1.8f);
        // Gold is handed over 1.8 seconds into the effect, after the burst has had time to play.
        MyGDEController.ChangeGold();
        yield return new WaitForSeconds(4f);
        // The effect is destroyed rather than returned to the pool, about 6.1 seconds after the
        // coroutine started.
        Destroy(myPickGold);
    }

}
