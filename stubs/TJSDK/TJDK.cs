// Stand-in for the ad SDK's TJDK: the SDK's own GameObject, carrying one wake-up ad manager.
using System;
using UnityEngine;

namespace TJSDK
{
    public static class TJDK
    {
        private static GameObject go;

        public static GameObject GO
        {
            get
            {
                if (go == null)
                {
                    go = new GameObject("TJDK");
                    go.AddComponent<TJ.SDK.WakeUpAd.Manager>();
                }
                return go;
            }
        }

        public static T[] GetComponentsWithInit<T>()
        {
            Console.WriteLine("TJDK.GetComponentsWithInit " + typeof(T).FullName);
            return GO.GetComponents<T>();
        }
    }
}
