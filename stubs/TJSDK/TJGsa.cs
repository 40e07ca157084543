// Stand-in for the ad SDK's analytics (TJ.DevKit.TJGsa): prints each report with its values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TJ.DevKit
{
    public static class TJGsa
    {
        public class Param
        {
            public string id;
            public Dictionary<string, string> dic = new Dictionary<string, string>();

            public override string ToString()
            {
                return id + string.Concat(dic.Select(pair => " " + pair.Key + "=" + pair.Value));
            }
        }

        public static void LevelStart(Param p)
        {
            Console.WriteLine("TJGsa.LevelStart " + p);
        }

        public static void LevelFinish(Param p)
        {
            Console.WriteLine("TJGsa.LevelFinish " + p);
        }

        public static void LevelFail(Param p)
        {
            Console.WriteLine("TJGsa.LevelFail " + p);
        }

        public static void Event(Param p)
        {
            Console.WriteLine("TJGsa.Event " + p);
        }
    }
}
