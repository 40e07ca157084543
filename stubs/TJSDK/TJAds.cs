// Stand-in for the ad SDK's TJAds (an ad service, not rebuilt): every ad plays at once and fires its
// events in order; while noNormalAd or noRewardAd is set (only a test sets them) that kind fires 没有广告.
using System;
using System.Collections.Generic;
using TJ.DevKit;

namespace TJ.SDK.Ads
{
    public static class TJAds
    {
        public static bool noNormalAd;
        public static bool noRewardAd;

        public enum Place { BANNER_TOP }

        public class Param
        {
            public Place place;
            public bool extraAd;
            public Dictionary<EventType, Action> cbi = new Dictionary<EventType, Action>();
        }

        public static void ShowNormal(Param p = null)
        {
            Console.WriteLine("TJAds.ShowNormal extraAd=" + (p != null && p.extraAd));
            Play(p ?? new Param(), noNormalAd, EventType.曝光, EventType.关闭);
        }

        public static void ShowBanner(Param p)
        {
            Console.WriteLine("TJAds.ShowBanner " + p.place);
        }

        public static void RemoveBanner()
        {
            Console.WriteLine("TJAds.RemoveBanner");
        }

        public static void ShowReward(Param p)
        {
            Console.WriteLine("TJAds.ShowReward extraAd=" + p.extraAd);
            Play(p, noRewardAd, EventType.曝光, EventType.发放奖励, EventType.关闭);
        }

        private static void Play(Param p, bool noAd, params EventType[] events)
        {
            foreach (EventType e in noAd ? new[] { EventType.没有广告 } : events)
            {
                if (p.cbi.TryGetValue(e, out Action callback))
                {
                    callback();
                }
            }
        }
    }
}
