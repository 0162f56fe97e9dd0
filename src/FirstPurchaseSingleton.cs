using GameDataEditor;
using UnityEngine;

/// <summary>
/// The scene's first-purchase offer: its button stays while the offer's item is still to be had.
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
    public static FirstPurchaseSingleton instance;
    public string offerItem = "firstPurchaseGift";

    void Awake()
    {
        instance = this;
    }

    public bool CheckButtonState()
    {
        return Main.CheckUnlockItemsAvailable(offerItem.TryGetCustom<GDEUnLockItemData>());
    }
}
