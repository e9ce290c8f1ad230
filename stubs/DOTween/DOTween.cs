// Stand-in for Demigiant's DOTween (DG.Tweening), a small working replacement: tweens move their value
// over time on the engine's frame loop (driven by DG.Tweening.Core.DOTweenComponent) and call OnComplete
// at their end. Only the members the project calls.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
    public delegate void TweenCallback();

    /// <summary>
    /// Only three eases exist here, and any other value evaluates as Linear, unlike DOTween, whose
    /// Ease offers many more curves.
    /// </summary>
    public enum Ease
    {
        Linear,
        OutSine,
        OutQuad
    }

    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad; // DOTween's default ease
        internal bool active = true;
        internal TweenCallback onComplete;

        // Sets the value at eased progress p (0..1); the first call captures the start value.
        internal abstract void Apply(float p);

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.OutQuad: return -t * (t - 2);
                default: return t;
            }
        }
    }

    public abstract class Tweener : Tween
    {
    }

    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> _getter;
        readonly DOSetter<T> _setter;
        readonly T _endValue;
        readonly Func<T, T, float, T> _lerp;
        T _startValue;
        bool _started;

        public ValueTweener(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            this.target = target;
            this.duration = duration;
            _getter = getter;
            _setter = setter;
            _endValue = endValue;
            _lerp = lerp;
        }

        internal override void Apply(float p)
        {
            if (!_started)
            {
                _startValue = _getter();
                _started = true;
            }
            _setter(p >= 1f ? _endValue : _lerp(_startValue, _endValue, p));
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> Tweens = new List<Tween>();

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return To(null, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        internal static Tweener To<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            var t = new ValueTweener<T>(target, getter, setter, endValue, duration, lerp);
            DOTweenComponent.Ensure();
            Tweens.Add(t);
            return t;
        }

        // Advances every live tween by dt; tweens created or killed meanwhile are handled next time.
        internal static void Update(float dt)
        {
            foreach (Tween t in Tweens.ToArray())
            {
                if (!t.active)
                    continue;
                if (t.target is UnityEngine.Object o && o == null)
                {
                    // Safe mode: a tween whose target was destroyed is killed silently.
                    t.active = false;
                    Tweens.Remove(t);
                    continue;
                }
                t.elapsed += dt;
                float p = t.duration <= 0f ? 1f : Math.Min(t.elapsed / t.duration, 1f);
                t.Apply(p >= 1f ? 1f : Tween.Evaluate(t.ease, p));
                if (p >= 1f)
                    Complete(t);
            }
        }

        internal static void Kill(Tween t, bool complete)
        {
            if (!t.active)
                return;
            if (complete)
            {
                t.Apply(1f);
                Complete(t);
            }
            else
            {
                t.active = false;
                Tweens.Remove(t);
            }
        }

        static void Complete(Tween t)
        {
            t.active = false;
            Tweens.Remove(t);
            if (t.onComplete != null)
                t.onComplete();
        }

        internal static int KillTarget(object target, bool complete)
        {
            int n = 0;
            foreach (Tween t in Tweens.ToArray())
            {
                if (t.active && ReferenceEquals(t.target, target))
                {
                    Kill(t, complete);
                    n++;
                }
            }
            return n;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            DOTween.Kill(t, complete);
        }

        public static bool IsPlaying(this Tween t)
        {
            return t.active;
        }

        public static float Duration(this Tween t, bool includeLoops = true)
        {
            // includeLoops is ignored and this stub has no loops, so this is the single-run
            // duration; DOTween multiplies by the loop count when includeLoops is true.
            return t.duration;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }
}

namespace DG.Tweening.Core
{
    // The hidden runner: a DontDestroyOnLoad GameObject whose Update advances all tweens.
    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent _instance;

        internal static void Ensure()
        {
            if (_instance != null)
                return;
            // Tweens left from a torn-down world (e.g. Engine.Reset destroyed the runner) are dropped.
            DOTween.Tweens.Clear();
            var go = new GameObject("[DOTween]");
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<DOTweenComponent>();
        }

        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }

        void OnDestroy()
        {
            if (_instance == this)
                _instance = null;
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Empty here, unlike DOTween's FloatOptions, which carries a snapping flag.
    /// </summary>
    public struct FloatOptions
    {
    }
}
