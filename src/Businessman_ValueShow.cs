/// <summary>
/// Holds the merchants' shared state in one lazily created instance and turns each assignment into
/// a UI update. Each setter stores the value, clamps the float countdowns at 0, and then pushes the
/// result to whichever merchant manager, panel or scene object has a live Instance. When those
/// instances are null, nothing is pushed and the value is only stored. The travelling-merchant
/// values feed TravelBusinessmanMgr2018, TravelBusinessmanManager and MySceneTravelBusinessman. The
/// captain values feed CaptainBusinessmanMgr2018 and CaptainBusinessmanManager.
/// </summary>
public class Businessman_ValueShow
{
    /// <summary>
    /// Backing field for GetInstance; it is created on the first call and no shown code replaces it
    /// afterwards.
    /// </summary>
    private static Businessman_ValueShow instance;

    /// <summary>
    /// Private, so the only way to get an instance is GetInstance.
    /// </summary>
    private Businessman_ValueShow()
    {
    }

    public static Businessman_ValueShow GetInstance()
    {
        if (instance == null)
        {
            instance = new Businessman_ValueShow();
        }
        return instance;
    }

    private float travelBusicommRefSurplusTime;
    /// <summary>
    /// 旅行商人的商品刷新剩余时间
    /// </summary>
    public float TravelBusicommRefSurplusTime
    {
        get { return travelBusicommRefSurplusTime; }
        set
        {
            travelBusicommRefSurplusTime = value;
            // Negative values are clamped to 0, so a countdown decremented past zero (for example
            // 0.2 minus 0.5) is stored and shown as 0 rather than -0.3.
            if (travelBusicommRefSurplusTime < 0)
            {
                travelBusicommRefSurplusTime = 0;
            }
            // The value is forwarded only while the travelling merchant panel exists; otherwise it
            // is just stored until the next assignment.
            if (TravelBusinessmanMgr2018.Instance != null)
            {
                TravelBusinessmanMgr2018.Instance.CommRefSurplusTimeShow(travelBusicommRefSurplusTime);
            }
        }
    }

    private float travelBusiLeaveSurplusTime;
    /// <summary>
    /// 旅行商人离开的剩余时间
    /// </summary>
    public float TravelBusiLeaveSurplusTime
    {
        get { return travelBusiLeaveSurplusTime; }
        set
        {
            travelBusiLeaveSurplusTime = value;
            if (travelBusiLeaveSurplusTime < 0)
            {
                travelBusiLeaveSurplusTime = 0;
            }
            // Unlike the refresh countdown, a missing panel here is logged as an error; the
            // clamped value is still stored.
            if (TravelBusinessmanMgr2018.Instance != null)
            {
                TravelBusinessmanMgr2018.Instance.BusiLeaveSurplusTimeShow(travelBusiLeaveSurplusTime);
            }
            else
            {
                UnityEngine.Debug.LogError("TravelBusinessman_ValueShow 出现错误！");
            }
        }
    }

    private bool isOpenTravelBusinessmanPanel;
    /// <summary>
    /// 旅行商人的商店界面是否打开
    /// </summary>
    public bool IsOpenTravelBusinessmanPanel
    {
        get { return isOpenTravelBusinessmanPanel; }
        set
        {
            isOpenTravelBusinessmanPanel = value;
            // When the manager exists, only its isOpeningBusiPanel flag changes and the scene
            // merchant is not told. PanelOpenStart or PanelOpenEnd runs only when the manager
            // Instance is null.
            if (TravelBusinessmanManager.Instance != null)
            {
                TravelBusinessmanManager.Instance.isOpeningBusiPanel = isOpenTravelBusinessmanPanel;
            }
            else if (isOpenTravelBusinessmanPanel && MySceneTravelBusinessman.Instance != null)
            {
                MySceneTravelBusinessman.Instance.PanelOpenStart();
            }
            else if (MySceneTravelBusinessman.Instance != null)
            {
                MySceneTravelBusinessman.Instance.PanelOpenEnd();
            }
            else if (isOpenTravelBusinessmanPanel && TravelBusinessmanManager.Instance != null)
            {
                TravelBusinessmanManager.Instance.MainInterfaceNewTraBusHint();
            }
        }
    }

    private bool travelBusinessmanIsShow;
    /// <summary>
    /// 旅行商人是否显示
    /// </summary>
    public bool TravelBusinessmanIsShow
    {
        get { return travelBusinessmanIsShow; }
        set
        {
            travelBusinessmanIsShow = value;
            // Shows or hides the scene merchant to match the new value. The main-interface hint is
            // then refreshed whichever way the value changed.
            if (travelBusinessmanIsShow && MySceneTravelBusinessman.Instance != null)
            //显示旅行商人
            {
                MySceneTravelBusinessman.Instance.TravelBusinessmanShow();
            }
            else if (MySceneTravelBusinessman.Instance != null)
            //隐藏旅行商人
            {
                MySceneTravelBusinessman.Instance.TravelBusinessmanHint();
            }
            if (TravelBusinessmanManager.Instance != null)//界面提示
            {
                TravelBusinessmanManager.Instance.MainInterfaceNewTraBusHint();
            }

        }
    }

    //——————————————————————队长商人的数值

    private bool isOpenCaptainBusinessmanPanel;
    /// <summary>
    /// 队长商人的商店界面是否打开
    /// </summary>
    public bool IsOpenCaptainBusinessmanPanel
    {
        get { return isOpenCaptainBusinessmanPanel; }
        set
        {
            isOpenCaptainBusinessmanPanel = value;
            // Copies the flag into the captain manager, or logs an error if that manager is
            // missing. The hint refresh below runs only when opening and when both captain
            // instances exist.
            if (CaptainBusinessmanManager.Instance != null)
            {
                CaptainBusinessmanManager.Instance.isOpeningBusiPanel = isOpenCaptainBusinessmanPanel;
            }
            else
            {
                UnityEngine.Debug.LogError("Businessman_ValueShow 出现错误！");
            }
            if (isOpenCaptainBusinessmanPanel && CaptainBusinessmanMgr2018.Instance != null && CaptainBusinessmanManager.Instance != null)
            {
                CaptainBusinessmanManager.Instance.MainInterfaceNewCapBusHint();
            }
        }
    }

    private float capBusicommRefSurplusTime;
    /// <summary>
    /// 队长商人的商品刷新剩余时间
    /// </summary>
    public float CapBusicommRefSurplusTime
    {
        get { return capBusicommRefSurplusTime; }
        set
        {
            capBusicommRefSurplusTime = value;
            // Same clamping as the travelling merchant's refresh countdown: values below 0 are
            // stored and shown as 0.
            if (capBusicommRefSurplusTime < 0)
            {
                capBusicommRefSurplusTime = 0;
            }
            if (CaptainBusinessmanMgr2018.Instance != null)
            {
                CaptainBusinessmanMgr2018.Instance.CommRefSurplusTimeShow(capBusicommRefSurplusTime);
            }
        }
    }

    private bool captainBusinessmanIsRefresh;
    /// <summary>
    /// 队长商人是否刷新
    /// </summary>
    public bool CaptainBusinessmanIsRefresh
    {
        get { return captainBusinessmanIsRefresh; }
        set
        {
            captainBusinessmanIsRefresh = value;
            // The new value is not passed on anywhere; setting it only triggers
            // MainInterfaceNewCapBusHint.
            if (CaptainBusinessmanManager.Instance != null)
            {
                CaptainBusinessmanManager.Instance.MainInterfaceNewCapBusHint();
            }
        }
    }
}
