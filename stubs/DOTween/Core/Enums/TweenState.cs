// Stand-in for DOTween's state of a tween.
namespace DG.Tweening.Core.Enums
{
    public enum TweenState { Playing, Completed, Killed }
}
