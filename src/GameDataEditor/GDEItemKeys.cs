/*
 * String constants give the key of each record in the game data: levels, cars, per-car items, user
 * data, scenes, unlock types, item types, unlock items, shop packs, lottery entries and special
 * offers. Each field name is the schema name, an underscore and the record name, and its value is
 * the record key alone. Such a value can be passed as dataKey to GDEItemData or GDEItemTypeData
 * loading. There it becomes the prefix of every saved entry, so Item_car1_Paint1 with field money
 * gives "car1_Paint1_money". This class holds no logic and no state beyond these static fields.
 */
using System;

namespace GameDataEditor
{
	/// <summary>
	/// The fields are public static but neither const nor readonly, so any code can assign one at
	/// runtime, and every later reader then sees the new key. The values are plain strings, so
	/// lookups built from them are exact and case-sensitive: "level1" and "Level1" would name
	/// different records.
	/// </summary>
	public class GDEItemKeys  
	{	
		/// <summary>
		/// Forty level keys run in order, level1 to level40; the value is the field name with the
		/// LevelData_ prefix removed.
		/// </summary>
		public static String LevelData_level1 = "level1";
		public static String LevelData_level2 = "level2";
		public static String LevelData_level3 = "level3";
		public static String LevelData_level4 = "level4";
		public static String LevelData_level5 = "level5";
		public static String LevelData_level6 = "level6";
		public static String LevelData_level7 = "level7";
		public static String LevelData_level8 = "level8";
		public static String LevelData_level9 = "level9";
		public static String LevelData_level10 = "level10";
		public static String LevelData_level11 = "level11";
		public static String LevelData_level12 = "level12";
		public static String LevelData_level13 = "level13";
		public static String LevelData_level14 = "level14";
		public static String LevelData_level15 = "level15";
		public static String LevelData_level16 = "level16";
		public static String LevelData_level17 = "level17";
		public static String LevelData_level18 = "level18";
		public static String LevelData_level19 = "level19";
		/// <summary>
		/// The level numbers are part of the string, so a key built from a counter such as "level"
		/// + 20 matches this value exactly.
		/// </summary>
		public static String LevelData_level20 = "level20";
		public static String LevelData_level21 = "level21";
		public static String LevelData_level22 = "level22";
		public static String LevelData_level23 = "level23";
		public static String LevelData_level24 = "level24";
		public static String LevelData_level25 = "level25";
		public static String LevelData_level26 = "level26";
		public static String LevelData_level27 = "level27";
		public static String LevelData_level28 = "level28";
		public static String LevelData_level29 = "level29";
		public static String LevelData_level30 = "level30";
		public static String LevelData_level31 = "level31";
		public static String LevelData_level32 = "level32";
		public static String LevelData_level33 = "level33";
		public static String LevelData_level34 = "level34";
		public static String LevelData_level35 = "level35";
		public static String LevelData_level36 = "level36";
		public static String LevelData_level37 = "level37";
		public static String LevelData_level38 = "level38";
		public static String LevelData_level39 = "level39";
		/// <summary>
		/// level40 is the last level key declared here.
		/// </summary>
		public static String LevelData_level40 = "level40";
		/// <summary>
		/// Eight car keys, car1 to car8; each car value is also the leading part of that car's item
		/// keys declared below, such as "car1" in "car1_Paint1".
		/// </summary>
		public static String Car_car1 = "car1";
		public static String Car_car2 = "car2";
		public static String Car_car3 = "car3";
		public static String Car_car4 = "car4";
		public static String Car_car5 = "car5";
		public static String Car_car6 = "car6";
		public static String Car_car7 = "car7";
		public static String Car_car8 = "car8";
		/// <summary>
		/// Each car has seventeen item keys: Paint1 to Paint5, Borad1 to Borad6 and Wheel1 to
		/// Wheel6, each value being "&lt;car&gt;_&lt;part&gt;&lt;n&gt;". Across eight cars that
		/// makes 136 item keys. The spelling "Borad" is part of the value, so it differs from the
		/// ItemType_Board value "Board" in any string comparison.
		/// </summary>
		public static String Item_car1_Paint1 = "car1_Paint1";
		public static String Item_car1_Paint2 = "car1_Paint2";
		public static String Item_car1_Paint3 = "car1_Paint3";
		public static String Item_car1_Paint4 = "car1_Paint4";
		public static String Item_car1_Paint5 = "car1_Paint5";
		public static String Item_car1_Borad1 = "car1_Borad1";
		public static String Item_car1_Borad2 = "car1_Borad2";
		public static String Item_car1_Borad3 = "car1_Borad3";
		public static String Item_car1_Borad4 = "car1_Borad4";
		public static String Item_car1_Borad5 = "car1_Borad5";
		public static String Item_car1_Borad6 = "car1_Borad6";
		public static String Item_car1_Wheel1 = "car1_Wheel1";
		public static String Item_car1_Wheel2 = "car1_Wheel2";
		public static String Item_car1_Wheel3 = "car1_Wheel3";
		public static String Item_car1_Wheel4 = "car1_Wheel4";
		public static String Item_car1_Wheel5 = "car1_Wheel5";
		public static String Item_car1_Wheel6 = "car1_Wheel6";
		/// <summary>
		/// car2 repeats the same seventeen-key pattern as car1, with only the car prefix changed.
		/// </summary>
		public static String Item_car2_Paint1 = "car2_Paint1";
		public static String Item_car2_Paint2 = "car2_Paint2";
		public static String Item_car2_Paint3 = "car2_Paint3";
		public static String Item_car2_Paint4 = "car2_Paint4";
		public static String Item_car2_Paint5 = "car2_Paint5";
		public static String Item_car2_Borad1 = "car2_Borad1";
		public static String Item_car2_Borad2 = "car2_Borad2";
		public static String Item_car2_Borad3 = "car2_Borad3";
		public static String Item_car2_Borad4 = "car2_Borad4";
		public static String Item_car2_Borad5 = "car2_Borad5";
		public static String Item_car2_Borad6 = "car2_Borad6";
		public static String Item_car2_Wheel1 = "car2_Wheel1";
		public static String Item_car2_Wheel2 = "car2_Wheel2";
		public static String Item_car2_Wheel3 = "car2_Wheel3";
		public static String Item_car2_Wheel4 = "car2_Wheel4";
		public static String Item_car2_Wheel5 = "car2_Wheel5";
		public static String Item_car2_Wheel6 = "car2_Wheel6";
		/// <summary>
		/// Here Paint4 is declared before Paint2; the order of static field declarations has no
		/// effect on the values, since each field is set on its own.
		/// </summary>
		public static String Item_car3_Paint1 = "car3_Paint1";
		public static String Item_car3_Paint4 = "car3_Paint4";
		public static String Item_car3_Paint2 = "car3_Paint2";
		public static String Item_car3_Paint3 = "car3_Paint3";
		public static String Item_car3_Paint5 = "car3_Paint5";
		public static String Item_car3_Borad1 = "car3_Borad1";
		public static String Item_car3_Borad2 = "car3_Borad2";
		public static String Item_car3_Borad3 = "car3_Borad3";
		public static String Item_car3_Borad4 = "car3_Borad4";
		public static String Item_car3_Borad5 = "car3_Borad5";
		public static String Item_car3_Borad6 = "car3_Borad6";
		public static String Item_car3_Wheel1 = "car3_Wheel1";
		public static String Item_car3_Wheel2 = "car3_Wheel2";
		public static String Item_car3_Wheel3 = "car3_Wheel3";
		public static String Item_car3_Wheel4 = "car3_Wheel4";
		public static String Item_car3_Wheel5 = "car3_Wheel5";
		public static String Item_car3_Wheel6 = "car3_Wheel6";
		/// <summary>
		/// car4 lists its paints in numeric order, unlike car3 and car5.
		/// </summary>
		public static String Item_car4_Paint1 = "car4_Paint1";
		public static String Item_car4_Paint2 = "car4_Paint2";
		public static String Item_car4_Paint3 = "car4_Paint3";
		public static String Item_car4_Paint4 = "car4_Paint4";
		public static String Item_car4_Paint5 = "car4_Paint5";
		public static String Item_car4_Borad1 = "car4_Borad1";
		public static String Item_car4_Borad2 = "car4_Borad2";
		public static String Item_car4_Borad3 = "car4_Borad3";
		public static String Item_car4_Borad4 = "car4_Borad4";
		public static String Item_car4_Borad5 = "car4_Borad5";
		public static String Item_car4_Borad6 = "car4_Borad6";
		public static String Item_car4_Wheel1 = "car4_Wheel1";
		public static String Item_car4_Wheel2 = "car4_Wheel2";
		public static String Item_car4_Wheel3 = "car4_Wheel3";
		public static String Item_car4_Wheel4 = "car4_Wheel4";
		public static String Item_car4_Wheel5 = "car4_Wheel5";
		public static String Item_car4_Wheel6 = "car4_Wheel6";
		/// <summary>
		/// car5 uses the same ordering as car3; the key set is still Paint1 to Paint5, Borad1 to
		/// Borad6 and Wheel1 to Wheel6.
		/// </summary>
		public static String Item_car5_Paint1 = "car5_Paint1";
		public static String Item_car5_Paint4 = "car5_Paint4";
		public static String Item_car5_Paint2 = "car5_Paint2";
		public static String Item_car5_Paint3 = "car5_Paint3";
		public static String Item_car5_Paint5 = "car5_Paint5";
		public static String Item_car5_Borad1 = "car5_Borad1";
		public static String Item_car5_Borad2 = "car5_Borad2";
		public static String Item_car5_Borad3 = "car5_Borad3";
		public static String Item_car5_Borad4 = "car5_Borad4";
		public static String Item_car5_Borad5 = "car5_Borad5";
		public static String Item_car5_Borad6 = "car5_Borad6";
		public static String Item_car5_Wheel1 = "car5_Wheel1";
		public static String Item_car5_Wheel2 = "car5_Wheel2";
		public static String Item_car5_Wheel3 = "car5_Wheel3";
		public static String Item_car5_Wheel4 = "car5_Wheel4";
		public static String Item_car5_Wheel5 = "car5_Wheel5";
		public static String Item_car5_Wheel6 = "car5_Wheel6";
		/// <summary>
		/// car6 follows the car3 ordering, with Paint4 second.
		/// </summary>
		public static String Item_car6_Paint1 = "car6_Paint1";
		public static String Item_car6_Paint4 = "car6_Paint4";
		public static String Item_car6_Paint2 = "car6_Paint2";
		public static String Item_car6_Paint3 = "car6_Paint3";
		public static String Item_car6_Paint5 = "car6_Paint5";
		public static String Item_car6_Borad1 = "car6_Borad1";
		public static String Item_car6_Borad2 = "car6_Borad2";
		public static String Item_car6_Borad3 = "car6_Borad3";
		public static String Item_car6_Borad4 = "car6_Borad4";
		public static String Item_car6_Borad5 = "car6_Borad5";
		public static String Item_car6_Borad6 = "car6_Borad6";
		public static String Item_car6_Wheel1 = "car6_Wheel1";
		public static String Item_car6_Wheel2 = "car6_Wheel2";
		public static String Item_car6_Wheel3 = "car6_Wheel3";
		public static String Item_car6_Wheel4 = "car6_Wheel4";
		public static String Item_car6_Wheel5 = "car6_Wheel5";
		public static String Item_car6_Wheel6 = "car6_Wheel6";
		/// <summary>
		/// car7 lists Paint1 to Paint5 in numeric order.
		/// </summary>
		public static String Item_car7_Paint1 = "car7_Paint1";
		public static String Item_car7_Paint2 = "car7_Paint2";
		public static String Item_car7_Paint3 = "car7_Paint3";
		public static String Item_car7_Paint4 = "car7_Paint4";
		public static String Item_car7_Paint5 = "car7_Paint5";
		public static String Item_car7_Borad1 = "car7_Borad1";
		public static String Item_car7_Borad2 = "car7_Borad2";
		public static String Item_car7_Borad3 = "car7_Borad3";
		public static String Item_car7_Borad4 = "car7_Borad4";
		public static String Item_car7_Borad5 = "car7_Borad5";
		public static String Item_car7_Borad6 = "car7_Borad6";
		public static String Item_car7_Wheel1 = "car7_Wheel1";
		public static String Item_car7_Wheel2 = "car7_Wheel2";
		public static String Item_car7_Wheel3 = "car7_Wheel3";
		public static String Item_car7_Wheel4 = "car7_Wheel4";
		public static String Item_car7_Wheel5 = "car7_Wheel5";
		public static String Item_car7_Wheel6 = "car7_Wheel6";
		/// <summary>
		/// car8 again has Paint4 declared second, and its Wheel6 key closes the 136 per-car item
		/// keys.
		/// </summary>
		public static String Item_car8_Paint1 = "car8_Paint1";
		public static String Item_car8_Paint4 = "car8_Paint4";
		public static String Item_car8_Paint2 = "car8_Paint2";
		public static String Item_car8_Paint3 = "car8_Paint3";
		public static String Item_car8_Paint5 = "car8_Paint5";
		public static String Item_car8_Borad1 = "car8_Borad1";
		public static String Item_car8_Borad2 = "car8_Borad2";
		public static String Item_car8_Borad3 = "car8_Borad3";
		public static String Item_car8_Borad4 = "car8_Borad4";
		public static String Item_car8_Borad5 = "car8_Borad5";
		public static String Item_car8_Borad6 = "car8_Borad6";
		public static String Item_car8_Wheel1 = "car8_Wheel1";
		public static String Item_car8_Wheel2 = "car8_Wheel2";
		public static String Item_car8_Wheel3 = "car8_Wheel3";
		public static String Item_car8_Wheel4 = "car8_Wheel4";
		public static String Item_car8_Wheel5 = "car8_Wheel5";
		public static String Item_car8_Wheel6 = "car8_Wheel6";
		/// <summary>
		/// A single UserData record, whose field name repeats the record name because schema and
		/// record are both called UserData.
		/// </summary>
		public static String UserData_UserData = "UserData";
		/// <summary>
		/// Four scene keys, scene1 to scene4.
		/// </summary>
		public static String SceneData_scene1 = "scene1";
		public static String SceneData_scene2 = "scene2";
		public static String SceneData_scene3 = "scene3";
		public static String SceneData_scene4 = "scene4";
		/// <summary>
		/// Fourteen unlock-type keys. Six are single names (Coin, Dollar, WatchAd, Gift, Tip,
		/// Lottery), plus SpecialOffer and Gold. The other six join two of Coin, Dollar, WatchAd
		/// and Gold with "And".
		/// </summary>
		public static String UnlockType_Coin = "Coin";
		public static String UnlockType_Dollar = "Dollar";
		public static String UnlockType_WatchAd = "WatchAd";
		/// <summary>
		/// Combined names are single keys, not parsed pairs: "CoinAndDollar" and "WatchAdAndDollar"
		/// are separate records with no link to "Coin" or "Dollar" in this code.
		/// </summary>
		public static String UnlockType_CoinAndDollar = "CoinAndDollar";
		public static String UnlockType_CoinAndWatchAd = "CoinAndWatchAd";
		public static String UnlockType_WatchAdAndDollar = "WatchAdAndDollar";
		public static String UnlockType_Gift = "Gift";
		public static String UnlockType_Tip = "Tip";
		public static String UnlockType_Lottery = "Lottery";
		public static String UnlockType_SpecialOffer = "SpecialOffer";
		/// <summary>
		/// The four Gold-based keys come after the others: Gold alone, then Gold combined with
		/// Coin, WatchAd and Dollar.
		/// </summary>
		public static String UnlockType_Gold = "Gold";
		public static String UnlockType_GoldAndCoin = "GoldAndCoin";
		public static String UnlockType_GoldAndWatchAd = "GoldAndWatchAd";
		public static String UnlockType_GoldAndDollar = "GoldAndDollar";
		/// <summary>
		/// Eleven item-type keys, one per kind of record; each value equals the name after the
		/// ItemType_ prefix, such as "Vehicle".
		/// </summary>
		public static String ItemType_Vehicle = "Vehicle";
		public static String ItemType_Wheel = "Wheel";
		public static String ItemType_Board = "Board";
		public static String ItemType_Paint = "Paint";
		public static String ItemType_Scene = "Scene";
		public static String ItemType_CashPack = "CashPack";
		public static String ItemType_GameMode = "GameMode";
		public static String ItemType_LotteryChance = "LotteryChance";
		public static String ItemType_RemoveAd = "RemoveAd";
		public static String ItemType_LotteryEmpty = "LotteryEmpty";
		public static String ItemType_GoldPack = "GoldPack";
		/// <summary>
		/// Unlock-item keys begin here with five cash-pack keys, cashPackUnlock1 to
		/// cashPackUnlock5.
		/// </summary>
		public static String UnLockItem_cashPackUnlock1 = "cashPackUnlock1";
		public static String UnLockItem_cashPackUnlock2 = "cashPackUnlock2";
		public static String UnLockItem_cashPackUnlock3 = "cashPackUnlock3";
		public static String UnLockItem_cashPackUnlock4 = "cashPackUnlock4";
		public static String UnLockItem_cashPackUnlock5 = "cashPackUnlock5";
		/// <summary>
		/// FirstPurchase variants exist only for cash packs 2 to 5; there is no
		/// cashPackUnlock1_FirstPurchase key.
		/// </summary>
		public static String UnLockItem_cashPackUnlock2_FirstPurchase = "cashPackUnlock2_FirstPurchase";
		public static String UnLockItem_cashPackUnlock3_FirstPurchase = "cashPackUnlock3_FirstPurchase";
		public static String UnLockItem_cashPackUnlock4_FirstPurchase = "cashPackUnlock4_FirstPurchase";
		public static String UnLockItem_cashPackUnlock5_FirstPurchase = "cashPackUnlock5_FirstPurchase";
		/// <summary>
		/// The car unlock keys are carUnlock_gift and carUnlock1 to carUnlock8. FirstPurchase
		/// variants exist only for cars 4 to 7 and are declared right after each base key.
		/// </summary>
		public static String UnLockItem_carUnlock_gift = "carUnlock_gift";
		public static String UnLockItem_carUnlock1 = "carUnlock1";
		public static String UnLockItem_carUnlock2 = "carUnlock2";
		public static String UnLockItem_carUnlock3 = "carUnlock3";
		public static String UnLockItem_carUnlock4 = "carUnlock4";
		public static String UnLockItem_carUnlock4_FirstPurchase = "carUnlock4_FirstPurchase";
		public static String UnLockItem_carUnlock5 = "carUnlock5";
		public static String UnLockItem_carUnlock5_FirstPurchase = "carUnlock5_FirstPurchase";
		public static String UnLockItem_carUnlock6 = "carUnlock6";
		public static String UnLockItem_carUnlock6_FirstPurchase = "carUnlock6_FirstPurchase";
		public static String UnLockItem_carUnlock7 = "carUnlock7";
		public static String UnLockItem_carUnlock7_FirstPurchase = "carUnlock7_FirstPurchase";
		public static String UnLockItem_carUnlock8 = "carUnlock8";
		/// <summary>
		/// One key, LotteryChanceUnlock, then fourteen coin keys numbered LotteryRewardCoin1 to
		/// LotteryRewardCoin14.
		/// </summary>
		public static String UnLockItem_LotteryChanceUnlock = "LotteryChanceUnlock";
		public static String UnLockItem_LotteryRewardCoin1 = "LotteryRewardCoin1";
		public static String UnLockItem_LotteryRewardCoin2 = "LotteryRewardCoin2";
		public static String UnLockItem_LotteryRewardCoin3 = "LotteryRewardCoin3";
		public static String UnLockItem_LotteryRewardCoin4 = "LotteryRewardCoin4";
		public static String UnLockItem_LotteryRewardCoin5 = "LotteryRewardCoin5";
		public static String UnLockItem_LotteryRewardCoin6 = "LotteryRewardCoin6";
		public static String UnLockItem_LotteryRewardCoin7 = "LotteryRewardCoin7";
		public static String UnLockItem_LotteryRewardCoin8 = "LotteryRewardCoin8";
		public static String UnLockItem_LotteryRewardCoin9 = "LotteryRewardCoin9";
		public static String UnLockItem_LotteryRewardCoin10 = "LotteryRewardCoin10";
		public static String UnLockItem_LotteryRewardCoin11 = "LotteryRewardCoin11";
		public static String UnLockItem_LotteryRewardCoin12 = "LotteryRewardCoin12";
		public static String UnLockItem_LotteryRewardCoin13 = "LotteryRewardCoin13";
		public static String UnLockItem_LotteryRewardCoin14 = "LotteryRewardCoin14";
		/// <summary>
		/// removead has one FirstPurchase variant, declared right after it.
		/// </summary>
		public static String UnLockItem_removead = "removead";
		public static String UnLockItem_removead_FirstPurchase = "removead_FirstPurchase";
		/// <summary>
		/// IgnoreNullUnlockItem is an ordinary record key here; this class gives it no special
		/// treatment.
		/// </summary>
		public static String UnLockItem_IgnoreNullUnlockItem = "IgnoreNullUnlockItem";
		/// <summary>
		/// Two specialOfferItem keys, then sixteen specialOfferUnlockItem keys numbered 1 to 16.
		/// </summary>
		public static String UnLockItem_specialOfferItem1 = "specialOfferItem1";
		public static String UnLockItem_specialOfferItem2 = "specialOfferItem2";
		public static String UnLockItem_specialOfferUnlockItem1 = "specialOfferUnlockItem1";
		public static String UnLockItem_specialOfferUnlockItem2 = "specialOfferUnlockItem2";
		public static String UnLockItem_specialOfferUnlockItem3 = "specialOfferUnlockItem3";
		public static String UnLockItem_specialOfferUnlockItem4 = "specialOfferUnlockItem4";
		public static String UnLockItem_specialOfferUnlockItem5 = "specialOfferUnlockItem5";
		public static String UnLockItem_specialOfferUnlockItem6 = "specialOfferUnlockItem6";
		public static String UnLockItem_specialOfferUnlockItem7 = "specialOfferUnlockItem7";
		public static String UnLockItem_specialOfferUnlockItem8 = "specialOfferUnlockItem8";
		public static String UnLockItem_specialOfferUnlockItem9 = "specialOfferUnlockItem9";
		public static String UnLockItem_specialOfferUnlockItem10 = "specialOfferUnlockItem10";
		public static String UnLockItem_specialOfferUnlockItem11 = "specialOfferUnlockItem11";
		public static String UnLockItem_specialOfferUnlockItem12 = "specialOfferUnlockItem12";
		public static String UnLockItem_specialOfferUnlockItem13 = "specialOfferUnlockItem13";
		public static String UnLockItem_specialOfferUnlockItem14 = "specialOfferUnlockItem14";
		public static String UnLockItem_specialOfferUnlockItem15 = "specialOfferUnlockItem15";
		public static String UnLockItem_specialOfferUnlockItem16 = "specialOfferUnlockItem16";
		/// <summary>
		/// Four scene unlock keys, with FirstPurchase variants only for scenes 2 to 4, matching the
		/// pattern of the cash-pack keys.
		/// </summary>
		public static String UnLockItem_sceneUnlock1 = "sceneUnlock1";
		public static String UnLockItem_sceneUnlock2 = "sceneUnlock2";
		public static String UnLockItem_sceneUnlock3 = "sceneUnlock3";
		public static String UnLockItem_sceneUnlock4 = "sceneUnlock4";
		public static String UnLockItem_sceneUnlock2_FirstPurchase = "sceneUnlock2_FirstPurchase";
		public static String UnLockItem_sceneUnlock3_FirstPurchase = "sceneUnlock3_FirstPurchase";
		public static String UnLockItem_sceneUnlock4_FirstPurchase = "sceneUnlock4_FirstPurchase";
		/// <summary>
		/// Four single car-related unlock keys, one each for carUpgrade, paint, wheel and board;
		/// this value uses "Board", not "Borad".
		/// </summary>
		public static String UnLockItem_carUpgrade = "carUpgrade";
		public static String UnLockItem_carPaintUnlock = "carPaintUnlock";
		public static String UnLockItem_carWheelUnlock = "carWheelUnlock";
		public static String UnLockItem_carBoardUnlock = "carBoardUnlock";
		/// <summary>
		/// Eight level reward keys, LevelRewardCoin1 to LevelRewardCoin8.
		/// </summary>
		public static String UnLockItem_LevelRewardCoin1 = "LevelRewardCoin1";
		public static String UnLockItem_LevelRewardCoin2 = "LevelRewardCoin2";
		public static String UnLockItem_LevelRewardCoin3 = "LevelRewardCoin3";
		public static String UnLockItem_LevelRewardCoin4 = "LevelRewardCoin4";
		public static String UnLockItem_LevelRewardCoin5 = "LevelRewardCoin5";
		public static String UnLockItem_LevelRewardCoin6 = "LevelRewardCoin6";
		public static String UnLockItem_LevelRewardCoin7 = "LevelRewardCoin7";
		public static String UnLockItem_LevelRewardCoin8 = "LevelRewardCoin8";
		/// <summary>
		/// Five shop keys, pack1 to pack5.
		/// </summary>
		public static String Shop_pack1 = "pack1";
		public static String Shop_pack2 = "pack2";
		public static String Shop_pack3 = "pack3";
		public static String Shop_pack4 = "pack4";
		public static String Shop_pack5 = "pack5";
		/// <summary>
		/// Eighteen lottery keys, Lottery1 to Lottery18.
		/// </summary>
		public static String Lottery_Lottery1 = "Lottery1";
		public static String Lottery_Lottery2 = "Lottery2";
		public static String Lottery_Lottery3 = "Lottery3";
		public static String Lottery_Lottery4 = "Lottery4";
		public static String Lottery_Lottery5 = "Lottery5";
		public static String Lottery_Lottery6 = "Lottery6";
		public static String Lottery_Lottery7 = "Lottery7";
		public static String Lottery_Lottery8 = "Lottery8";
		public static String Lottery_Lottery9 = "Lottery9";
		public static String Lottery_Lottery10 = "Lottery10";
		public static String Lottery_Lottery11 = "Lottery11";
		public static String Lottery_Lottery12 = "Lottery12";
		public static String Lottery_Lottery13 = "Lottery13";
		public static String Lottery_Lottery14 = "Lottery14";
		public static String Lottery_Lottery15 = "Lottery15";
		public static String Lottery_Lottery16 = "Lottery16";
		public static String Lottery_Lottery17 = "Lottery17";
		public static String Lottery_Lottery18 = "Lottery18";
		/// <summary>
		/// Six special-offer keys: offer1, offer2, offer5, offer7, offer8 and offer9, with no keys
		/// here for offers 3, 4 or 6.
		/// </summary>
		public static String SpecialOffer_offer1 = "offer1";
		public static String SpecialOffer_offer2 = "offer2";
		public static String SpecialOffer_offer5 = "offer5";
		public static String SpecialOffer_offer7 = "offer7";
		public static String SpecialOffer_offer8 = "offer8";
		public static String SpecialOffer_offer9 = "offer9";
	
	}
}
