using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>
/// A garage carousel: the data source of its scroller, making one cell from cellViewPrefab for each
/// item shown.
/// </summary>
public abstract class CarItemsControlBase : MonoBehaviour, IEnhancedScrollerDelegate
{
    public EnhancedScroller scroller;
    public EnhancedScrollerCellView cellViewPrefab;
    public float cellSize = 150;

    /// <summary>
    /// The row may be hidden, and so not awake, when the garage first fills it.
    /// </summary>
    public void JumpTo(int index)
    {
        scroller.Delegate = this;
        scroller.JumpToDataIndex(index);
    }

    /// <summary>
    /// jumpToCurrent moves the row to the current car's chosen item, as after a car change;
    /// otherwise only the shown cells are refreshed.
    /// </summary>
    public void FreshView(bool jumpToCurrent)
    {
        if (jumpToCurrent)
        {
            JumpTo(CurrentIndex());
        }
        else
        {
            scroller.Delegate = this;
            scroller.RefreshActive();
        }
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        EnhancedScrollerCellView view = Instantiate(cellViewPrefab);
        view.gameObject.SetActive(true);
        SetCell(view, dataIndex);
        return view;
    }

    protected abstract int Count { get; }

    protected abstract int CurrentIndex();

    protected abstract void SetCell(EnhancedScrollerCellView view, int dataIndex);
}
