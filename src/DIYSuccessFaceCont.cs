/*
 * Forwards ShowFace and HideFace to the success panel, MyData's drawing controller and the skill
 * panel, calling each one that is currently non-null, so more than one of them can respond to a
 * single call.
 */
using UnityEngine;

public class DIYSuccessFaceCont : MonoBehaviour {

	public DIYSuccessFaceCont()
    {

    }
    /// <summary>
    /// 播放表情
    /// </summary>
    public void ShowFace()
    {
        if (DIYSuccess2018.Instance!=null)
        {
            DIYSuccess2018.Instance.ShowFace();
        }
        if (MyData.getDrawingController!=null)
        {
            MyData.getDrawingController.ShowFace();
        }
        if (ProBioGetSkillPanel.instance!=null)
        {
            ProBioGetSkillPanel.instance.ShowFace();
        }
    }
    /// <summary>
    /// 隐藏表情
    /// </summary>
    public void HideFace()
    {
        if (DIYSuccess2018.Instance != null)
        {
            DIYSuccess2018.Instance.HideFace();
        }
        if (MyData.getDrawingController != null)
        {
            MyData.getDrawingController.HideFace();
        }
        if (ProBioGetSkillPanel.instance != null)
        {
            ProBioGetSkillPanel.instance.HideFace();
        }
    }

}
