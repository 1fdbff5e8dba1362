/*
 * Forwards an animation event's transform to the drawing controller, when one is set.
 */
using UnityEngine;

public class GetDrawingAnimationEvent : MonoBehaviour
{
    public void Event(){
        if(MyData.getDrawingController!=null)
        {
            MyData.getDrawingController.GetBpAfterAnim_NewDrawing(this.transform);
        }
    }
}
