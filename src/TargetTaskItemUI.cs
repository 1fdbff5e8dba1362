/*
 * Caches one daily task row, which holds three alternative views: HaveATask, with the progress
 * bar, reward preview and receive and go buttons; NotHaveTask, with its remaining-time text; and
 * _HaveATask, the animated reward. The constructor only looks objects up by fixed path and
 * localizes static labels; it neither fills in data nor picks the visible view.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetTaskItemUI
{

    public Transform TargetTaskItem;
    /// <summary>
    /// 有任务的物体
    /// </summary>
    public Transform HaveATask;/*有任务的地方*/
    //刷新按钮
    public Button RefreshButton;        /*刷新按钮*/
    //有任务的界面
    public Image TargetTaskIcon;        /*任务图标*/   
    /// <summary>
    /// Points at the inner Slider child of Slider, not the outer object.
    /// </summary>
    public RectTransform SliderRect;    /*任务进度条矩形框*/
    public Text TaskSchedule;           /*任务进度 如 0/3*/
    public Button ReceiveButton;        /*领取按钮*/
    public Button GoToButton;           /*去完成按钮*/
    public Transform RewardBox;        /*奖励盒子*/
    public Image RewardImage_1;        /*奖励图片1*/
    public Image RewardImage_2;        /*奖励图片2*/
    public Text RewardNumber_1;        /*奖励数量1*/
    public Text RewardNumber_2;        /*奖励数量2*/
    public Text TargetTaskContentText;  /*目标任务的文本*/

    /// <summary>
    /// 没有任务的物体
    /// </summary>
    public Transform NotHaveTask;/*没有任务的地方*/
    /// <summary>
    /// 没有任务的物体中的剩余时间
    /// </summary>
    public Text SurplusTime;

    /// <summary>
    /// Differs from HaveATask only by the leading underscore. Both are found by exact name.
    /// </summary>
    public Transform _HaveATask;/*领取奖励时显示的物体*/
    public Animation Animation;/*动画*/
    public Image AnimRewardImage_1;    /*奖励图片1*/
    public Text AnimRewardNumber_1;    /*奖励数量1*/
    public Image AnimRewardImage_2;    /*奖励图片2*/
    public Text AnimRewardNumber_2;    /*奖励数量2*/

    public TargetTaskItemUI(Transform trans)
    {
        TargetTaskItem = trans;
        HaveATask = TargetTaskItem.Find("HaveATask");
        RefreshButton = HaveATask.Find("RefreshButton").GetComponent<Button>();
        TargetTaskIcon = HaveATask.Find("TargetTaskIcon").GetComponent<Image>();
        SliderRect = HaveATask.Find("Slider/Slider").GetComponent<RectTransform>();
        TaskSchedule = HaveATask.Find("Slider/TaskSchedule").GetComponent<Text>();
        ReceiveButton = HaveATask.Find("ReceiveButton").GetComponent<Button>();
        GoToButton = HaveATask.Find("GoToButton").GetComponent<Button>();
        RewardBox = HaveATask.Find("RewardBox");
        RewardImage_1 = RewardBox.Find("RewardImage_1").GetComponent<Image>();
        RewardImage_2 = RewardBox.Find("RewardImage_2").GetComponent<Image>();
        RewardNumber_1 = RewardBox.Find("RewardNumber_1").GetComponent<Text>();
        RewardNumber_2 = RewardBox.Find("RewardNumber_2").GetComponent<Text>();
        TargetTaskContentText = HaveATask.Find("TargetTaskContentText").GetComponent<Text>();

        NotHaveTask = TargetTaskItem.Find("NotHaveTask");
        SurplusTime = NotHaveTask.Find("SurplusTime").GetComponent<Text>();
        
        _HaveATask = TargetTaskItem.Find("_HaveATask");
        Animation = _HaveATask.Find("Animation").GetComponent<Animation>();

        // The generic reward fields map to children named GoldImage, GoldNumber, ExpImage and
        // ExpNumber under Animation.
        AnimRewardImage_1 = _HaveATask.Find("Animation/GoldImage").GetComponent<Image>();
        AnimRewardNumber_1 = _HaveATask.Find("Animation/GoldImage/GoldNumber").GetComponent<Text>();
        AnimRewardImage_2 = _HaveATask.Find("Animation/ExpImage").GetComponent<Image>();
        AnimRewardNumber_2 = _HaveATask.Find("Animation/ExpImage/ExpNumber").GetComponent<Text>();

        Language();
    }

    void Language()
    {
        // Both buttons need at least two direct children, each with its own label, and every copy
        // gets the same text. Labels are set once, for the language current at construction.
        for (int i = 0; i < 2; i++)
        {
            ReceiveButton.transform.GetChild(i).Find("Receive").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Receive"][MyData.LanguageID];
            GoToButton.transform.GetChild(i).Find("TarT_GoTo").GetComponent<Text>().text = MyDictionary.dicLanguageTable["TarT_GoTo"][MyData.LanguageID];
        }
        // RewardBox and NotHaveTask must each contain these label children with Text components,
        // or the constructor throws.
        RewardBox.Find("Reward").GetComponent<Text>().text = MyDictionary.dicLanguageTable["Reward"][MyData.LanguageID];
        NotHaveTask.Find("DailyTask_NewGoal").GetComponent<Text>().text = MyDictionary.dicLanguageTable["DailyTask_NewGoal"][MyData.LanguageID];
    }
}
