// Stand-in for DOTween's Sequence: intervals and tweens played one after another.
using System.Collections.Generic;

namespace DG.Tweening
{
    public class Sequence : Tween
    {
        private List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence Append(Tween tween)
        {
            DOTween.tweens.Remove(tween);
            tween.autoKill = false;
            items.Add(new KeyValuePair<float, Tween>(duration, tween));
            duration += tween.duration;
            return this;
        }

        internal override void Rewind()
        {
            base.Rewind();
            foreach (KeyValuePair<float, Tween> item in items)
            {
                item.Value.Rewind();
            }
        }

        /// <summary>
        /// Any ease set on the sequence itself is ignored, unlike DOTween, where a sequence's ease
        /// shapes its whole timeline.
        /// </summary>
        internal override void Render(float time)
        {
            foreach (KeyValuePair<float, Tween> item in items)
            {
                if (time >= item.Key)
                {
                    item.Value.UpdateTo(time - item.Key);
                }
            }
        }
    }
}
