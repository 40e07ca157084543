// Stand-in for the Unity engine's Coroutine: an iterator that the frame loop resumes.
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal bool done;
        private IEnumerator routine;
        private float resumeAt;
        private int steppedFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
        }

        internal bool Due
        {
            get { return !done && EngineHost.frameCount > steppedFrame && Time.time >= resumeAt; }
        }

        internal void Step()
        {
            steppedFrame = EngineHost.frameCount;
            if (owner.IsDestroyed || !routine.MoveNext())
            {
                done = true;
                return;
            }
            // Any other yielded value, a Coroutine too, resumes next frame; Unity waits for a
            // yielded Coroutine to finish.
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
        }
    }
}
