using EnhancedUI.EnhancedScroller;

/// <summary>
/// Tweening delegate
/// Sends the scroller and a boolean to indicate whether or not
/// the scroller is tweening.
/// </summary>
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Raised when a scroll tween starts (true) or ends (false).
    /// </summary>
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);
}
