/*
 * Feeds a scroller with the wheels of the car the Garage has open: the row count, the chosen row
 * from the garage's wheel number, and each cell's wheel.
 */
using EnhancedUI.EnhancedScroller;

/// <summary>
/// The wheel row of the current car.
/// </summary>
public class WheelItemControl : CarItemsControlBase
{
    protected override int Count
    {
        get { return Garage.instanse.GetNowCar().wheel_list.Count; }
    }

    protected override int CurrentIndex()
    {
        return Garage.instanse.GetNowWheelNumber();
    }

    /// <summary>
    /// The cell is cast to CarItemsView, so the scroller's cell prefab must carry that view.
    /// </summary>
    protected override void SetCell(EnhancedScrollerCellView view, int dataIndex)
    {
        ((CarItemsView)view).SetData(Garage.instanse.GetNowCar().wheel_list[dataIndex], CarItemsView.ItemType.wheel);
    }
}
