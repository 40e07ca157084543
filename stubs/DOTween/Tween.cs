// Stand-in for DOTween's Tween: time, ease, completion and the calls on a running tween.
using System;
using DG.Tweening.Core.Enums;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;
        internal object target;
        internal TweenCallback onComplete;
        internal TweenState state = TweenState.Playing;
        private bool begun;

        protected Tween()
        {
            DOTween.tweens.Add(this);
        }

        public bool IsPlaying()
        {
            return state == TweenState.Playing;
        }

        public void Kill()
        {
            state = TweenState.Killed;
        }

        /// <summary>
        /// A killed tween comes back to life here and plays again; in DOTween a killed tween is
        /// invalid and cannot be restarted.
        /// </summary>
        public void Restart()
        {
            Rewind();
            if (!DOTween.tweens.Contains(this))
            {
                DOTween.tweens.Add(this);
            }
        }

        internal virtual void Rewind()
        {
            elapsed = 0;
            begun = false;
            state = TweenState.Playing;
        }

        internal void UpdateTo(float time)
        {
            if (state != TweenState.Playing)
            {
                return;
            }
            if (!begun)
            {
                begun = true;
                Begin();
            }
            elapsed = Math.Min(time, duration);
            Render(elapsed);
            if (elapsed >= duration)
            {
                state = TweenState.Completed;
                onComplete?.Invoke();
                if (autoKill && state == TweenState.Completed)
                {
                    state = TweenState.Killed;
                }
            }
        }

        internal virtual void Begin()
        {
        }

        internal abstract void Render(float time);
    }
}
