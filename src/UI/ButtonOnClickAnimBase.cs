using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Press handling shared by panels and items: a press arms isCanExecuteClickEvent and plays the
/// down look; release or leaving the button plays the up look once; leaving, a second finger or a
/// drag of 50 pixels on either axis disarms the click. The click handler itself checks and clears
/// isCanExecuteClickEvent.
/// </summary>
public class ButtonOnClickAnimBase : MonoBehaviour
{
    protected bool isCanExecuteClickEvent;

    private GameObject currentDownGo;
    private bool isCanPlayUpAnim;
    private Vector2 moveDistance;

    protected void AddDownUpAndExitEvent(Button button)
    {
        EventTriggerListener listener = EventTriggerListener.Get(button.gameObject);
        listener.onDown = ButtonDownEvent;
        listener.onUp = ButtonUpEvent;
        listener.onExit = ButtonExitEvent;
    }

    protected virtual void Update()
    {
        if (Input.touchCount > 1)
        {
            CancelPress();
        }
        else if (Input.touchCount == 1)
        {
            if (isCanPlayUpAnim)
            {
                moveDistance += Input.touches[0].deltaPosition;
                if (Mathf.Abs(moveDistance.x) >= 50 || Mathf.Abs(moveDistance.y) >= 50)
                {
                    CancelPress();
                    moveDistance = Vector2.zero;
                }
            }
        }
        else
        {
            moveDistance = Vector2.zero;
        }
    }

    protected virtual void ButtonDownAnim(GameObject go)
    {
        if (go == null)
            return;
        Animation anim = go.GetComponent<Animation>();
        if (anim != null)
            anim.Play("ButtonOnclickDown");
    }

    protected virtual void ButtonUpAnim(GameObject go)
    {
        if (go == null)
            return;
        Animation anim = go.GetComponent<Animation>();
        if (anim != null)
            anim.Play("ButtonOnclickUp");
    }

    private void ButtonDownEvent(GameObject go)
    {
        if (Input.touchCount > 1)
            return;
        currentDownGo = go;
        MusicController.instance.PlayPointMusic(20001);
        ButtonDownAnim(go);
        isCanExecuteClickEvent = true;
        isCanPlayUpAnim = true;
    }

    private void ButtonUpEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
    }

    private void ButtonExitEvent(GameObject go)
    {
        if (isCanPlayUpAnim)
            CancelPress();
    }

    private void CancelPress()
    {
        if (isCanPlayUpAnim)
        {
            ButtonUpAnim(currentDownGo);
            isCanPlayUpAnim = false;
        }
        isCanExecuteClickEvent = false;
    }
}
