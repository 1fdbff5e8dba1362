/// <summary>
/// Caches a checklist row's child objects by path: the line and item backgrounds for the unfinished
/// and finished states, plus the tick image. If any path is missing, Find returns null and reading
/// gameObject throws NullReferenceException in the constructor.
/// </summary>
public class TargetTaskYesItem2018UI  
{
    public UnityEngine.Transform TargetTaskYesItem2018;

    public UnityEngine.GameObject unfinishedLineBg;
    public UnityEngine.GameObject unfinishedItemBg;

    public UnityEngine.GameObject finishedLineBg;
    public UnityEngine.GameObject finishedItemBg;
    public UnityEngine.GameObject YesImage;

    public TargetTaskYesItem2018UI(UnityEngine.Transform trans)
    {
        TargetTaskYesItem2018 = trans;

        unfinishedLineBg = TargetTaskYesItem2018.Find("unfinishedLineBg").gameObject;
        unfinishedItemBg = TargetTaskYesItem2018.Find("unfinishedLineBg/unfinishedItemBg").gameObject;

        finishedLineBg = TargetTaskYesItem2018.Find("finishedLineBg").gameObject;
        finishedItemBg = TargetTaskYesItem2018.Find("finishedLineBg/finishedItemBg").gameObject;
        YesImage = TargetTaskYesItem2018.Find("finishedLineBg/YesImage").gameObject;
    }
}
