/// <summary>
/// The "watch an ad to unlock this item" offer of the info window.
/// </summary>
public static class WatchAdToUnlockItem
{
    /// <summary>
    /// Closes the info window if it is showing an unlock offer.
    /// </summary>
    public static void CloseInfo()
    {
        if (InfoWindowsCtrl.instance != null && InfoWindowsCtrl.instance.unlockItem != null)
        {
            InfoWindowsCtrl.instance.Close();
        }
    }
}
