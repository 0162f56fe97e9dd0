using EnhancedUI.EnhancedScroller;

/// <summary>
/// CellView will recycle event
/// Sends the row view that will be recycled, all the event does
/// is let you do some clean up functions if you want to before the
/// cell is recycled.
/// </summary>
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Raised just before a cell view is reused, so per-cell state can be reset before new data is
    /// bound.
    /// </summary>
    public delegate void CellViewWillRecycleDelegate(EnhancedScrollerCellView cellView);
}
