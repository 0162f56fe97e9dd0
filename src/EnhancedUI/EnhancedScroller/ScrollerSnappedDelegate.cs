using EnhancedUI.EnhancedScroller;

/// <summary>
/// Call this delegate when a snap has completed.
/// </summary>
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Raised after a snap finishes, with both the cell index and the data index it landed on.
    /// </summary>
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
}
