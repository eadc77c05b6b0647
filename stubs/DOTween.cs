// Stand-in for DOTween (DG.Tweening): the tweens the scripts start really run on scaled time, from the
// value at their start to the end value, which they reach exactly. Easing is linear; a shake leaves the
// position as it is.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear }

    public class Tweener
    {
        float delay, elapsed;
        readonly float duration;
        readonly Func<Action<float>> begin;
        Action<float> apply;

        internal Tweener(Transform target, float duration, Func<Action<float>> begin)
        {
            this.duration = duration;
            this.begin = begin;
            Engine.AddTicker(target.gameObject, Tick);
        }

        public Tweener SetEase(Ease ease) => this;
        public Tweener SetDelay(float delay) { this.delay = delay; return this; }

        bool Tick(float dt)
        {
            elapsed += dt;
            if (elapsed < delay) return true;
            apply ??= begin();
            var progress = duration <= 0 ? 1f : Math.Min(1f, (elapsed - delay) / duration);
            apply(progress);
            return progress < 1f;
        }

        internal static float Lerp(float from, float to, float progress) => progress >= 1f ? to : from + (to - from) * progress;
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMoveX(this Transform target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.position.x;
                return p => { var v = target.position; v.x = Tweener.Lerp(from, endValue, p); target.position = v; };
            });

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.localScale;
                return p => target.localScale = new Vector3(Tweener.Lerp(from.x, endValue.x, p), Tweener.Lerp(from.y, endValue.y, p), Tweener.Lerp(from.z, endValue.z, p));
            });

        public static Tweener DOScaleY(this Transform target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.localScale.y;
                return p => { var v = target.localScale; v.y = Tweener.Lerp(from, endValue, p); target.localScale = v; };
            });

        /// <summary>Stops the tweens running on the target's object where they are.</summary>
        public static int DOKill(this Component target) => Engine.RemoveTickers(target.gameObject);

        /// <summary>
        /// Strength, vibrato, randomness and snapping are all ignored here. DOTween uses them to
        /// set how far and how often the transform shakes.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping) =>
            new Tweener(target, duration, () => p => { });
    }
}
