// Stand-in for the ad SDK's rating channels.
namespace BelviNia.Rate
{
    public class RateApp
    {
        public enum Channel { oppo, xiaomi, lenovo, baidu, m4399, vivo, qihoo, jiuyou, haoyou, meizu, taptap }
    }
}
