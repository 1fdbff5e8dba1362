// Replacement of FingerGestures (William Ravaine, global namespace), written from the scripts' calls: recognizer and
// detector components read UnityEngine.Input (touches, or the left mouse button when there is no touch) each frame
// and raise their events; the selection is what ScreenRaycaster hits (2D colliders) under the gesture's start point.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum ContinuousGesturePhase { None, Started, Updated, Ended }

// The fingers of this frame, from the touches or else from the mouse.
public static class FingerGestures
{
    public struct Finger { public int Index; public Vector2 Position; public bool Down, Up; }

    public static List<Finger> Fingers()
    {
        var list = new List<Finger>();
        if (Input.touchCount > 0)
        {
            foreach (Touch t in Input.touches)
                list.Add(new Finger { Index = t.fingerId, Position = t.position, Down = t.phase == TouchPhase.Began, Up = t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled });
        }
        else if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))
        {
            list.Add(new Finger { Index = 0, Position = Input.mousePosition, Down = Input.GetMouseButtonDown(0), Up = Input.GetMouseButtonUp(0) });
        }
        return list;
    }

    // Pixels a finger may move and still count as not moved (FingerGestures' 0.5 cm at about 160 dpi).
    public const float MoveTolerance = 30f;
}

public class ScreenRaycaster : MonoBehaviour
{
    public bool Raycast(Vector2 screenPos, out GameObject hit)
    {
        hit = null;
        Camera cam = Camera.main;
        if (cam == null) return false;
        Ray ray = cam.ScreenPointToRay(screenPos);
        RaycastHit2D[] hits = Physics2D.RaycastAll(ray.origin, Vector2.zero);
        if (hits.Length == 0) return false;
        // Screen UI (under a root Canvas) has no layout in the engine stand-in, so scene colliders come first; then the nearest to the camera.
        hit = hits.OrderBy(h => h.collider.transform.root.GetComponents<Canvas>().Length)
            .ThenBy(h => h.collider.transform.position.z).First().collider.gameObject;
        return true;
    }
}

public class Gesture
{
    public Vector2 Position;
    public Vector2 StartPosition;
    public GameObject Selection;
}

public class TapGesture : Gesture { }

public class DragGesture : Gesture
{
    public ContinuousGesturePhase Phase;
    public Vector2 DeltaMove;
}

public class PinchGesture : Gesture
{
    public ContinuousGesturePhase Phase;
    public float Delta;
    public float Gap;
}

public abstract class GestureRecognizer : MonoBehaviour
{
    protected GameObject Pick(Vector2 pos)
    {
        GameObject go = null;
        ScreenRaycaster r = GetComponent<ScreenRaycaster>();
        if (r != null) r.Raycast(pos, out go);
        return go;
    }
}

public abstract class GestureRecognizerTS<T> : GestureRecognizer where T : Gesture
{
    public event Action<T> OnGesture;

    protected void Raise(T gesture)
    {
        if (OnGesture != null) OnGesture(gesture);
    }
}

// A tap: one finger goes down and up without moving more than the tolerance.
public class TapRecognizer : GestureRecognizerTS<TapGesture>
{
    TapGesture current;
    int finger;

    void Update()
    {
        foreach (var f in FingerGestures.Fingers())
        {
            if (f.Down && current == null)
            {
                finger = f.Index;
                current = new TapGesture { Position = f.Position, StartPosition = f.Position, Selection = Pick(f.Position) };
            }
            if (current == null || f.Index != finger) continue;
            current.Position = f.Position;
            if (Vector2.Distance(f.Position, current.StartPosition) > FingerGestures.MoveTolerance) { current = null; continue; }
            if (f.Up)
            {
                TapGesture g = current;
                current = null;
                Raise(g);
            }
        }
    }
}

// A drag: one finger held down and moved past the tolerance; Started, then Updated each move, then Ended.
public class DragRecognizer : GestureRecognizerTS<DragGesture>
{
    DragGesture current;
    int finger;
    bool down;

    void Update()
    {
        foreach (var f in FingerGestures.Fingers())
        {
            if (f.Down && !down)
            {
                down = true; finger = f.Index;
                current = new DragGesture { Position = f.Position, StartPosition = f.Position, Selection = Pick(f.Position) };
            }
            if (!down || f.Index != finger) continue;
            Vector2 delta = f.Position - current.Position;
            if (current.Phase == ContinuousGesturePhase.None && Vector2.Distance(f.Position, current.StartPosition) > FingerGestures.MoveTolerance)
            {
                current.Phase = ContinuousGesturePhase.Started;
                current.DeltaMove = f.Position - current.StartPosition;
                current.Position = f.Position;
                Raise(current);
            }
            else if (current.Phase != ContinuousGesturePhase.None && delta != Vector2.zero)
            {
                current.Phase = ContinuousGesturePhase.Updated;
                current.DeltaMove = delta;
                current.Position = f.Position;
                Raise(current);
            }
            if (f.Up)
            {
                down = false;
                if (current.Phase != ContinuousGesturePhase.None)
                {
                    current.Phase = ContinuousGesturePhase.Ended;
                    current.DeltaMove = Vector2.zero;
                    Raise(current);
                }
            }
        }
    }
}

// A pinch: two fingers down whose gap changes.
public class PinchRecognizer : GestureRecognizerTS<PinchGesture>
{
    PinchGesture current;

    void Update()
    {
        var held = FingerGestures.Fingers().FindAll(f => !f.Up);
        if (held.Count != 2)
        {
            if (current != null && current.Phase != ContinuousGesturePhase.None)
            {
                current.Phase = ContinuousGesturePhase.Ended;
                current.Delta = 0;
                Raise(current);
            }
            current = null;
            return;
        }
        float gap = Vector2.Distance(held[0].Position, held[1].Position);
        Vector2 mid = (held[0].Position + held[1].Position) / 2;
        if (current == null)
        {
            current = new PinchGesture { Position = mid, StartPosition = mid, Gap = gap, Selection = Pick(mid) };
            return;
        }
        if (gap == current.Gap) return;
        current.Phase = current.Phase == ContinuousGesturePhase.None ? ContinuousGesturePhase.Started : ContinuousGesturePhase.Updated;
        current.Delta = gap - current.Gap;
        current.Gap = gap;
        current.Position = mid;
        Raise(current);
    }
}

public class FingerEvent
{
    public int FingerIndex;
    public Vector2 Position;
    public GameObject Selection;
}

public class FingerDownEvent : FingerEvent { }
public class FingerUpEvent : FingerEvent { }

// Detectors raise their event and, as FingerGestures does, send it as a message ("OnFingerDown"/"OnFingerUp")
// to their own GameObject.
public abstract class FingerEventDetector<T> : GestureRecognizer where T : FingerEvent, new()
{
    protected void Raise(FingerGestures.Finger f, Action<T> handler, string message)
    {
        T e = new T { FingerIndex = f.Index, Position = f.Position, Selection = Pick(f.Position) };
        if (handler != null) handler(e);
        gameObject.SendMessage(message, e, SendMessageOptions.DontRequireReceiver);
    }
}

public class FingerDownDetector : FingerEventDetector<FingerDownEvent>
{
    public event Action<FingerDownEvent> OnFingerDown;

    void Update()
    {
        foreach (var f in FingerGestures.Fingers())
            if (f.Down) Raise(f, OnFingerDown, "OnFingerDown");
    }
}

public class FingerUpDetector : FingerEventDetector<FingerUpEvent>
{
    public event Action<FingerUpEvent> OnFingerUp;

    void Update()
    {
        foreach (var f in FingerGestures.Fingers())
            if (f.Up) Raise(f, OnFingerUp, "OnFingerUp");
    }
}
