// Stand-in for the Unity engine's MonoBehaviour: Awake, Start and Update called by name, and coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Begin(routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return Begin((IEnumerator)Call(methodName), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine coroutine in EngineHost.coroutines)
            {
                if (coroutine.owner == this && coroutine.methodName == methodName)
                {
                    coroutine.done = true;
                }
            }
        }

        /// <summary>
        /// Starts even on an inactive GameObject and runs on after deactivation until the behaviour
        /// is destroyed, whereas Unity refuses to start it there and stops it on deactivation.
        /// </summary>
        private Coroutine Begin(IEnumerator routine, string methodName)
        {
            Coroutine coroutine = new Coroutine(this, routine, methodName);
            EngineHost.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        internal void Wake()
        {
            if (awoken)
            {
                return;
            }
            awoken = true;
            EngineHost.behaviours.Add(this);
            Call("Awake");
        }

        internal object Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, Flags, null, System.Type.EmptyTypes, null);
            return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal override Component CloneTo(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneTo(owner);
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }
}
