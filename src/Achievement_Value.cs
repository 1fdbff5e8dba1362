/*
 * A lazily created singleton that holds achievement counts outside the window. Setting
 * CurrentFinishNumber updates AchievementMgr2018's "done/total" text when that window exists.
 * Setting IsCanReceiveAchNumber turns the red-dot hints on or off.
 */
using System.Collections.Generic;
using UnityEngine;//引用资源
using DicService = MyDictionary;															

public class Achievement_Value												
{
	private static Achievement_Value instance;			//定义本类应用		
	
    public int allAchievementNumber;
    private int currentFinishNumber;
    public Transform redImageHint;
	public int isCanReceiveAchNumber;
    // 字典，临时存储正在使用的成就
    public Dictionary<int, MyAchievementDB> dicMyAchievementDB =new Dictionary<int, MyAchievementDB>();

    public static Achievement_Value GetInstance()
    {
        // The first call creates the instance, and every later call returns the same object.
        if (instance == null)
        {
            instance = new Achievement_Value();
        }
        return instance;
    }

    public int CurrentFinishNumber
    {
        get
        {
            return currentFinishNumber;
        }
        set
        {
            currentFinishNumber = value;
            // The window may not exist yet, so the text update is skipped then while the value is
            // still stored.
            if (AchievementMgr2018.Instance!=null)
            {
                AchievementMgr2018.Instance.ui.ObtainedNumber.text = currentFinishNumber + "/" + allAchievementNumber;
            }
        }
    }
    public int IsCanReceiveAchNumber
    {
        get
        {
            return isCanReceiveAchNumber;
        }
        set
        {
            // redImageHint must be assigned before this setter runs, because both branches use it.
            isCanReceiveAchNumber = value;
            if (isCanReceiveAchNumber>0)
            {
                redImageHint.gameObject.SetActive(true);
                MainInterfaceNew.Instance.AllRedImageHint("Achievement",true);
            }
            else
            {
                redImageHint.gameObject.SetActive(false);
                MainInterfaceNew.Instance.AllRedImageHint("Achievement", false);
            }
        }
    }
}
