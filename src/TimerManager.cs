/*
 * Runs callbacks after a delay, under a name, using DOTween sequences. Destroy kills and forgets a
 * pending timer. A timer that finishes removes its name before the callback runs, so the callback
 * can add a new timer under the same name. The callback always receives null.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;

// 延时计时器，按缩放时间计时
public static class TimerManager
{
    private static Dictionary<string, Sequence> timers = new Dictionary<string, Sequence>();

    public static void AddDelayTimer(string name, float seconds, Action<object> callback)
    {
        Sequence timer = DOTween.Sequence();
        timer.AppendInterval(seconds);
        timer.OnComplete(() =>
        {
            timers.Remove(name);
            callback(null);
        });
        timers[name] = timer;
    }

    public static void Destroy(string name)
    {
        if (timers.TryGetValue(name, out Sequence timer))
        {
            timer.Kill();
            timers.Remove(name);
        }
    }
}
