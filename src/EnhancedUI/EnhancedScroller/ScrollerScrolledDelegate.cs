using UnityEngine;

/// <summary>
/// Scrolled
/// Sends the scroller, the scroll value as a vector2 (x for horizontal,
/// y for vertical) and the scroll position
/// </summary>
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// Raised while the scroller moves; val holds x for horizontal and y for vertical.
    /// </summary>
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
}
