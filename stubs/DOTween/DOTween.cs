// Stand-in for DOTween (DG.Tweening): tweens of a material's alpha, stepped each frame on the frame clock.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, InQuad, OutQuad, InOutQuad }
    public delegate void TweenCallback();

    public class Tween
    {
        internal object target;
        internal Action<float> apply;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool active = true;

        internal void Step(float dt)
        {
            elapsed = Math.Min(elapsed + dt, duration);
            float t = duration <= 0 ? 1 : elapsed / duration;
            apply(ease switch { Ease.InQuad => t * t, Ease.OutQuad => t * (2 - t), Ease.InOutQuad => t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t), _ => t });
            if (t < 1) return;
            active = false;
            onComplete?.Invoke();
        }
    }

    public class Tweener : Tween { }

    public class DOTween : MonoBehaviour
    {
        private static readonly List<Tween> Running = new List<Tween>();
        private static DOTween _runner;

        internal static T Play<T>(T tween) where T : Tween
        {
            if (!_runner) _runner = new GameObject("[DOTween]").AddComponent<DOTween>();
            Running.Add(tween);
            return tween;
        }

        /// <summary>Stops the target's tweens where they are, or at their end when complete is set.</summary>
        public static int Kill(object target, bool complete = false)
        {
            var killed = Running.Where(t => t.target == target && t.active).ToList();
            foreach (var t in killed)
            {
                if (complete) t.Step(t.duration);
                t.active = false;
            }
            return killed.Count;
        }

        private void Update()
        {
            foreach (var t in Running.ToList()) if (t.active) t.Step(Time.deltaTime);
            Running.RemoveAll(t => !t.active);
        }

        private void OnDestroy() => Running.Clear();
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            float from = target.color.a;
            return DOTween.Play(new Tweener { target = target, duration = duration, apply = t => target.color = new Color(target.color.r, target.color.g, target.color.b, from + (endValue - from) * t) });
        }

        public static int DOKill(this Material target, bool complete = false) => DOTween.Kill(target, complete);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }
}
