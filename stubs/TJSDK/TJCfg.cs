// Stand-in for the ad SDK's TJCfg: whether ads are allowed.
public static class TJCfg
{
    public static bool adOpen = true;
}
