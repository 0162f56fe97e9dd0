using UnityEngine;

/// <summary>
/// The first-purchase offer of the scene: its button shows while the offer is open.
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
    public static FirstPurchaseSingleton instance;
    public GameObject offerButton;

    void Awake()
    {
        instance = this;
    }

    public bool CheckButtonState()
    {
        return offerButton != null && offerButton.activeSelf;
    }
}
