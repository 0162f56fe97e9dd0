/*
 * Shows one message box at a time through the instance set in Awake, so any call made before that
 * Awake fails. Both static entry points go through Open, which stores the target and method names
 * and switches the buttons. Every answer goes through Answer, which closes the window and then
 * sends the chosen method to the stored target, while the ad button first waits for the reward ad
 * to complete.
 */
using DarkTonic.MasterAudio;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene's modal message box. Its buttons call the named methods on the target: Yes, No, and the
/// paid choice (price) with an ad, whose method runs once the reward ad is watched. A notice has only OK.
/// </summary>
public class InfoWindowsCtrl : SDKComponent
{
    public static InfoWindowsCtrl instance;
    public GameObject window;
    public Text messageText;
    public Text priceText;
    public GameObject yesButton;
    public GameObject noButton;
    public GameObject okButton;
    public GameObject adButton;
    public GDEUnLockItemData unlockItem;

    GameObject target;
    string yesMethod;
    string noMethod;
    string adMethod;

    void Awake()
    {
        instance = this;
        window.SetActive(false);
    }

    public static void AddInfo(GameObject target, string message, string yesMethod, bool noticeOnly, string noMethod, bool paidOption, int price = 0, string adMethod = "")
    {
        instance.Open(target, message, yesMethod, noMethod, adMethod, noticeOnly, paidOption, price, null);
    }

    /// <summary>
    /// The offer to unlock item by a reward ad.
    /// </summary>
    public static void AddUnlockInfo(GameObject target, string message, string yesMethod, string noMethod, string adSuccessMethod, GDEUnLockItemData item)
    {
        instance.Open(target, message, yesMethod, noMethod, adSuccessMethod, false, false, 0, item);
    }

    void Open(GameObject target, string message, string yesMethod, string noMethod, string adMethod, bool noticeOnly, bool paidOption, int price, GDEUnLockItemData item)
    {
        this.target = target;
        this.yesMethod = yesMethod;
        this.noMethod = noMethod;
        this.adMethod = adMethod;
        unlockItem = item;
        messageText.text = message;
        // The price shows only for a paid option; otherwise the text is cleared.
        priceText.text = paidOption ? price.ToString() : string.Empty;
        yesButton.SetActive(!noticeOnly);
        noButton.SetActive(!noticeOnly);
        okButton.SetActive(noticeOnly);
        // The ad button depends only on adMethod, not on noticeOnly.
        adButton.SetActive(!string.IsNullOrEmpty(adMethod));
        window.SetActive(true);
    }

    public void Close()
    {
        // Clearing unlockItem keeps a later ad answer from selling the item of an earlier box.
        unlockItem = null;
        window.SetActive(false);
    }

    public void OnYes()
    {
        Answer(yesMethod);
    }

    public void OnNo()
    {
        Answer(noMethod);
    }

    public void OnOk()
    {
        Close();
    }

    public void OnWatchAd()
    {
        MasterAudio.PlaySound("Menu_Click01");
        SDKManager.Instance().WatchRewardAd(this);
    }

    public override void OnRewardAdCompleted()
    {
        // Only AddUnlockInfo sets unlockItem, so a box opened by AddInfo sells nothing here.
        if (unlockItem != null)
        {
            Main.SellUnlockItems(unlockItem);
        }
        Answer(adMethod);
    }

    void Answer(string method)
    {
        GameObject answerTarget = target;
        // Closing before sending lets the receiver open a new box that then stays open; an empty
        // method name only closes.
        Close();
        if (!string.IsNullOrEmpty(method))
        {
            answerTarget.SendMessage(method, null, SendMessageOptions.RequireReceiver);
        }
    }
}
