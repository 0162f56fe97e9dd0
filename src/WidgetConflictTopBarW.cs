/*
 * Adapts a panel to whether a top bar exists when it wakes. With TopBarW.instance set, the panel's
 * top edge is offset by topBarTopAdjustValue and the with-top-bar items show. Without it, the
 * offset is zero and the close button and the other items show instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class WidgetConflictTopBarW : milaTor.Widget.Widget
{
    public RectTransform panelRootAdjustTopAnchor;

    public float topBarTopAdjustValue = -80;
    public List<GameObject> itemWithTopbar = new List<GameObject>();//有上悬空部分显示的条目

    public List<GameObject> itemsWithoutTopbar = new List<GameObject>();//无上悬空部分显示的条目
    public GameObject closeButton;

    public bool hasTopBar = true;

    protected override void Awake()
    {
        base.Awake();
        CheckAdjust();
    }

    [ContextMenu("CheckAdjust")]
    public void CheckAdjust()
    {
        // TopBarW.instance must already be set by the bar's Awake for this check to see it.
        SetState(TopBarW.instance != null);
    }

    public void SetState(bool flag)
    {
        hasTopBar = flag;

        if (panelRootAdjustTopAnchor != null)
        {
            if (hasTopBar)
            {
                panelRootAdjustTopAnchor.offsetMax = new Vector2(0, topBarTopAdjustValue);
            }
            else
            {
                panelRootAdjustTopAnchor.offsetMax = new Vector2(0, 0);
            }
        }

        UnlockTypePanel.ToggleOjectActive(closeButton, !hasTopBar);

        UnlockTypePanel.ToggleOjectActive(itemWithTopbar, hasTopBar);
        UnlockTypePanel.ToggleOjectActive(itemsWithoutTopbar, !hasTopBar);
    }


}
