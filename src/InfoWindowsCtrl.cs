using UnityEngine;

/// <summary>
/// The modal message box; a notice only shows its message.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
    public static void AddInfo(GameObject target, string message, string yesMethod, bool noticeOnly, string noMethod, bool paidOption, int price = 0, string adMethod = "")
    {
        Debug.Log(message);
    }
}
