// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller) as the game customised it: a looping row of cells its delegate supplies.
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
	public delegate void DragEndDelegate(int dataIndex);

	public class EnhancedScroller : MonoBehaviour
	{
		/// <summary>The slots of activeCellViews from left to right; the cell the row is snapped to sits in Middle.</summary>
		public enum ViewOrder { Left, Middle, Center, Right }

		public IEnhancedScrollerDelegate Delegate;
		public List<EnhancedScrollerCellView> activeCellViews = new List<EnhancedScrollerCellView>();
		public event DragEndDelegate DragEndEvent;

		// Scroll position in cells: the data index in the Middle slot.
		float position;

		public void JumpToDataIndex(int dataIndex)
		{
			position = dataIndex;
			RefreshActive();
		}

		/// <summary>Asks the delegate again for the cell of every visible slot.</summary>
		public void RefreshActive()
		{
			List<EnhancedScrollerCellView> views = new List<EnhancedScrollerCellView>();
			int count = Delegate.GetNumberOfCells(this);
			for (int slot = 0; count > 0 && slot <= (int)ViewOrder.Right; slot++)
			{
				EnhancedScrollerCellView view = Delegate.GetCellView(this, DataIndex(slot - (int)ViewOrder.Middle, count), slot);
				view.transform.SetParent(transform, false);
				views.Add(view);
			}
			foreach (EnhancedScrollerCellView old in activeCellViews)
			{
				if (old != null && !views.Contains(old))
				{
					Destroy(old.gameObject);
				}
			}
			activeCellViews = views;
		}

		/// <summary>Settles the row on the nearest cell.</summary>
		public void Snap()
		{
			position = (float)System.Math.Round(position);
			RefreshActive();
		}

		/// <summary>Host side: the player drags the row by some cells and lets go; it snaps and reports the data index in the middle.</summary>
		public void Drag(float cells)
		{
			position += cells;
			Snap();
			if (DragEndEvent != null)
			{
				DragEndEvent(DataIndex(0, Delegate.GetNumberOfCells(this)));
			}
		}

		int DataIndex(int offset, int count)
		{
			return (((int)position + offset) % count + count) % count;
		}
	}

	public class EnhancedScrollerCellView : MonoBehaviour
	{
	}
}
