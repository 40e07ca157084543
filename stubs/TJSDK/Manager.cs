// Stand-in for the ad SDK's wake-up ad manager: the threshold the game sets.
namespace TJ.SDK.WakeUpAd
{
    public class Manager : UnityEngine.Component
    {
        public int threshold;
    }
}
