// Stand-in for DOTween's shortcut extensions (DG.Tweening.ShortcutExtensions and the UI module's
// DOTweenModuleUI): the Transform, Component, Slider and ScrollRect shortcuts the project calls.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Unlike DOTween, whose DOMove, DOMoveX, DOLocalMoveX, DOValue and DOVerticalNormalizedPos
        /// take an optional snapping flag, these stub shortcuts have no such parameter and never
        /// snap to whole values.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return To(target, () => target.position, v => target.position = v, endValue, duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return To(target, () => target.position.x, x =>
            {
                Vector3 p = target.position;
                p.x = x;
                target.position = p;
            }, endValue, duration);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return To(target, () => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = x;
                target.localPosition = p;
            }, endValue, duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }

        // Rotates the shortest way to the given local euler angles.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            // DOTween's DOLocalRotate also takes an optional RotateMode argument, but this stub
            // has no such parameter and offers no other mode.
            return DOTween.To(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration,
                (a, b, p) => new Vector3(a.x + DeltaAngle(a.x, b.x) * p, a.y + DeltaAngle(a.y, b.y) * p, a.z + DeltaAngle(a.z, b.z) * p));
        }

        static float DeltaAngle(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f) d -= 360f;
            if (d < -180f) d += 360f;
            return d;
        }

        static Tweener To(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return DOTween.To(target, getter, setter, endValue, duration,
                (a, b, p) => new Vector3(a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p));
        }

        static Tweener To(Component target, DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return DOTween.To(target, getter, setter, endValue, duration, (a, b, p) => a + (b - a) * p);
        }

        // Kills the tweens whose target is this component; complete=true first jumps them to their end.
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.KillTarget(target, complete);
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration)
        {
            return To(target, () => target.value, v => target.value = v, endValue, duration);
        }

        public static Tweener DOVerticalNormalizedPos(this ScrollRect target, float endValue, float duration)
        {
            return To(target, () => target.verticalNormalizedPosition, v => target.verticalNormalizedPosition = v, endValue, duration);
        }
    }
}
