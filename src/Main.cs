/*
 * Serves as the game's shared service object. Sington creates one persistent "Main" object on
 * first use, sets up the game data manager and runs the one-time stock-count setup. The object
 * provides the cached user record, level and scene records by key, and money checks and transfers
 * for cash and gold. It also tracks stock counts on unlock items, where -1 means unlimited and 0
 * means sold out.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;
using DarkTonic.MasterAudio;
using ExtensityMethodLibrary;

public class Main : MonoBehaviour
{
    /// <summary>
    /// Every entry is 16, and GoodsNum reads it by index.
    /// </summary>
    int[] goodsNum = { 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16
        ,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16,16};
    [SerializeField]
    private GDEUserDataData _userData;
    static Main _Sington;
    void Awake()
    {

    }

    public Dictionary<string, object> GetGameDate()
    {
        return GDEDataManager.DataDictionary;
    }

    public List<string> GetKeysBySchema(string schemaName)
    {
        List<string> keysList;
        GDEDataManager.GetAllDataKeysBySchema(schemaName, out keysList);
        return keysList;
    }
    public GDELevelDataData GetNowLevelData(int levelIndex)
    {
        // Level keys are "level" plus the index, so 3 gives "level3".
        return GDEDataExtensions.TryGetCustom<GDELevelDataData>("level" + levelIndex);
    }
    public GDESceneDataData GetNowScenelData(string sceneName)
    {
        return GDEDataExtensions.TryGetCustom<GDESceneDataData>(sceneName);
    }




    [ContextMenu("GetUserData")]
    public GDEUserDataData GetUserData()
    {
        // The record is fetched from the data store under "UserData" only when the cached copy is
        // null or empty, and it is reused after that.
        if (GDEDataExtensions.IsNullOrEmpty(_userData))//这个方法主要是用来检查有没有保存的数据
        {
            GDEDataExtensions.TryGetCustom("UserData", out _userData);
        }
        return _userData;
    }
    [ContextMenu("SaveUserData")]
    public void SaveUserData()
    {
        // This uses the cached _userData directly, so GetUserData has to have filled it first.
        // Each field is set to a different value and then back, so the final values are unchanged
        // and any effect comes from the property setters.
        var money = _userData.money;
        var nowcar = _userData.nowcar;
        var nowScene = _userData.nowScene;
        var nowlevel = _userData.nowlevel;
        _userData.money = 0;
        _userData.money = money;
        _userData.nowcar = string.Empty;
        _userData.nowcar = nowcar;
        _userData.nowScene = string.Empty;
        _userData.nowScene = nowScene;
        _userData.nowlevel = 1;
        _userData.nowlevel = nowlevel;
    }





    public static bool CheckEnoughtMoney(GDEUnLockItemData item, bool isGoldMoney)
    {
        return CheckEnoughtMoney((isGoldMoney ? item.gold : item.coin), isGoldMoney);
    }
    public static bool CheckEnoughtMoney(int count, bool isGoldMoney)
    {
        return (isGoldMoney ? Sington().GetUserData().gold : Sington().GetUserData().money) >= count;
    }
    public static void EarnMoney(int count, bool playSoundEffect, bool isGoldMoney)
    {
        AdjustMoney(count, playSoundEffect, isGoldMoney);
    }
    public static bool PayMoeny(GDEUnLockItemData item, bool playSoundEffect, bool isGoldMoney)
    {
        return PayMoeny((isGoldMoney ? item.gold : item.coin), playSoundEffect, isGoldMoney);
    }
    public static bool PayMoeny(int count, bool playSoundEffect, bool isGoldMoney)
    {
        return AdjustMoney(-count, playSoundEffect, isGoldMoney);
    }
    public static bool AdjustMoney(int countOffset, bool playSoundEffect, bool isGoldMoney)
    {

        // Credits always apply, while a debit applies only if the balance covers it. With 100
        // cash, paying 150 calls AdjustMoney(-150); the check fails, nothing changes and false is
        // returned.
        if (countOffset >= 0 || CheckEnoughtMoney(-countOffset, isGoldMoney))
        {
            
            if (isGoldMoney)
            {
                Sington().GetUserData().gold += countOffset;
            }
            else
            {
                Sington().GetUserData().money += countOffset;
            }
            if (playSoundEffect)
            {

                MasterAudio.PlaySound(isGoldMoney ? "GoldBuy" : "Buy");
            }
            return true;
        }
        return false;
    }




    /// <summary>
    /// //针对商店所有的东西,解锁物品可用次数
    /// </summary>
    public static void CheckUnlockItemGoodCount()
    {
        // A PlayerPrefs flag limits this setup to the first run on a device, and saved counts are
        // left alone after that.
        if (PlayerPrefs.GetInt("HasCheckUnlockItemGoodCount", 0) == 0)
        {
            CheckUnlockItemGoodCount(GDEDataExtensions.GetDataList<GDECarData>());
            CheckUnlockItemGoodCount(GDEDataExtensions.GetDataList<GDESceneDataData>());
            PlayerPrefs.SetInt("HasCheckUnlockItemGoodCount", 1);
        }
    }
    /// <summary>
    /// 检查物品解锁次数
    /// </summary>
    public static void CheckUnlockItemGoodCount<T>(List<T> goodItems) where T : IGDEPropertyUnLockItem, IGDEPropertyIsunlcok
    {
        for (int i = 0; i < goodItems.Count; i++)
        {
            CheckUnlockItemGoodCount(goodItems[i]);
        }
    }
    public static void CheckUnlockItemGoodCount<T>(T goodItem) where T : IGDEPropertyUnLockItem, IGDEPropertyIsunlcok
    {
        CheckUnlockItemGoodCount(goodItem.unLockItem, !goodItem.isunlcok);
    }
    public static void CheckUnlockItemGoodCount(GDEUnLockItemData item, bool available)
    {
        // A count of -1 stays unlimited. Any other count becomes 1 while the car or scene is still
        // locked, and 0 once it is unlocked.
        if(item.goodCount != -1)
            item.goodCount = (available ? 1 : 0);
    }
    /// <summary>
    /// 物品是否可用
    /// </summary>
    public static bool CheckUnlockItemsAvailable(GDEUnLockItemData item)
    {
        // Only zero is unavailable; -1 and positive counts both pass.
        if (item.goodCount == 0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// 贩卖一个物品,主要用于解锁物品减少剩余次数
    /// </summary>
    public static void SellUnlockItems<T>(T item) where T : IGDEPropertyUnLockItem
    {
        SellUnlockItems(item.unLockItem);
    }
    public static void SellUnlockItems(GDEUnLockItemData item)
    {
        if (item == null)
        {
            Debug.LogError("GDEUnLockItemData Item is null");
            return;
        }

        // Unlimited items are left untouched. A positive count drops by one, and the linked
        // first-purchase item, if there is one, is sold the same way, recursively. A count already
        // at zero is only logged.
        if (item.goodCount == -1) return;
        if (item.goodCount > 0)
        {
            item.goodCount--;
            if(!string.IsNullOrEmpty(item.firstPurchaseUnlock))
            {
                GDEUnLockItemData fpuItem;
                GDEDataExtensions.TryGetCustom(item.firstPurchaseUnlock, out fpuItem);
                SellUnlockItems(fpuItem);
            }
        }
        else
        {
            Debug.LogError(item.Key + " --> Good have been sell out. Shouldn't be selled again");
        }
    }

    

    public int GetUserCarIndex()//car1 => car1
    {
        // Only the last character is parsed, so "car3" gives index 2.
        return int.Parse(GetUserData().nowcar.Substring(GetUserData().nowcar.Length - 1)) - 1;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public static Main Sington()
    {
        if (_Sington == null)
        {
            var mainObject = new GameObject();
            mainObject.name = "Main";
            GameObject.DontDestroyOnLoad(mainObject);
            // _Sington is assigned before data setup, so a nested Sington call during setup
            // returns this instance instead of creating another.
            _Sington = mainObject.AddComponent<Main>();
            
            GDEDataExtensions.InitGDEDataManager();
            //物品解锁次数
            CheckUnlockItemGoodCount();
            return _Sington;
        }
        return _Sington;
    }

    public int GoodsNum(int level)
    {
        // level is a zero-based index, and values out of range throw.
        return goodsNum[level];
    }


}
