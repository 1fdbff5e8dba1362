// Replacement of DOTween (Demigiant, namespace DG.Tweening), written from the scripts' calls: a tween moves its
// value over its duration as the engine stand-in's frames run (scaled time, or unscaled with SetUpdate(true)),
// eased, then calls OnComplete and is killed. Only the shortcuts and settings src/ uses are here.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Moves values over time, frame by frame. Each shortcut or To registers a Tween with a setup
    /// function, and the first Step calls it to capture the start value and build the apply action.
    /// The hidden runner's Update then hands each live tween scaled or unscaled delta time; Step
    /// clamps elapsed time and applies the eased fraction. At fraction 1 the tween marks itself
    /// killed and calls OnComplete, and Tick drops it. A tween whose Unity target was destroyed is
    /// killed without OnComplete.
    /// </summary>
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InCirc, OutCirc, InOutCirc, InBack, OutBack, InOutBack }

    public abstract class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool unscaled, paused, killed;
        internal TweenCallback onComplete, onUpdate;
        internal Func<Action<float>> setup;
        Action<float> apply;

        // Advances by dt; returns false once the tween is over (completed or killed).
        internal bool Step(float dt)
        {
            if (killed) return false;
            var uo = target as UnityEngine.Object;
            if (!ReferenceEquals(uo, null) && uo == null) { killed = true; return false; }
            if (paused) return true;
            if (apply == null) apply = setup();
            elapsed = Math.Min(elapsed + dt, duration);
            float p = duration <= 0 ? 1 : elapsed / duration;
            apply(EaseCurve.Evaluate(ease, p));
            if (onUpdate != null) onUpdate();
            if (p < 1) return true;
            killed = true;
            if (onComplete != null) onComplete();
            return false;
        }
    }

    public class Tweener : Tween { }

    static class EaseCurve
    {
        public static float Evaluate(Ease e, float t)
        {
            const float s = 1.70158f;
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1);
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
                case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - 4 * (1 - t) * (1 - t) * (1 - t);
                case Ease.InCirc: return 1 - (float)Math.Sqrt(1 - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutCirc: return t < 0.5f ? Evaluate(Ease.InCirc, 2 * t) / 2 : 0.5f + Evaluate(Ease.OutCirc, 2 * t - 1) / 2;
                case Ease.InBack: return t * t * ((s + 1) * t - s);
                case Ease.OutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
                // This joins plain InBack and OutBack halves with overshoot 1.70158. DOTween,
                // following Penner's equations, multiplies the overshoot by 1.525 for InOutBack,
                // so the dip and overshoot here are smaller than DOTween's.
                case Ease.InOutBack: return t < 0.5f ? Evaluate(Ease.InBack, 2 * t) / 2 : 0.5f + Evaluate(Ease.OutBack, 2 * t - 1) / 2;
                default: return 1 - (1 - t) * (1 - t); // OutQuad, DOTween's default
            }
        }
    }

    // The hidden object whose Update runs every live tween once a frame.
    class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Tick(Time.deltaTime, Time.unscaledDeltaTime); }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent runner;

        internal static T Add<T>(T t, object target, float duration, Func<Action<float>> setup) where T : Tween
        {
            if (runner == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
            t.target = target; t.duration = duration; t.setup = setup;
            tweens.Add(t);
            return t;
        }

        internal static void Tick(float dt, float unscaledDt)
        {
            foreach (var t in tweens.ToArray())
                if (!t.Step(t.unscaled ? unscaledDt : dt)) tweens.Remove(t);
        }

        internal static int Pause(object target)
        {
            int n = 0;
            foreach (var t in tweens)
                if (t.target == target && !t.killed && !t.paused) { t.paused = true; n++; }
            return n;
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Add(new Tweener(), null, duration, () => { int s = getter(); return p => setter((int)Math.Round(s + (endValue - s) * p)); });
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new Tweener(), null, duration, () => { float s = getter(); return p => setter(s + (endValue - s) * p); });
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new Tweener(), target, duration, () =>
            {
                Vector3 s = target.localPosition;
                return p => target.localPosition = Snap(Vector3.LerpUnclamped(s, endValue, p), snapping);
            });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.Add(new Tweener(), target, duration, () =>
            {
                float s = target.localPosition.x;
                return p =>
                {
                    Vector3 v = target.localPosition;
                    v.x = s + (endValue - s) * p;
                    target.localPosition = Snap(v, snapping);
                };
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new Tweener(), target, duration, () =>
            {
                Vector3 s = target.localScale;
                return p => target.localScale = Vector3.LerpUnclamped(s, endValue, p);
            });
        }

        // Like DOTween's string tween: the end text replaces the start text from the left as time passes.
        public static Tweener DOText(this Text target, string endValue, float duration)
        {
            return DOTween.Add(new Tweener(), target, duration, () =>
            {
                string s = target.text ?? "";
                return p =>
                {
                    int n = (int)Math.Round(endValue.Length * p);
                    target.text = endValue.Substring(0, n) + (n < endValue.Length && s.Length > n ? s.Substring(n) : "");
                };
            });
        }

        public static int DOPause(this Component target) { return DOTween.Pause(target); }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
        }
    }
}
