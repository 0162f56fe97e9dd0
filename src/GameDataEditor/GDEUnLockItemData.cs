/*
 * Holds one unlock item record and keeps it in step with GDEDataManager. It covers prices, stock,
 * purchase strings, and references to the item type and unlock type. Loading reads the dict first,
 * then lays saved values under "<record key>_<field key>" on top, and each setter saves a changed
 * value at once. ResetAll clears every saved value of the record and reloads it, so the fields go
 * back to what the record's dict gives.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Unlock item record: the price of a car, scene, part or pack, its stock (goodCount -1 is
	/// unlimited, 0 sold out), the item sold with it, and what it is and how it is paid.
	/// </summary>
	[System.Serializable]
	public class GDEUnLockItemData : IGDEData
								, IGDEPropertyCoin
								, IGDEPropertyFirstPurchaseIcon
								, IGDEPropertyFirstPurchaseUnlock
								, IGDEPropertyGold
								, IGDEPropertyGoodCount
								, IGDEPropertyInfo
								, IGDEPropertyItemType
								, IGDEPropertyPurchaseId
								, IGDEPropertyUnlockType
								, IGDEPropertyUsd
 	{
		/// <summary>
		/// The key is empty until a load call sets it. Setters and ResetAll both build their keys
		/// from it.
		/// </summary>
		public GDEUnLockItemData()
		{
			_key = String.Empty;
		}

		/// <summary>
		/// For example, key "car1Unlock" saves coin under "car1Unlock_coin".
		/// </summary>
		public GDEUnLockItemData( string key )
		{
			_key = key;
		}

		[SerializeField]
		private int _coin;

		[SerializeField]
		private int _gold;

		[SerializeField]
		private int _goodCount;

		[SerializeField]
		private string _firstPurchaseUnlock;

		[SerializeField]
		private string _firstPurchaseIcon;

		[SerializeField]
		private string _purchaseId;

		[SerializeField]
		private string _usd;

		[SerializeField]
		private string _info;

		[SerializeField]
		private GDEItemTypeData _itemType;

		[SerializeField]
		private GDEUnlockTypeData _unlockType;

		/// <summary>
		/// Each string names the field in the dict, suffixes its saved key, and is the name
		/// ResetAll passes to ResetToDefault.
		/// </summary>
		private static string coinKey = "coin";
		private static string goldKey = "gold";
		private static string goodCountKey = "goodCount";
		private static string firstPurchaseUnlockKey = "firstPurchaseUnlock";
		private static string firstPurchaseIconKey = "firstPurchaseIcon";
		private static string purchaseIdKey = "purchaseId";
		private static string usdKey = "usd";
		private static string infoKey = "info";
		private static string itemTypeKey = "itemType";
		private static string unlockTypeKey = "unlockType";
		
        /// <summary>
        /// coin
        /// </summary>
		public int coin
		{
			get
			{
				return _coin;
			}
			set
			{
				// An unchanged price is not saved again. A changed one is written at once under
				// "<key>_coin".
				if ( _coin != value )
				{
					_coin = value;
					GDEDataManager.SetInt(_key + "_" + coinKey, _coin);
				}
			}
		}

        /// <summary>
        /// gold
        /// </summary>
		public int gold
		{
			get
			{
				return _gold;
			}
			set
			{
				if ( _gold != value )
				{
					_gold = value;
					GDEDataManager.SetInt(_key + "_" + goldKey, _gold);
				}
			}
		}

        /// <summary>
        /// goodCount
        /// </summary>
		public int goodCount
		{
			get
			{
				return _goodCount;
			}
			// This setter treats -1 and 0 like any other count and stores them as given.
			set
			{
				if ( _goodCount != value )
				{
					_goodCount = value;
					GDEDataManager.SetInt(_key + "_" + goodCountKey, _goodCount);
				}
			}
		}

        /// <summary>
        /// firstPurchaseUnlock
        /// </summary>
		public string firstPurchaseUnlock
		{
			get
			{
				return _firstPurchaseUnlock;
			}
			set
			{
				if ( _firstPurchaseUnlock != value )
				{
					_firstPurchaseUnlock = value;
					GDEDataManager.SetString(_key + "_" + firstPurchaseUnlockKey, _firstPurchaseUnlock);
				}
			}
		}

        /// <summary>
        /// firstPurchaseIcon
        /// </summary>
		public string firstPurchaseIcon
		{
			get
			{
				return _firstPurchaseIcon;
			}
			set
			{
				if ( _firstPurchaseIcon != value )
				{
					_firstPurchaseIcon = value;
					GDEDataManager.SetString(_key + "_" + firstPurchaseIconKey, _firstPurchaseIcon);
				}
			}
		}

        /// <summary>
        /// purchaseId
        /// </summary>
		public string purchaseId
		{
			get
			{
				return _purchaseId;
			}
			set
			{
				if ( _purchaseId != value )
				{
					_purchaseId = value;
					GDEDataManager.SetString(_key + "_" + purchaseIdKey, _purchaseId);
				}
			}
		}

        /// <summary>
        /// usd
        /// </summary>
		public string usd
		{
			get
			{
				return _usd;
			}
			// The price is held as a string, so the change test is string equality and no number
			// is parsed here.
			set
			{
				if ( _usd != value )
				{
					_usd = value;
					GDEDataManager.SetString(_key + "_" + usdKey, _usd);
				}
			}
		}

        /// <summary>
        /// info
        /// </summary>
		public string info
		{
			get
			{
				return _info;
			}
			set
			{
				if ( _info != value )
				{
					_info = value;
					GDEDataManager.SetString(_key + "_" + infoKey, _info);
				}
			}
		}

        /// <summary>
        /// itemType
        /// </summary>
		public GDEItemTypeData itemType
		{
			get
			{
				return _itemType;
			}
			// Saves the whole type object through SetCustom under "<key>_itemType".
			set
			{
				if ( _itemType != value )
				{
					_itemType = value;
					GDEDataManager.SetCustom<GDEItemTypeData>(_key + "_" + itemTypeKey, _itemType);
				}
			}
		}

        /// <summary>
        /// unlockType
        /// </summary>
		public GDEUnlockTypeData unlockType
		{
			get
			{
				return _unlockType;
			}
			set
			{
				if ( _unlockType != value )
				{
					_unlockType = value;
					GDEDataManager.SetCustom<GDEUnlockTypeData>(_key + "_" + unlockTypeKey, _unlockType);
				}
			}
		}

		/// <summary>
		/// With a null dict it only reads saved values, and each field keeps its current value as
		/// the fallback.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string,object> dict)
        {
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			dict.TryGetInt(coinKey, out _coin);
			dict.TryGetInt(goldKey, out _gold);
			dict.TryGetInt(goodCountKey, out _goodCount);
			dict.TryGetString(firstPurchaseUnlockKey, out _firstPurchaseUnlock);
			dict.TryGetString(firstPurchaseIconKey, out _firstPurchaseIcon);
			dict.TryGetString(purchaseIdKey, out _purchaseId);
			dict.TryGetString(usdKey, out _usd);
			dict.TryGetString(infoKey, out _info);
			
			// The dict holds a string for each type reference. That string is looked up in
			// GDEDataManager.DataDictionary to get the type object.
			string itemTypeGuid;
			dict.TryGetString(itemTypeKey, out itemTypeGuid);
			GDEDataManager.DataDictionary.TryGetCustom(itemTypeGuid, out _itemType);
			
			string unlockTypeGuid;
			dict.TryGetString(unlockTypeKey, out unlockTypeGuid);
			GDEDataManager.DataDictionary.TryGetCustom(unlockTypeGuid, out _unlockType);

			// Runs last so that saved values replace the dict values just read, and fields with
			// nothing saved keep their dict values.
			LoadFromSavedData(dataKey);
		}

		/// <summary>
		/// Each field is passed as its own fallback, so a value with nothing saved stays as it was.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_coin = GDEDataManager.GetInt(_key + "_" + coinKey, _coin);
			_gold = GDEDataManager.GetInt(_key + "_" + goldKey, _gold);
			_goodCount = GDEDataManager.GetInt(_key + "_" + goodCountKey, _goodCount);
			_firstPurchaseUnlock = GDEDataManager.GetString(_key + "_" + firstPurchaseUnlockKey, _firstPurchaseUnlock);
			_firstPurchaseIcon = GDEDataManager.GetString(_key + "_" + firstPurchaseIconKey, _firstPurchaseIcon);
			_purchaseId = GDEDataManager.GetString(_key + "_" + purchaseIdKey, _purchaseId);
			_usd = GDEDataManager.GetString(_key + "_" + usdKey, _usd);
			_info = GDEDataManager.GetString(_key + "_" + infoKey, _info);
			_itemType = GDEDataManager.GetCustom<GDEItemTypeData>(_key + "_" + itemTypeKey, _itemType);
			_unlockType = GDEDataManager.GetCustom<GDEUnlockTypeData>(_key + "_" + unlockTypeKey, _unlockType);
		}

        /// <summary>
        /// Resets all ten saved values of this record through ResetToDefault(_key, fieldKey) before
        /// reloading. The resets must come first; otherwise LoadFromSavedData would bring the old
        /// saved values straight back.
        /// </summary>
        public void ResetAll()
        {
			GDEDataManager.ResetToDefault(_key, coinKey);
			GDEDataManager.ResetToDefault(_key, goldKey);
			GDEDataManager.ResetToDefault(_key, goodCountKey);
			GDEDataManager.ResetToDefault(_key, firstPurchaseUnlockKey);
			GDEDataManager.ResetToDefault(_key, firstPurchaseIconKey);
			GDEDataManager.ResetToDefault(_key, purchaseIdKey);
			GDEDataManager.ResetToDefault(_key, usdKey);
			GDEDataManager.ResetToDefault(_key, infoKey);
			GDEDataManager.ResetToDefault(_key, itemTypeKey);
			GDEDataManager.ResetToDefault(_key, unlockTypeKey);

			// Fetches the record's dict by its key and reloads from it. If that dict is null,
			// LoadFromDict reads saved data only.
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
	        LoadFromDict(_key, dict);
	    }
	}
}
