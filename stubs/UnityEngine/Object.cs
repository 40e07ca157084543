// Stand-in for the Unity engine's UnityEngine.Object: names, cloning and destruction, no renderer.
namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        internal virtual bool IsDestroyed { get { return destroyed; } }

        public static GameObject Instantiate(GameObject original)
        {
            return Instantiate(original, null, true);
        }

        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            GameObject copy = original.Clone(original.name + "(Clone)");
            if (instantiateInWorldSpace)
            {
                copy.transform.position = original.transform.position;
            }
            copy.transform.SetParent(parent, instantiateInWorldSpace);
            copy.Wake();
            return copy;
        }

        /// <summary>
        /// Takes effect at once: the object equals null and a GameObject leaves its parent straight
        /// away, whereas Unity destroys only after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.DestroyTree();
                go.transform.SetParent(null, false);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.IsDestroyed;
            bool yNull = y is null || y.IsDestroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
