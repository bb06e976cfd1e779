// Stand-in for the DOTween plug-in (DG.Tweening): a tween reads its start value when made, moves to its end value through the
// setter over the engine stand-in's frames (scaled time), then calls OnComplete. Only the members the game calls.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal bool active = true;
        internal bool paused;
        internal float duration;
        internal float elapsed;
        internal float distance;
        internal Action<float> apply;
        internal TweenCallback onComplete;

        // Moves the tween on by dt seconds; true once it has reached its end.
        internal bool Advance(float dt)
        {
            elapsed += dt;
            float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1f;
            // The stub interpolates linearly. DOTween's default ease is OutQuad, so the in-between
            // values here differ from the plug-in's.
            apply(t);
            return t >= 1f;
        }

        internal void Complete()
        {
            active = false;
            if (onComplete != null)
                onComplete();
        }
    }

    public class Tweener : Tween
    {
    }

    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            // The getter runs here, when the tween is made. DOTween reads start values when the
            // tween starts, on its first update, so a change to the target in between shows there
            // but not here.
            float start = getter();
            return DOTweenComponent.Add(duration, Math.Abs(endValue - start), t => setter(start + (endValue - start) * t));
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            Vector3 s = getter();
            Vector3 e = endValue;
            float dx = e.x - s.x, dy = e.y - s.y, dz = e.z - s.z;
            return DOTweenComponent.Add(duration, (float)Math.Sqrt(dx * dx + dy * dy + dz * dz),
                t => setter(new Vector3(s.x + dx * t, s.y + dy * t, s.z + dz * t)));
        }

        public static Tweener To(DOGetter<ColorWrapper> getter, DOSetter<ColorWrapper> setter, ColorWrapper endValue, float duration)
        {
            Color s = getter();
            Color e = endValue;
            float dr = e.r - s.r, dg = e.g - s.g, db = e.b - s.b, da = e.a - s.a;
            return DOTweenComponent.Add(duration, (float)Math.Sqrt(dr * dr + dg * dg + db * db + da * da),
                t => setter(new Color(s.r + dr * t, s.g + dg * t, s.b + db * t, s.a + da * t)));
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, y, p.z);
            }, endValue, duration);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // The duration given becomes a speed in units per second: the tween takes distance / speed seconds.
        public static T SetSpeedBased<T>(this T t) where T : Tween
        {
            t.duration = t.duration > 0 ? t.distance / t.duration : 0;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            // A null tween throws here; DOTween's Kill logs and returns on null.
            if (!t.active)
                return;
            if (complete)
            {
                t.apply(1f);
                t.Complete();
            }
            t.active = false;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.paused = true;
            return t;
        }
    }

    // The hidden object whose Update moves every live tween.
    internal class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        static readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add(float duration, float distance, Action<float> apply)
        {
            if (instance == null)
            {
                GameObject go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            Tweener t = new Tweener { duration = duration, distance = distance, apply = apply };
            tweens.Add(t);
            return t;
        }

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active)
                {
                    tweens.Remove(t);
                    continue;
                }
                if (t.paused)
                    continue;
                bool done;
                try
                {
                    done = t.Advance(Time.deltaTime);
                }
                catch (Exception e)
                {
                    // As DOTween's safe mode does: a tween whose target is gone is killed with a warning.
                    Debug.LogWarning("DOTween: tween killed, its setter failed: " + e.Message);
                    t.active = false;
                    tweens.Remove(t);
                    continue;
                }
                if (done)
                {
                    tweens.Remove(t);
                    t.Complete();
                }
            }
        }

        void OnDestroy()
        {
            tweens.Clear();
            instance = null;
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();

    public delegate void DOSetter<T>(T pNewValue);
}

namespace DG.Tweening.Core.Surrogates
{
    // A Color passed by value, as the ColorWrapper tween setters take it.
    public struct ColorWrapper
    {
        public Color value;

        public static implicit operator ColorWrapper(Color v) { return new ColorWrapper { value = v }; }
        public static implicit operator Color(ColorWrapper v) { return v.value; }
    }
}
