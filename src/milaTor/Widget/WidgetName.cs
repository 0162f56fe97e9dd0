/*
 * Widget identifiers used by IWidget.Id. None is 0 and so the default, and the values follow
 * declaration order, so UnlockAniamtion is 27.
 */
namespace milaTor.Widget
{
    public enum WidgetName
    {
        None,
        TopBar,
        ShopPanle,
        SettingPanel,
        DailyPanel,
        LevelSelectPanel,
        FirstPurchasePanel,
        FirstPurchaseTipPanel,
        StuntPanel,
        SubmitPanel,
        HighScorePanel,
        GeneraLeaderBoardPanel,
        ModesSelectPanel,
        DialogPanel,
        AchievementPanel,
        ScenePanel,
        SpinPrizeWheelPanel,
        OutletsPanel,
        OutletsTipPanel,
        PurchaseRemoveAdPanel,
        PurchaseRemoveAdTipPanel,
        PhotoPanel,
        NewsPanel,
        SpecialOfferScroll,
        CompositeShops,
        InfoContact,
        GoldShopPanel,
        /// <summary>
        /// Adding members after this one keeps every earlier value, while inserting them elsewhere
        /// renumbers the members that follow.
        /// </summary>
        UnlockAniamtion,
    }
}
