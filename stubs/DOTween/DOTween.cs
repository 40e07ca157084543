// Stand-in for DOTween (DG.Tweening): keeps the live tweens and moves them on the engine stand-in's
// frame loop, in scaled time.
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core.Enums;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { OutQuad, InBack, OutBack }

    public static class DOTween
    {
        internal static List<Tween> tweens = new List<Tween>();

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        internal static void Tick(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                tween.UpdateTo(tween.elapsed + deltaTime);
            }
            tweens.RemoveAll(t => t.state != TweenState.Playing);
        }

        internal static void Kill(object target)
        {
            foreach (Tween tween in tweens.Where(t => t.target == target))
            {
                tween.Kill();
            }
        }

        internal static void Clear()
        {
            tweens.Clear();
        }
    }
}
