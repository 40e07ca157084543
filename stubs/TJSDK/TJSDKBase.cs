// Stand-in for the ad SDK's TJSDKBase (an ad service, not rebuilt): prints what it is asked.
using System;
using BelviNia.Rate;

namespace TJSDK
{
    public class TJSDKBase
    {
        public static TJSDKBase Instance = new TJSDKBase();

        public void RateGame(RateApp.Channel channel)
        {
            Console.WriteLine("TJSDKBase.RateGame " + channel);
        }

        public void ShowToast(string text)
        {
            Console.WriteLine("TJSDKBase.ShowToast " + text);
        }
    }
}
