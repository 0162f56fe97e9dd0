using EnhancedUI.EnhancedScroller;

/// <summary>
/// Visibility changed
/// Sends the cell view that caused the change
/// </summary>
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Raised when a cell view becomes visible or hidden, passing that cell view.
    /// </summary>
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
}
