// GENERATED CODE - EDIT AT YOUR OWN RISK
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Item record whose six fields start from an in-memory dictionary, are overlaid by saved
	/// per-item values, and persist each change through GDEDataManager under
	/// "&lt;_key&gt;_&lt;field name&gt;".
	/// </summary>
	[System.Serializable]
	public class GDEItemData : IGDEData
								, IGDEPropertyIcon
								, IGDEPropertyIsunlcok
								, IGDEPropertyMoney
								, IGDEPropertyPaintcolor
								, IGDEPropertyResouce
								, IGDEPropertyUnLockItem
 	{
		/// <summary>
		/// Uses an empty key, so a later LoadFromDict or LoadFromSavedData is needed to give this
		/// instance its saved-value prefix.
		/// </summary>
		public GDEItemData()
		{
			_key = String.Empty;
		}

		public GDEItemData( string key )
		{
			_key = key;
		}

		/// <summary>
		/// The backing fields are written directly by the load and reset methods, which bypasses
		/// the setters, so loading never writes anything back to saved data.
		/// </summary>
		[SerializeField]
		private bool _isunlcok;

		[SerializeField]
		private int _money;

		[SerializeField]
		private string _resouce;

		[SerializeField]
		private string _icon;

		[SerializeField]
		private Color _paintcolor;

		[SerializeField]
		private GDEUnLockItemData _unLockItem;
		
		/// <summary>
		/// Each name serves two lookups: the bare name in the record dictionary, and
		/// "&lt;_key&gt;_&lt;name&gt;" in saved data (key "car1_Paint1" gives "car1_Paint1_money").
		/// </summary>
		private static string isunlcokKey = "isunlcok";
		private static string moneyKey = "money";
		private static string resouceKey = "resouce";
		private static string iconKey = "icon";
		private static string paintcolorKey = "paintcolor";
		private static string unLockItemKey = "unLockItem";
		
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
				// A write happens only on a real change, so assigning the current value stores
				// nothing.
				if ( _isunlcok != value )
				{
					_isunlcok = value;
					GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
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
        /// resouce
        /// </summary>
		public string resouce
		{
			get
			{
				return _resouce;
			}
			set
			{
				if ( _resouce != value )
				{
					_resouce = value;
					GDEDataManager.SetString(_key + "_" + resouceKey, _resouce);
				}
			}
		}

        /// <summary>
        /// icon
        /// </summary>
		public string icon
		{
			get
			{
				return _icon;
			}
			set
			{
				if ( _icon != value )
				{
					_icon = value;
					GDEDataManager.SetString(_key + "_" + iconKey, _icon);
				}
			}
		}

        /// <summary>
        /// paintcolor
        /// </summary>
		public Color paintcolor
		{
			get
			{
				return _paintcolor;
			}
			set
			{
				if ( _paintcolor != value )
				{
					_paintcolor = value;
					GDEDataManager.SetColor(_key + "_" + paintcolorKey, _paintcolor);
				}
			}
		}

        /// <summary>
        /// unLockItem
        /// </summary>
		public GDEUnLockItemData unLockItem
		{
			get
			{
				return _unLockItem;
			}
			set
			{
				// The != test is on the GDEUnLockItemData value held here, and only a difference
				// triggers SetCustom.
				if ( _unLockItem != value )
				{
					_unLockItem = value;
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
				}
			}
		}
		
		/// <summary>
		/// Reads base values from the dictionary, then calls LoadFromSavedData, which overlays any
		/// saved values; with a null dictionary only the saved-data pass runs.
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
			dict.TryGetInt(moneyKey, out _money);
			dict.TryGetString(resouceKey, out _resouce);
			dict.TryGetString(iconKey, out _icon);
			dict.TryGetColor(paintcolorKey, out _paintcolor);
			
			// The dictionary holds a string identifier for unLockItem, not the object;
			// TryGetCustom resolves it through DataDictionary into _unLockItem.
			string unLockItemGuid;
			dict.TryGetString(unLockItemKey, out unLockItemGuid);
			GDEDataManager.DataDictionary.TryGetCustom(unLockItemGuid, out _unLockItem);

			// Must run last: each saved lookup uses the dictionary value as its fallback, so
			// dictionary money 100 with saved 50 gives 50, and with no saved entry it stays 100.
			LoadFromSavedData(dataKey);
		}

		/// <summary>
		/// Each field's current value is passed as the fallback, so fields without a saved entry
		/// keep what they held.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
			_money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
			_resouce = GDEDataManager.GetString(_key + "_" + resouceKey, _resouce);
			_icon = GDEDataManager.GetString(_key + "_" + iconKey, _icon);
			_paintcolor = GDEDataManager.GetColor(_key + "_" + paintcolorKey, _paintcolor);
			_unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
		}
		
		/// <summary>
		/// Resets the saved money entry, then reloads the field from the record dictionary returned
		/// by Get, not from saved data.
		/// </summary>
		public void Reset_isunlcok()
        {
			GDEDataManager.ResetToDefault(_key, isunlcokKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			dict.TryGetBool(isunlcokKey, out _isunlcok);
		}

		public void Reset_money()
        {
			GDEDataManager.ResetToDefault(_key, moneyKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			dict.TryGetInt(moneyKey, out _money);
		}

		public void Reset_resouce()
        {
			GDEDataManager.ResetToDefault(_key, resouceKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			dict.TryGetString(resouceKey, out _resouce);
		}

		public void Reset_icon()
        {
			GDEDataManager.ResetToDefault(_key, iconKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			dict.TryGetString(iconKey, out _icon);
		}

		public void Reset_paintcolor()
        {
			GDEDataManager.ResetToDefault(_key, paintcolorKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			dict.TryGetColor(paintcolorKey, out _paintcolor);
		}

		/// <summary>
		/// Resolves the dictionary identifier, overlays any saved custom value, and assigns through
		/// the property so a changed reference is stored again. It then resets every field of the
		/// linked item too.
		/// </summary>
		public void Reset_unLockItem()
        {
			GDEDataManager.ResetToDefault(_key, unLockItemKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			string guid;
			dict.TryGetString(unLockItemKey, out guid);
			GDEDataManager.DataDictionary.TryGetCustom(guid, out _unLockItem);
			unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
			unLockItem.ResetAll();
		}

        /// <summary>
        /// Resets all six saved entries. Reset_unLockItem then resets the linked item as well, and
        /// LoadFromDict re-reads every field from the dictionary before overlaying saved data.
        /// </summary>
        public void ResetAll()
        {
			GDEDataManager.ResetToDefault(_key, isunlcokKey);
			GDEDataManager.ResetToDefault(_key, moneyKey);
			GDEDataManager.ResetToDefault(_key, unLockItemKey);
			GDEDataManager.ResetToDefault(_key, resouceKey);
			GDEDataManager.ResetToDefault(_key, iconKey);
			GDEDataManager.ResetToDefault(_key, paintcolorKey);
            
			Reset_unLockItem();
	        		Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
	        LoadFromDict(_key, dict);
	    }
	}
}
