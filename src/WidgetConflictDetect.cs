/*
 * Switches a set of UI items between an available and an unavailable look, depending on whether
 * any listed conflict widget is open. Each frame CheckAvailable is re-evaluated. Only when the
 * result differs from the last applied state are items activated or deactivated, scaled and
 * repositioned. An empty conflict list is always available.
 */
using UnityEngine;
using System.Collections.Generic;
using milaTor.Widget;

public class WidgetConflictDetect : MonoBehaviour
{
    public bool stateFlag = false;

    public Vector3 availableStatePosition;//状态有效显示的位置

    public Vector3 unAvailableStatePosition;

    /// <summary>
    /// preStateFlag starts true, so when Start finds the state unavailable, the first Update
    /// applies it again and records it.
    /// </summary>
    public bool preStateFlag = true;

    public List<GameObject> setActiveItems = new List<GameObject>();

    public List<GameObject> setInverseActiveItems = new List<GameObject>();

    public List<RectTransform> scaleItems = new List<RectTransform>();

    public Vector3 availableStateScale = Vector3.one;

    public Vector3 unAvailableStateScale = Vector3.one;

    public List<RectTransform> positionItems = new List<RectTransform>();

    public bool requireTopWidget = true;

    public List<WidgetName> conflictWidgets = new List<WidgetName>();

    void Start()
    {
        SetState(CheckAvailable());
    }

    void Update()
    {
        CheckState();
    }

    [ContextMenu("CheckState")]
    public void CheckState()
    {
        stateFlag = CheckAvailable();
        if (preStateFlag != stateFlag)
        {
            SetState();
        }
    }

    [ContextMenu("SetState")]
    public void SetState()
    {
        // Records the applied state so the next Update only reapplies on a change.
        bool available = preStateFlag = stateFlag;
        SetState(available);
    }

    public void SetState(bool flag)
    {
        UnlockTypePanel.ToggleOjectActive(setActiveItems, flag);
        UnlockTypePanel.ToggleOjectActive(setInverseActiveItems, !flag);

        SetScale(flag ? availableStateScale : unAvailableStateScale);
        SetPosition(flag ? availableStatePosition : unAvailableStatePosition);
    }

    public void SetScale(Vector3 scale)
    {
        for (int i = 0; i < scaleItems.Count; i++)
        {
            scaleItems[i].localScale = scale;
        }
    }
    public void SetPosition(Vector3 anchoredPosition3D)
    {
        for (int i = 0; i < positionItems.Count; i++)
        {
            positionItems[i].anchoredPosition3D = anchoredPosition3D;
        }
    }

    public bool CheckAvailable()
    {
        for (int i = 0; i < conflictWidgets.Count; i++)
        {
            if (!CheckAvailable(conflictWidgets[i]))
            {
                return false;
            }
        }
        return true;
    }

    public bool CheckAvailable(WidgetName id)
    {
        // A widget on top always conflicts. With requireTopWidget off, any widget the manager
        // still holds conflicts too.
        if (wSingleton<WidgetManager>.Instance.CheckTopWidget(id) || (!requireTopWidget && wSingleton<WidgetManager>.Instance.GetWidget(id)!= null))
        {
            return false;
        }
        // The special offer scroll also conflicts while it is showing its items.
        if (id == WidgetName.SpecialOfferScroll && SpecialOfferScroll.Instance != null && SpecialOfferScroll.Instance.inShowingItems)
        {
            return false;
        }
        return true;
    }
}
