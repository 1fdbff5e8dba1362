/*
 * Wraps the base scroll view so other code can hook drag start and drag end through optional
 * callbacks, each fired after the base handling runs.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SisAndBroHomeScroll : MyScrollViewNew
{
    public VoidDelegate onBeginDrag;
    public VoidDelegate onEndDrag;

    public override void OnBeginDrag_New()
    {
        base.OnBeginDrag_New();
        if (onBeginDrag != null)
        {
            onBeginDrag();
        }
    }

    public override void OnEndDrag_New()
    {
        base.OnEndDrag_New();
        if (onEndDrag != null)
        {
            onEndDrag();
        }
    }

    /// <summary>
    /// Zeroes the inherited drag offset and clears both inherited flags.
    /// </summary>
    public void StopDrag()
    {
        deltaPosX = 0;
        is_DragEnd = false;
        is_StartElatic = false;
    }

    public delegate void VoidDelegate();

}
