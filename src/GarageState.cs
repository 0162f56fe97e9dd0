/// <summary>
/// The garage's views: the car row, its detail, and each customising menu.
/// </summary>
public enum GarageState
{
    Overview,
    Detail,
    PaintCustom,
    WheelCustom,
    BoardCustom,
    UpgradeCustom,
    CustomMenu,
}
