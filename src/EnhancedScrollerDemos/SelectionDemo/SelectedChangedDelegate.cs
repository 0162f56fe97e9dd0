using UnityEngine;

namespace EnhancedScrollerDemos.SelectionDemo
{
	/// <summary>
	/// Create a delegate to call when our cell's selected state changes
	/// </summary>
	public delegate void SelectedChangedDelegate(bool val);
}
