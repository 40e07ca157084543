// Stand-in for DOTween's TweenerCore: moves one value from where it stands at the start to the end value.
using System;

namespace DG.Tweening.Core
{
    public class TweenerCore<T> : Tween
    {
        private Func<T> getter;
        private Action<T> setter;
        private Func<T, T, float, T> lerp;
        private T startValue;
        private T endValue;

        internal TweenerCore(object target, float duration, Func<T> getter, Action<T> setter, T endValue, Func<T, T, float, T> lerp)
        {
            this.target = target;
            this.duration = duration;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.lerp = lerp;
        }

        internal override void Begin()
        {
            startValue = getter();
        }

        internal override void Render(float time)
        {
            setter(lerp(startValue, endValue, Evaluate(duration > 0 ? time / duration : 1)));
        }

        private float Evaluate(float t)
        {
            const float overshoot = 1.70158f;
            switch (ease)
            {
                case Ease.OutBack:
                    return 1 + (overshoot + 1) * (t - 1) * (t - 1) * (t - 1) + overshoot * (t - 1) * (t - 1);
                case Ease.InBack:
                    return (overshoot + 1) * t * t * t - overshoot * t * t;
                default:
                    return t * (2 - t);
            }
        }
    }
}
