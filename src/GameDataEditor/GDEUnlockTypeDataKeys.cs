/*
 * Unlock cost kinds numbered 0 to 14. Combined kinds are separate values and not bit flags:
 * CoinAndDollar is 4, while Coin | Dollar is 3.
 */
namespace GameDataEditor
{
    public enum GDEUnlockTypeDataKeys
    {
        None,

        Coin,

        Dollar,

        WatchAd,

        CoinAndDollar,

        CoinAndWatchAd,

        WatchAdAndDollar,

        Gift,

        Tip,

        Lottery,

        SpecialOffer,

        Gold,

        GoldAndCoin,

        GoldAndWatchAd,

        GoldAndDollar,
    }
}
