/*
 * Item category keys numbered from 0 (None) to 11 (GoldPack) in declaration order.
 */
namespace GameDataEditor
{
    public enum GDEItemTypeDataKeys
    {
        None,

        Vehicle,

        Wheel,

        Board,

        Paint,

        Scene,

        CashPack,

        GameMode,

        LotteryChance,

        RemoveAd,

        LotteryEmpty,

        GoldPack,
    }
}
