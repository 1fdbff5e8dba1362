/*
 * GetUI builds the DIYDrawingItem2018UI wrapper from this object's transform; MyDrawing is not
 * assigned here.
 */
using UnityEngine;

public class DIYDrawingItemCont : MonoBehaviour
{
    public DIYDrawingItem2018UI DIYDrawingItem2018UI;
    public MyDrawing MyDrawing;

    public void GetUI()
    {
        DIYDrawingItem2018UI = new DIYDrawingItem2018UI(transform);
    }

    void Start()
    {

    }
}
