using GameDataEditor;

/// <summary>
/// "Unlock all cars" for the garage; it refreshes the garage page once they are unlocked.
/// </summary>
public class UnlockAllItems_Cars : UnlockAllItems<GDECarData>
{
    public Garage targetGarage;

    protected override void Fresh()
    {
        targetGarage.FreashPage();
    }
}
