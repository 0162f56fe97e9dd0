/*
 * Axis flags for control movement; Both (3) is Horizontal | Vertical combined.
 */
namespace CnControls
{
    [System.Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 1,
        Vertical = 2,
        Both = 3
    }
}
