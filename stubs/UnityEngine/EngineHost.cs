// Stand-in only, no Unity member: the host's side of the engine stand-in, which runs the frame loop in
// fixed frames (Start, Update, coroutines, then tweens) and clears the engine's state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        // A power of two, so that frame times add up exactly.
        public const float FrameTime = 1f / 64;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static int frameCount;

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 0.001);
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] live = behaviours.Where(b => !b.IsDestroyed && b.gameObject.activeInHierarchy).ToArray();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in live)
            {
                behaviour.Call("Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.Due)
                {
                    coroutine.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
            DG.Tweening.DOTween.Tick(Time.deltaTime);
        }

        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.DestroyTree();
            }
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            DG.Tweening.DOTween.Clear();
            Time.time = 0;
            Time.timeScale = 1;
        }
    }
}
