// Stand-in for DOTween (DG.Tweening): tweens of a material's alpha, stepped each frame on the frame clock.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal object target;
        internal Action<float> apply;
        internal float duration, elapsed;
        internal bool active = true;

        internal void Step(float dt)
        {
            elapsed = Math.Min(elapsed + dt, duration);
            // Progress is applied linearly in this stub, unlike DOTween, whose default ease is
            // OutQuad.
            float t = duration <= 0 ? 1 : elapsed / duration;
            apply(t);
            if (t < 1) return;
            active = false;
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

        /// <summary>Stops the target's tweens where they are.</summary>
        public static int Kill(object target)
        {
            var killed = Running.Where(t => t.target == target && t.active).ToList();
            foreach (var t in killed) t.active = false;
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

        public static int DOKill(this Material target) => DOTween.Kill(target);
    }
}
