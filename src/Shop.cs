/*
 * Builds the cash-pack list in the shop from GDEShopData entries, cloning a hidden template
 * BuyCashButton once per entry and filling each from its data.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using GameDataEditor;
using DG.Tweening;

public class Shop : MonoBehaviour {
    public BuyCashButton cashPackPrefab;
    public List<BuyCashButton> cashPackList = new List<BuyCashButton>();
    public List<GDEShopData> shopDataList = new List<GDEShopData>();
    
    // Use this for initialization
    void Start () {
        FillInfo();
    }

    [ContextMenu("FillInfo")]
    public void FillInfo(){
        shopDataList = GDEDataExtensions.GetDataList<GDEShopData>();
        cashPackPrefab.gameObject.SetActive(false);
        // Existing buttons are discarded only when their count differs from the data; with equal
        // counts they are kept and not refilled.
        if (cashPackList.Count != 0 && cashPackList.Count != shopDataList.Count){
            for (int i = 0; i < cashPackList.Count;i++){
                if (cashPackList[i] != null)Destroy(cashPackList[i].gameObject);
            }
            cashPackList.Clear();
        }
        if (cashPackList.Count == 0){
            for (int i = 0; i < shopDataList.Count;i++){
                BuyCashButton item = Instantiate(cashPackPrefab);
                // Clones take the template's parent and local transform, and SetSiblingIndex(i)
                // puts them in data order ahead of the hidden template.
                item.transform.SetParent(cashPackPrefab.transform.parent);
                item.transform.localPosition = cashPackPrefab.transform.localPosition;
                item.transform.localRotation = cashPackPrefab.transform.localRotation;
                item.transform.localScale = cashPackPrefab.transform.localScale;
                item.gameObject.SetActive(true);
                item.transform.SetSiblingIndex(i);
                item.FillInfo(shopDataList[i]);
                cashPackList.Add(item);
            }
        }
    }
}
