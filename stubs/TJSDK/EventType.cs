// Stand-in for the ad SDK's ad events.
namespace TJ.DevKit
{
    public enum EventType { 发放奖励, 没有广告, 关闭, 曝光 }
}
