/*
 * Fills a row of ItemBuyButton tiles from item data in one of two modes. With a template object,
 * CreatList destroys the previous tiles and clones one per item. Without a template, it loads the
 * data by index into the buttons that GetChildrenItemList collected.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class ItemListCtrl : MonoBehaviour {
	public RectTransform plane;
	public GameObject copyobj;
	public List<GameObject> list=new List<GameObject>();
	public Vector3 itemSize=Vector2.one*100;
	public List<ItemBuyButton> itemButtonList=new List<ItemBuyButton>();
	// Use this for initialization
	void Start () {
		if(copyobj!=null)
		{
			copyobj.SetActive (false);
		}
	}
	public void CreatList(List<GDEItemData> datas)
	{
        if (copyobj != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                Destroy(list[i]);
            }
            list = new List<GameObject>();
            // The width covers every item, but tiles step by 63 from x 50: three items at
            // itemSize.x 100 give a width of 300 and tiles at 50, 113 and 176.
            plane.sizeDelta = new Vector2(datas.Count * itemSize.x, itemSize.y);
            for (int i = 0; i < datas.Count; i++)
            {
                var tile = GameObject.Instantiate(copyobj);
                tile.transform.SetParent(plane);

                tile.transform.localScale = Vector3.one;
                // Clones of the hidden template start inactive, so each one is switched on here.
                tile.SetActive(true);
                tile.GetComponent<RectTransform>().anchoredPosition = new Vector2(50 + i * 63, 0);
                tile.GetComponent<ItemBuyButton>().LoadData(datas[i]);
                list.Add(tile);
            }
        }else
        {
            for (int i = 0; i < datas.Count; i++)
            {
                // There must be at least as many collected buttons as data items.
                itemButtonList[i].LoadData(datas[i]);
            }
        }
	}
    [ContextMenu("GetChildrenItemList")]
    public void GetChildrenItemList()
    {
        itemButtonList.Clear();
        itemButtonList.AddRange(gameObject.GetComponentsInChildren<ItemBuyButton>());
        // Sorting by sibling index makes the data order follow the hierarchy order.
        itemButtonList.Sort((a,b) => { return a.transform.GetSiblingIndex() - b.transform.GetSiblingIndex(); });
    }
}
