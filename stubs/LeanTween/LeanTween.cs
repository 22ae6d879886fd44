// Stand-in for the LeanTween tweening library: its easing types.
public enum LeanTweenType
{
    notUsed,
    linear,
    easeOutQuad,
    easeInOutQuad,
    easeOutCubic,
    easeOutSine,
    easeOutElastic
}
