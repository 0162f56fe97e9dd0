using EnhancedUI.EnhancedScroller;

/// <summary>
/// The car row of the garage: one cell a car, named after it.
/// </summary>
public class BuyCarControl : CarItemsControlBase
{
    protected override int Count
    {
        get { return Garage.instanse.cars.Count; }
    }

    protected override int CurrentIndex()
    {
        return Garage.instanse.nowCar;
    }

    protected override void SetCell(EnhancedScrollerCellView view, int dataIndex)
    {
        view.name = Garage.instanse.cars[dataIndex].Key;
    }
}
