// Stand-in for the ad SDK's TJApp: the store channel, set by the host.
namespace TJSDK
{
    public static class TJApp
    {
        public static string channel = "";
    }
}
