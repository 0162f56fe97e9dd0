/*
 * Each interface declares exactly one property with a public getter and setter, so code can read
 * or write that one field on any data class that implements the interface. The interfaces share no
 * state and need no call order. Property types range from int, float, bool and string to
 * UnityEngine.Color and the GDE data types GDEUnlockTypeData, GDEUnLockItemData, GDEItemData and
 * GDEItemTypeData. A class can implement any subset of them.
 */
namespace GameDataEditor
{
    /// <summary>
    /// The full UnityEngine.Color name is needed because this file has no using directives. Color
    /// is a struct, so a single channel cannot be assigned through the property; the caller must
    /// assign a whole new Color.
    /// </summary>
    public interface IGDEPropertyPaintcolor
    {
        UnityEngine.Color paintcolor { get; set; }
    }

    /// <summary>
    /// C# treats this interface and IGDEPropertyNowLevel, which differs only in letter case, as
    /// separate types, so a class implementing both must declare two properties, nowlevel and
    /// nowLevel.
    /// </summary>
    public interface IGDEPropertyNowlevel
    {
        int nowlevel { get; set; }
    }

    public interface IGDEPropertySpeed
    {
        float speed { get; set; }
    }

    public interface IGDEPropertyHandl
    {
        float handl { get; set; }
    }

    public interface IGDEPropertyCapacity
    {
        float capacity { get; set; }
    }

    /// <summary>
    /// The property name starts with a capital M, unlike most members here, and implementers must
    /// match that case exactly, as with TypeName and Time.
    /// </summary>
    public interface IGDEPropertyMaxOil
    {
        float MaxOil { get; set; }
    }

    public interface IGDEPropertyGameOil
    {
        float gameOil { get; set; }
    }

    public interface IGDEPropertyShowName
    {
        string showName { get; set; }
    }

    /// <summary>
    /// G1st, G2st and G3st each declare one float under its own name, so a class can implement any
    /// one of them without the others.
    /// </summary>
    public interface IGDEPropertyG1st
    {
        float g1st { get; set; }
    }

    public interface IGDEPropertyG2st
    {
        float g2st { get; set; }
    }

    public interface IGDEPropertyG3st
    {
        float g3st { get; set; }
    }

    public interface IGDEPropertyHp
    {
        int hp { get; set; }
    }

    public interface IGDEPropertyIcon
    {
        string icon { get; set; }
    }

    /// <summary>
    /// An implementing member must be named exactly resouce to satisfy this interface.
    /// </summary>
    public interface IGDEPropertyResouce
    {
        string resouce { get; set; }
    }

    public interface IGDEPropertyTwoTexture
    {
        string twoTexture { get; set; }
    }

    public interface IGDEPropertyBottomTexture
    {
        string bottomTexture { get; set; }
    }

    public interface IGDEPropertyMaxLevel
    {
        int maxLevel { get; set; }
    }

    public interface IGDEPropertyUpDateMoney
    {
        int upDateMoney { get; set; }
    }

    /// <summary>
    /// Typed as GDEUnlockTypeData, a separate data type, and not as a GDEUnlockTypeDataKeys enum
    /// value.
    /// </summary>
    public interface IGDEPropertyUnlockType
    {
        GDEUnlockTypeData unlockType { get; set; }
    }

    public interface IGDEPropertyUnlockMoney
    {
        int unlockMoney { get; set; }
    }

    public interface IGDEPropertyIsunlcok
    {
        bool isunlcok { get; set; }
    }

    public interface IGDEPropertyPaykey
    {
        string paykey { get; set; }
    }

    public interface IGDEPropertyFullUpdatekey
    {
        string fullUpdatekey { get; set; }
    }

    public interface IGDEPropertyTypeName
    {
        string TypeName { get; set; }
    }

    public interface IGDEPropertyWeather
    {
        int weather { get; set; }
    }

    public interface IGDEPropertyInfo
    {
        string info { get; set; }
    }

    public interface IGDEPropertyToshow
    {
        string toshow { get; set; }
    }

    public interface IGDEPropertyProbability
    {
        float probability { get; set; }
    }

    public interface IGDEPropertyBuycarkeykey
    {
        string buycarkeykey { get; set; }
    }

    /// <summary>
    /// The value is a string, so code that needs a number from it must parse it first; the same
    /// holds for usd below.
    /// </summary>
    public interface IGDEPropertyBuycarneedrealmoney
    {
        string buycarneedrealmoney { get; set; }
    }

    public interface IGDEPropertyHandlAdd
    {
        float handlAdd { get; set; }
    }

    public interface IGDEPropertySpeedAdd
    {
        float speedAdd { get; set; }
    }

    public interface IGDEPropertyLight
    {
        float light { get; set; }
    }

    public interface IGDEPropertyWeathIndex
    {
        int weathIndex { get; set; }
    }

    public interface IGDEPropertySceneName
    {
        string sceneName { get; set; }
    }

    public interface IGDEPropertySceneShowName
    {
        string sceneShowName { get; set; }
    }

    public interface IGDEPropertyCliffTexture
    {
        string cliffTexture { get; set; }
    }

    public interface IGDEPropertyGroundTexture
    {
        string groundTexture { get; set; }
    }

    public interface IGDEPropertyRoadTexture
    {
        string roadTexture { get; set; }
    }

    /// <summary>
    /// normalWaitTime and purchaseWaitTime are ints, while startFreightTime, oilUseEmptyTime and
    /// oilAddTime are floats, so any arithmetic that mixes them yields a float.
    /// </summary>
    public interface IGDEPropertyNormalWaitTime
    {
        int normalWaitTime { get; set; }
    }

    public interface IGDEPropertyPurchaseWaitTime
    {
        int purchaseWaitTime { get; set; }
    }

    public interface IGDEPropertyPurchaseId
    {
        string purchaseId { get; set; }
    }

    public interface IGDEPropertyItemSkin
    {
        int itemSkin { get; set; }
    }

    public interface IGDEPropertyShowDuration
    {
        int showDuration { get; set; }
    }

    public interface IGDEPropertyItemBounsRatio
    {
        int itemBounsRatio { get; set; }
    }

    public interface IGDEPropertyRepeatbility
    {
        int repeatbility { get; set; }
    }

    public interface IGDEPropertyFirstPurchaseIcon
    {
        string firstPurchaseIcon { get; set; }
    }

    public interface IGDEPropertyFirstPurchaseUnlock
    {
        string firstPurchaseUnlock { get; set; }
    }

    public interface IGDEPropertyFirstPurchaseListOrder
    {
        int firstPurchaseListOrder { get; set; }
    }

    public interface IGDEPropertyLotteryListOrder
    {
        int lotteryListOrder { get; set; }
    }

    public interface IGDEPropertyOutletsPurchaseListOrder
    {
        int outletsPurchaseListOrder { get; set; }
    }

    /// <summary>
    /// unLockItem and upgradeItem share the type GDEUnLockItemData, so one data type serves both
    /// properties.
    /// </summary>
    public interface IGDEPropertyUnLockItem
    {
        GDEUnLockItemData unLockItem { get; set; }
    }

    public interface IGDEPropertyUpgradeItem
    {
        GDEUnLockItemData upgradeItem { get; set; }
    }

    public interface IGDEPropertyCompleteReward
    {
        int completeReward { get; set; }
    }

    public interface IGDEPropertyIsCompleted
    {
        bool isCompleted { get; set; }
    }

    public interface IGDEPropertyIsPass
    {
        bool isPass { get; set; }
    }

    public interface IGDEPropertyNowScene
    {
        string nowScene { get; set; }
    }

    /// <summary>
    /// This is the mixed-case partner of IGDEPropertyNowlevel above; the two are separate
    /// interfaces with separate properties.
    /// </summary>
    public interface IGDEPropertyNowLevel
    {
        int nowLevel { get; set; }
    }

    public interface IGDEPropertyStartFreightTime
    {
        float startFreightTime { get; set; }
    }

    public interface IGDEPropertyOilUseEmptyTime
    {
        float oilUseEmptyTime { get; set; }
    }

    public interface IGDEPropertyOilAddTime
    {
        float oilAddTime { get; set; }
    }

    public interface IGDEPropertyNowLanLevel
    {
        int nowLanLevel { get; set; }
    }

    /// <summary>
    /// nowwheel, nowpaint, tempwheel and temppaint all hold a GDEItemData, so the type alone does
    /// not limit which item can be stored in each.
    /// </summary>
    public interface IGDEPropertyNowwheel
    {
        GDEItemData nowwheel { get; set; }
    }

    public interface IGDEPropertyNowpaint
    {
        GDEItemData nowpaint { get; set; }
    }

    public interface IGDEPropertyTempwheel
    {
        GDEItemData tempwheel { get; set; }
    }

    public interface IGDEPropertyTemppaint
    {
        GDEItemData temppaint { get; set; }
    }

    public interface IGDEPropertyBackupUnlockItemKey
    {
        string backupUnlockItemKey { get; set; }
    }

    public interface IGDEPropertyBackupRewardItemKey
    {
        string backupRewardItemKey { get; set; }
    }

    public interface IGDEPropertyHotFlag
    {
        bool hotFlag { get; set; }
    }

    /// <summary>
    /// Typed as GDEItemTypeData and not as a GDEItemTypeDataKeys enum value.
    /// </summary>
    public interface IGDEPropertyItemType
    {
        GDEItemTypeData itemType { get; set; }
    }

    public interface IGDEPropertyBelongscene
    {
        string belongscene { get; set; }
    }

    public interface IGDEPropertyBest
    {
        float best { get; set; }
    }

    public interface IGDEPropertyCoin
    {
        int coin { get; set; }
    }

    public interface IGDEPropertyGold
    {
        int gold { get; set; }
    }

    /// <summary>
    /// coin, gold and money are all int, so an unchecked sum above int.MaxValue (2,147,483,647)
    /// wraps to a negative number.
    /// </summary>
    public interface IGDEPropertyMoney
    {
        int money { get; set; }
    }

    public interface IGDEPropertyGoodCount
    {
        int goodCount { get; set; }
    }

    public interface IGDEPropertyHadRewarded
    {
        bool hadRewarded { get; set; }
    }

    public interface IGDEPropertyNowStars
    {
        int nowStars { get; set; }
    }

    public interface IGDEPropertyNowcar
    {
        string nowcar { get; set; }
    }

    /// <summary>
    /// Inside a class that implements this interface, the simple name Time resolves to this float
    /// property, so that class must write UnityEngine.Time in full to reach the engine's time API.
    /// </summary>
    public interface IGDEPropertyTime
    {
        float Time { get; set; }
    }

    public interface IGDEPropertyUsd
    {
        string usd { get; set; }
    }

    public interface IGDEPropertyWatchad
    {
        int watchad { get; set; }
    }
}
