// Stand-in for the ad SDK's cross-promotion data item; the game only declares a field of it.
namespace BelviNia.TJAndroid.TJMiniAd
{
    public class TJDataItem
    {
    }
}
