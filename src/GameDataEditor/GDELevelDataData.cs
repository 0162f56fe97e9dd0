/*
 * Holds one level record and keeps it in step with GDEDataManager. LoadFromDict takes defaults
 * from the record's dict, then LoadFromSavedData lays values saved under "<record key>_<field
 * key>" on top. Each scalar setter saves a changed value at once. The reward item list is the
 * exception: its getter hands out the live list, which is saved only when Set_levelRewardItems is
 * called, yet it is reloaded from saved data like every other field.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Level record (keys "level1".."level40"): progress, the scene it belongs to, the time limit
	/// and star thresholds, coin rates and the reward items still to be given.
	/// </summary>
	[System.Serializable]
	public class GDELevelDataData : IGDEData
								, IGDEPropertyBackupRewardItemKey
								, IGDEPropertyBelongscene
								, IGDEPropertyG1st
								, IGDEPropertyG2st
								, IGDEPropertyG3st
								, IGDEPropertyHadRewarded
								, IGDEPropertyIsCompleted
								, IGDEPropertyIsunlcok
								, IGDEPropertyItemBounsRatio
								, IGDEPropertyMoney
								, IGDEPropertyNowStars
								, IGDEPropertyTime
 	{
		/// <summary>
		/// The key stays empty until a load call assigns one. Setters build their save keys from
		/// it, so load or key the record before setting anything.
		/// </summary>
		public GDELevelDataData()
		{
			_key = String.Empty;
		}

		/// <summary>
		/// For example, key "level3" saves nowStars under "level3_nowStars".
		/// </summary>
		public GDELevelDataData( string key )
		{
			_key = key;
		}

		[SerializeField]
		private bool _isunlcok;

		[SerializeField]
		private bool _isCompleted;

		[SerializeField]
		private bool _hadRewarded;

		[SerializeField]
		private int _nowStars;

		[SerializeField]
		private int _money;

		[SerializeField]
		private int _itemBounsRatio;

		[SerializeField]
		private float _g1st;

		[SerializeField]
		private float _g2st;

		[SerializeField]
		private float _g3st;

		[SerializeField]
		private float _Time;

		[SerializeField]
		private string _belongscene;

		[SerializeField]
		private string _backupRewardItemKey;

		[SerializeField]
		private List<GDEUnLockItemData> _levelRewardItems;

		/// <summary>
		/// Each string is both the field's name in the dict and the suffix of its saved key.
		/// Changing one leaves values saved under the old name unread.
		/// </summary>
		private static string isunlcokKey = "isunlcok";
		private static string isCompletedKey = "isCompleted";
		private static string hadRewardedKey = "hadRewarded";
		private static string nowStarsKey = "nowStars";
		private static string moneyKey = "money";
		private static string itemBounsRatioKey = "itemBounsRatio";
		private static string g1stKey = "g1st";
		private static string g2stKey = "g2st";
		private static string g3stKey = "g3st";
		private static string TimeKey = "Time";
		private static string belongsceneKey = "belongscene";
		private static string backupRewardItemKeyKey = "backupRewardItemKey";
		private static string levelRewardItemsKey = "levelRewardItems";
		
        /// <summary>
        /// isunlcok
        /// </summary>
		public bool isunlcok
		{
			get
			{
				return _isunlcok;
			}
			set
			{
				// Unchanged values are not saved again. A new value is written immediately under
				// "<key>_isunlcok".
				if ( _isunlcok != value )
				{
					_isunlcok = value;
					GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
				}
			}
		}

        /// <summary>
        /// isCompleted
        /// </summary>
		public bool isCompleted
		{
			get
			{
				return _isCompleted;
			}
			set
			{
				if ( _isCompleted != value )
				{
					_isCompleted = value;
					GDEDataManager.SetBool(_key + "_" + isCompletedKey, _isCompleted);
				}
			}
		}

        /// <summary>
        /// hadRewarded
        /// </summary>
		public bool hadRewarded
		{
			get
			{
				return _hadRewarded;
			}
			set
			{
				if ( _hadRewarded != value )
				{
					_hadRewarded = value;
					GDEDataManager.SetBool(_key + "_" + hadRewardedKey, _hadRewarded);
				}
			}
		}

        /// <summary>
        /// nowStars
        /// </summary>
		public int nowStars
		{
			get
			{
				return _nowStars;
			}
			// The star count is stored as given. This setter does not compare it with g1st, g2st
			// or g3st.
			set
			{
				if ( _nowStars != value )
				{
					_nowStars = value;
					GDEDataManager.SetInt(_key + "_" + nowStarsKey, _nowStars);
				}
			}
		}

        /// <summary>
        /// money
        /// </summary>
		public int money
		{
			get
			{
				return _money;
			}
			set
			{
				if ( _money != value )
				{
					_money = value;
					GDEDataManager.SetInt(_key + "_" + moneyKey, _money);
				}
			}
		}

        /// <summary>
        /// itemBounsRatio
        /// </summary>
		public int itemBounsRatio
		{
			get
			{
				return _itemBounsRatio;
			}
			set
			{
				if ( _itemBounsRatio != value )
				{
					_itemBounsRatio = value;
					GDEDataManager.SetInt(_key + "_" + itemBounsRatioKey, _itemBounsRatio);
				}
			}
		}

        /// <summary>
        /// g1st
        /// </summary>
		public float g1st
		{
			get
			{
				return _g1st;
			}
			set
			{
				if ( _g1st != value )
				{
					_g1st = value;
					GDEDataManager.SetFloat(_key + "_" + g1stKey, _g1st);
				}
			}
		}

        /// <summary>
        /// g2st
        /// </summary>
		public float g2st
		{
			get
			{
				return _g2st;
			}
			set
			{
				if ( _g2st != value )
				{
					_g2st = value;
					GDEDataManager.SetFloat(_key + "_" + g2stKey, _g2st);
				}
			}
		}

        /// <summary>
        /// g3st
        /// </summary>
		public float g3st
		{
			get
			{
				return _g3st;
			}
			set
			{
				if ( _g3st != value )
				{
					_g3st = value;
					GDEDataManager.SetFloat(_key + "_" + g3stKey, _g3st);
				}
			}
		}

        /// <summary>
        /// Time
        /// </summary>
		public float Time
		{
			get
			{
				return _Time;
			}
			// Inside this class the name Time refers to this property, so UnityEngine.Time has to
			// be written out in full here.
			set
			{
				if ( _Time != value )
				{
					_Time = value;
					GDEDataManager.SetFloat(_key + "_" + TimeKey, _Time);
				}
			}
		}

        /// <summary>
        /// belongscene
        /// </summary>
		public string belongscene
		{
			get
			{
				return _belongscene;
			}
			set
			{
				if ( _belongscene != value )
				{
					_belongscene = value;
					GDEDataManager.SetString(_key + "_" + belongsceneKey, _belongscene);
				}
			}
		}

        /// <summary>
        /// backupRewardItemKey
        /// </summary>
		public string backupRewardItemKey
		{
			get
			{
				return _backupRewardItemKey;
			}
			// Strings are compared by value, so assigning an equal string saves nothing.
			set
			{
				if ( _backupRewardItemKey != value )
				{
					_backupRewardItemKey = value;
					GDEDataManager.SetString(_key + "_" + backupRewardItemKeyKey, _backupRewardItemKey);
				}
			}
		}

        /// <summary>
        /// levelRewardItems
        /// </summary>
		public List<GDEUnLockItemData> levelRewardItems
		{
			// Hands out the live list. Edits to it are not saved until Set_levelRewardItems is
			// called.
			get
			{
				return _levelRewardItems;
			}
		}

		/// <summary>
		/// Saves the list as it is now; changing its elements saves nothing by itself.
		/// </summary>
		public void Set_levelRewardItems()
        {
			GDEDataManager.SetCustomList(_key + "_" + levelRewardItemsKey, _levelRewardItems);
		}

		/// <summary>
		/// With a null dict, only saved values are read and each field keeps its current value as
		/// the fallback. Otherwise the dict supplies defaults first.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string,object> dict)
        {
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			dict.TryGetBool(isunlcokKey, out _isunlcok);
			dict.TryGetBool(isCompletedKey, out _isCompleted);
			dict.TryGetBool(hadRewardedKey, out _hadRewarded);
			dict.TryGetInt(nowStarsKey, out _nowStars);
			dict.TryGetInt(moneyKey, out _money);
			dict.TryGetInt(itemBounsRatioKey, out _itemBounsRatio);
			dict.TryGetFloat(g1stKey, out _g1st);
			dict.TryGetFloat(g2stKey, out _g2st);
			dict.TryGetFloat(g3stKey, out _g3st);
			dict.TryGetFloat(TimeKey, out _Time);
			dict.TryGetString(belongsceneKey, out _belongscene);
			dict.TryGetString(backupRewardItemKeyKey, out _backupRewardItemKey);
			
			// The reward list comes straight from the dict as a custom list of unlock items.
			dict.TryGetCustomList(levelRewardItemsKey, out _levelRewardItems);

			// Runs last so that saved values override the dict values just read. A level saved
			// with nowStars 2 loads as 2 whatever the dict holds.
			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
			_isCompleted = GDEDataManager.GetBool(_key + "_" + isCompletedKey, _isCompleted);
			_hadRewarded = GDEDataManager.GetBool(_key + "_" + hadRewardedKey, _hadRewarded);
			_nowStars = GDEDataManager.GetInt(_key + "_" + nowStarsKey, _nowStars);
			_money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
			_itemBounsRatio = GDEDataManager.GetInt(_key + "_" + itemBounsRatioKey, _itemBounsRatio);
			_g1st = GDEDataManager.GetFloat(_key + "_" + g1stKey, _g1st);
			_g2st = GDEDataManager.GetFloat(_key + "_" + g2stKey, _g2st);
			_g3st = GDEDataManager.GetFloat(_key + "_" + g3stKey, _g3st);
			_Time = GDEDataManager.GetFloat(_key + "_" + TimeKey, _Time);
			_belongscene = GDEDataManager.GetString(_key + "_" + belongsceneKey, _belongscene);
			_backupRewardItemKey = GDEDataManager.GetString(_key + "_" + backupRewardItemKeyKey, _backupRewardItemKey);
			// The list is reloaded too, so one saved through Set_levelRewardItems replaces the
			// list from the dict.
			_levelRewardItems = GDEDataManager.GetCustomList<GDEUnLockItemData>(_key + "_" + levelRewardItemsKey, _levelRewardItems);
		}
	}
}
