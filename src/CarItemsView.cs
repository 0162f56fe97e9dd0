using DarkTonic.MasterAudio;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One paint or wheel cell of a garage carousel. A click posts the change for its type with the
/// cell as sender, locked items too: the garage previews those until they are unlocked.
/// </summary>
public class CarItemsView : EnhancedScrollerCellView
{
    public enum ItemType
    {
        wheel,
        paint,
        board,
    }
    public Image icon;
    public GameObject carlock;
    public ItemType type;
    public GDEItemData _data;

    public void SetData(GDEItemData data, ItemType itemType)
    {
        _data = data;
        type = itemType;
        name = data.Key;
        icon.color = type == ItemType.paint ? data.paintcolor : Color.white;
        icon.sprite = Resources.Load<Sprite>("Icon/" + data.icon);
        carlock.SetActive(!data.isunlcok);
    }

    public void OnClick()
    {
        MasterAudio.PlaySound("Menu_Click01");
        if (type == ItemType.paint)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeColor");
        }
        if (type == ItemType.wheel)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeWheel");
        }
        if (type == ItemType.board)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "ChangeBoard");
        }
    }
}
