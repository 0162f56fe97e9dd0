using UnityEngine;

/// <summary>
/// A plain notice with one button; it is logged and closed at once.
/// </summary>
public class MessageBox
{
    public static void ShowTip(string message, string button, System.Action onClose)
    {
        Debug.Log(message + " [" + button + "]");
        if (onClose != null)
            onClose();
    }
}
