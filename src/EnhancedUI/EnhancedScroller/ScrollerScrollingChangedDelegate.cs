using EnhancedUI.EnhancedScroller;

/// <summary>
/// Scrolling Changed delegate
/// Sends the scroller and a boolean to indicate whether or not
/// the scroller is scrolling.
/// </summary>
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Raised when scrolling starts (true) or stops (false).
    /// </summary>
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
}
