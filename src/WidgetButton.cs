/*
 * Opens or closes one widget from a button click after actionDelayTime, and lights its state
 * button each frame while that widget is on top of the stack. When addCanvas is set, a click
 * instantiates the widget prefab directly. Otherwise it pops the widget if it is already on top
 * and toggling is enabled, or pushes it through widgetData.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using milaTor.Widget;

/// <summary>
/// 该按钮触发 widget的操作
/// 1.其他的界面的push pop
/// </summary>
public class WidgetButton : MonoBehaviour
{
    public WidgetPushData widgetData = new WidgetPushData(WidgetName.DailyPanel, true);

    public bool addCanvas = false;

    public Button button;

    public ThreeStateButton widgetStateItem;

    public bool togglePushAndPopClick = true;
    public float actionDelayTime = 0.3f;

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor, so both references
    /// fill from the same GameObject.
    /// </summary>
    public void Reset()
    {
        button = gameObject.GetComponent<Button>();
        widgetStateItem = gameObject.GetComponent<ThreeStateButton>();
    }

    // Use this for initialization
    void Start()
    {
        if (button != null)
        {
            button.onClick.AddListener(OnButtonClickWithDelay);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (widgetStateItem != null)
        {
            // Set every frame, so the state button also follows widgets opened or closed
            // elsewhere.
            widgetStateItem.SetChoosed(CheckTopWidget(widgetData.id));
        }
    }


    public void OnButtonClickWithDelay()
    {
        DOVirtual.DelayedCall(actionDelayTime, () =>
        {
            OnButtonClick();
        });
    }

    public void OnButtonClick()
    {
        if (addCanvas)
        {
            OnIntiGameobject();
        }
        else if (togglePushAndPopClick && CheckTopWidget(widgetData.id))
        {
            OnPopClick();
        }
        else
        {
            OnPushClick();
        }
    }

    public static bool CheckTopWidget(WidgetName id)
    {
        return wSingleton<WidgetManager>.Instance.CheckTopWidget(id);
    }

    public void OnPushClick()
    {
        widgetData.Push();
    }

    public void OnPopClick()
    {
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
            wSingleton<WidgetManager>.Instance.Pop();
    }

    public void OnIntiGameobject()
    {
        var obj = (GameObject)Instantiate(Resources.Load(wSingleton<WidgetManager>.Instance.GetWidgetPrefabPath(widgetData.id)));
    }
}
