using UnityEngine;

namespace EnhancedScrollerDemos.CellEvents
{
	/// <summary>
	/// Create a delegate to be able to send back the value of the cell that
	/// was clicked
	/// </summary>
	public delegate void CellButtonIntegerClickedDelegate(int value);
}
