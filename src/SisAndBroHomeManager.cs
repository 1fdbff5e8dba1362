/*
 * Scene-level entry for the home. On Awake it loads the saved letter and goods records through
 * SqliteMethodImplementation into SisAndBroHome_Value, then sets the main interface red-dot hint.
 * The hint shows if any saved letter or goods has IsSee 0. AddMyStoryLine_Letter and
 * AddMyStoryLine_Goods first write a newly obtained entry to the database with the current
 * timestamp and an unseen flag, then add it to the in-memory dictionaries.
 */
using UnityEngine;

/// <summary>
/// 功能：姐弟之家管理类
/// </summary>
public class SisAndBroHomeManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the last instance to wake replaces any earlier one.
    /// </summary>
    public static SisAndBroHomeManager Instance;

    void Awake()
    {
        Instance = this;
        // Loading must come before JudgeRedHintInit, which reads these dictionaries.
        SisAndBroHome_Value.GetInstance().dic_MyStoryLine_LetterDB = SqliteMethodImplementation.GetInstance().GetMyStoryLine_Letter();
        SisAndBroHome_Value.GetInstance().dic_MyStoryLine_GoodsDB = SqliteMethodImplementation.GetInstance().GetMyStoryLine_Goods();

        JudgeRedHintInit();
    }

    private void JudgeRedHintInit()
    {
        //在初始化的时候需要判断是否有未读的信件和物品，以此确定主界面那边是否需要显示红点提示
        bool isShow = false;
        // Letters are checked first; goods are scanned only when no unseen letter is found.
        foreach (var letter in SisAndBroHome_Value.GetInstance().dic_MyStoryLine_LetterDB.Values)
        {
            if (letter.IsSee == 0)
            {
                isShow = true;
                break;
            }
        }
        if (!isShow)
        {
            foreach (var goods in SisAndBroHome_Value.GetInstance().dic_MyStoryLine_GoodsDB.Values)
            {
                if (goods.IsSee == 0)
                {
                    isShow = true;
                    break;
                }
            }
        }
        // Both hint methods use MainInterfaceNew.Instance, so it must already exist when this
        // Awake runs.
        if (isShow)
            ShowMainInterfaceRedHInt();
        else
            HideMainInterfaceRedHInt();
    }

    // 添加信件/物品
    public void AddMyStoryLine_Letter(int letterID)
    {
        //写入数据库
        MyStoryLine_LetterDB letterDB = new MyStoryLine_LetterDB();
        letterDB.LetterID = letterID;
        letterDB.ObtainTime = MyTools.GetCurrentTimeStamp();
        letterDB.IsSee = 0;
        // The database row is written with IsSee 0 before the in-memory copy is added; neither
        // step changes the red hint.
        SqliteMethodImplementation.GetInstance().AddMyStoryLine_Letter(letterDB.LetterID, letterDB.ObtainTime, 0);
        //读取数据初始到Data
        SisAndBroHome_Value.GetInstance().Add_Dic_MyStoryLine_LetterDB(letterDB);
        MyStoryLine_Letter mysl = MyDictionary.dicMyStoryLine_Letter[letterID];
    }
    public void AddMyStoryLine_Goods(int goodsID)
    {
        //写入数据库
        MyStoryLine_GoodsDB goodsDB = new MyStoryLine_GoodsDB();
        goodsDB.GoodsID = goodsID;
        goodsDB.ObtainTime = MyTools.GetCurrentTimeStamp();
        goodsDB.IsSee = 0;

        SqliteMethodImplementation.GetInstance().AddMyStoryLine_Goods(goodsDB.GoodsID, goodsDB.ObtainTime, 0);
        //读取数据初始到Data
        SisAndBroHome_Value.GetInstance().Add_Dic_MyStoryLine_GoodsDB(goodsDB);
        MyStoryLine_Goods mysl = MyDictionary.dicMyStoryLine_Goods[goodsID];
    }
    //--------添加衣服
    public void AddClothes(int clothesID)
    {
    }


    /// <summary>
    /// Sets both the home's own red image and the main interface's combined hint under the key
    /// "SisAndBroHome".
    /// </summary>
    public void ShowMainInterfaceRedHInt()
    {
        MainInterfaceNew.Instance.SisAndBroHomeRedImageHint.gameObject.SetActive(true);
        MainInterfaceNew.Instance.AllRedImageHint("SisAndBroHome", true);
    }
    public void HideMainInterfaceRedHInt()
    {
        MainInterfaceNew.Instance.SisAndBroHomeRedImageHint.gameObject.SetActive(false);
        MainInterfaceNew.Instance.AllRedImageHint("SisAndBroHome", false);
    }
}
