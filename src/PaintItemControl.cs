/*
 * Feeds the scroller the current car's paint list: the row count, the selected paint's index and
 * each cell's data all come from Garage's current car.
 */
using EnhancedUI.EnhancedScroller;

/// <summary>
/// The paint row of the current car.
/// </summary>
public class PaintItemControl : CarItemsControlBase
{
    protected override int Count
    {
        get { return Garage.instanse.GetNowCar().paint_list.Count; }
    }

    protected override int CurrentIndex()
    {
        return Garage.instanse.GetNowPaintNumber();
    }

    protected override void SetCell(EnhancedScrollerCellView view, int dataIndex)
    {
        ((CarItemsView)view).SetData(Garage.instanse.GetNowCar().paint_list[dataIndex], CarItemsView.ItemType.paint);
    }
}
