/*
 * Forwards its two public calls, such as animation events, to Turning and TurningOver on the
 * NpcStoriesMgr2018 singleton.
 */
using UnityEngine;
using DG.Tweening;

public class NpcStories_AnimEvent : MonoBehaviour {

    public void TurnNext()
    {
        NpcStoriesMgr2018.Instance.TurningOver();
    }
	
	public void Turning()
    {
        NpcStoriesMgr2018.Instance.Turning();
    }
}
