/*
 * Unlock item keys with implicit values starting at None = 0 and rising by one in declaration
 * order. Inserting or removing a member renumbers every member after it, which changes the meaning
 * of any stored integer value.
 */
namespace GameDataEditor
{
    public enum GDEUnLockItemDataKeys
    {
        None,

        /// <summary>
        /// cashPackUnlock1 is 1 and cashPackUnlock1_FirstPurchase is 2, and each cash pack pair
        /// takes two consecutive values, so cashPackUnlock5 is 9.
        /// </summary>
        cashPackUnlock1,

        cashPackUnlock1_FirstPurchase,

        cashPackUnlock2,

        cashPackUnlock2_FirstPurchase,

        cashPackUnlock3,

        cashPackUnlock3_FirstPurchase,

        cashPackUnlock4,

        cashPackUnlock4_FirstPurchase,

        cashPackUnlock5,

        cashPackUnlock5_FirstPurchase,

        carUnlock_gift,

        carUnlock1,

        carUnlock2,

        carUnlock3,

        carUnlock4,

        carUnlock5,

        carUnlock5_FirstPurchase,

        carUnlock6,

        carUnlock6_FirstPurchase,

        carUnlock7,

        carUnlock7_FirstPurchase,

        LotteryChanceUnlock,

        /// <summary>
        /// LotteryRewardCoin1 through LotteryRewardCoin12 run from 23 to 34.
        /// </summary>
        LotteryRewardCoin1,

        LotteryRewardCoin2,

        LotteryRewardCoin3,

        LotteryRewardCoin4,

        LotteryRewardCoin5,

        LotteryRewardCoin6,

        LotteryRewardCoin7,

        LotteryRewardCoin8,

        LotteryRewardCoin9,

        LotteryRewardCoin10,

        LotteryRewardCoin11,

        LotteryRewardCoin12,

        removead,

        removead_FirstPurchase,

        IgnoreNullUnlockItem,

        specialOfferItem1,

        specialOfferUnlockItem1,

        specialOfferUnlockItem2,

        specialOfferUnlockItem3,

        specialOfferUnlockItem4,

        specialOfferUnlockItem5,

        specialOfferUnlockItem6,

        specialOfferUnlockItem7,

        specialOfferUnlockItem8,

        specialOfferUnlockItem9,

        specialOfferUnlockItem10,

        specialOfferUnlockItem11,

        specialOfferUnlockItem12,

        specialOfferUnlockItem13,

        specialOfferUnlockItem14,

        specialOfferUnlockItem15,

        specialOfferUnlockItem16,

        /// <summary>
        /// sceneUnlock1 through sceneUnlock6 take the values 55 to 60.
        /// </summary>
        sceneUnlock1,

        sceneUnlock2,

        sceneUnlock3,

        sceneUnlock4,

        sceneUnlock5,

        sceneUnlock6,

        carUpgrade,

        carPaintUnlock,

        carWheelUnlock,

        carBoardUnlock,

        LevelRewardCoin1,

        LevelRewardCoin2,

        LevelRewardCoin3,

        LevelRewardCoin4,

        LevelRewardCoin5,

        LevelRewardCoin6,

        /// <summary>
        /// LevelRewardCoin7 is 71, the highest value, and members appended after it leave every
        /// earlier number unchanged.
        /// </summary>
        LevelRewardCoin7,
    }
}
