using GameDataEditor;
using milaTor.Widget;
using UnityEngine;

/// <summary>
/// The first-purchase offer panel: its price panel offers the scene's offer item; once bought, the
/// item is sold and the gift tip takes the panel's place.
/// </summary>
public class FirstPurchaseOffer : MonoBehaviour
{
    public UnlockTypePanel unlockPanel;

    void Start()
    {
        unlockPanel.SetUnlockType(FirstPurchaseSingleton.instance.offerItem.TryGetCustom<GDEUnLockItemData>(), () => WidgetManager.Instance.Push(WidgetName.FirstPurchaseTipPanel, true, true, false, false, true));
    }
}
