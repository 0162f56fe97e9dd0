using UnityEngine;
using EnhancedUI.EnhancedScroller;

namespace EnhancedScrollerDemos.SelectionDemo
{
	/// <summary>
	/// Create a delegate to call when our cell is selected or deselected
	/// </summary>
	public delegate void SelectedDelegate(EnhancedScrollerCellView cellView);
}
