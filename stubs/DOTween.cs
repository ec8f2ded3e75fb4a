// Stand-in for DOTween (DG.Tweening), the tween library, which no registry serves: a small tween
// engine of its own with only the calls the game makes. Tweens advance with the engine stand-in's
// frames, ease from the value at their start to the end value, land on it exactly, call
// OnComplete after their last loop, and stop when their object is destroyed.
using System;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>OutQuad is the default.</summary>
    public enum Ease { OutQuad, InOutQuart, OutElastic }

    public enum LoopType { Yoyo }

    public class Tweener
    {
        readonly Transform target;
        readonly Vector3 from, to;
        readonly float duration;
        readonly Action<Vector3> apply;
        float elapsed;
        Ease ease;
        int loops = 1;
        Action onComplete;

        internal Tweener(Transform target, Vector3 from, Vector3 to, float duration, Action<Vector3> apply)
        {
            this.target = target;
            this.from = from;
            this.to = to;
            this.duration = duration;
            this.apply = apply;
            Engine.running.Add(Step);
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        /// <summary>-1 loops forever. Yoyo, the only loop type, plays every second loop backwards.</summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            return this;
        }

        public Tweener OnComplete(Action action)
        {
            onComplete = action;
            return this;
        }

        bool Step()
        {
            if (!target.gameObject.alive) return false;
            elapsed += Time.deltaTime;
            var loop = (int)(elapsed / duration);
            if (loops >= 0 && loop >= loops)
            {
                apply(loops % 2 == 0 ? from : to);
                onComplete?.Invoke();
                return false;
            }
            var t = elapsed / duration - loop;
            apply(Vector3.LerpUnclamped(from, to, Evaluate(loop % 2 == 1 ? 1 - t : t)));
            return true;
        }

        float Evaluate(float t) => ease switch
        {
            Ease.InOutQuart => t < 0.5f ? 8 * t * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 4) / 2,
            Ease.OutElastic => (float)(Math.Pow(2, -10 * t) * Math.Sin((10 * t - 0.75) * 2 * Math.PI / 3) + 1),
            _ => 1 - (1 - t) * (1 - t),
        };
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            new Tweener(target, target.localScale, endValue, duration, v => target.localScale = v);

        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) =>
            new Tweener(target, target.localPosition, endValue, duration, v => target.localPosition = v);
    }
}
