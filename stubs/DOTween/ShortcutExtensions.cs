// Stand-in for DOTween's shortcuts on Unity components.
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static TweenerCore<Vector3> DOScale(this Transform target, float endValue, float duration)
        {
            return new TweenerCore<Vector3>(target, duration, () => target.localScale, v => target.localScale = v,
                Vector3.one * endValue, (a, b, t) => a + (b - a) * t);
        }

        public static TweenerCore<Color> DOColor(this Light target, Color endValue, float duration)
        {
            return new TweenerCore<Color>(target, duration, () => target.color, c => target.color = c, endValue, LerpColor);
        }

        public static TweenerCore<Color> DOColor(this Camera target, Color endValue, float duration)
        {
            return new TweenerCore<Color>(target, duration, () => target.backgroundColor, c => target.backgroundColor = c, endValue, LerpColor);
        }

        public static TweenerCore<float> DOFade(this Text target, float endValue, float duration)
        {
            return new TweenerCore<float>(target, duration, () => target.color.a, a => target.color.a = a, endValue, (a, b, t) => a + (b - a) * t);
        }

        /// <summary>
        /// Returns nothing and takes no complete flag, unlike DOTween's DOKill, which returns the
        /// number of tweens killed.
        /// </summary>
        public static void DOKill(this Component target)
        {
            DOTween.Kill(target);
        }

        private static Color LerpColor(Color a, Color b, float t)
        {
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }
}
