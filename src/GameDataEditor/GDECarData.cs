/*
 * Holds one car record and keeps it in step with GDEDataManager. LoadFromDict fills the fields
 * from the record's dict and resolves the paint, wheel and unlock references from the strings
 * stored there. It then calls LoadFromSavedData, which lays any values saved under "<record
 * key>_<field key>" on top. Each property setter writes a changed value straight back under that
 * same composite key, so reads come only from the fields and only setters save. The three part
 * lists have neither a setter nor a save call, and they are filled only from the dict.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Car record: ownership and price, upgrade level and driving values, the chosen and previewed
	/// paint and wheels, and the parts that can be chosen.
	/// </summary>
	[System.Serializable]
	public class GDECarData : IGDEData
								, IGDEPropertyHandl
								, IGDEPropertyHandlAdd
								, IGDEPropertyIsunlcok
								, IGDEPropertyMaxLevel
								, IGDEPropertyNowLevel
								, IGDEPropertyNowpaint
								, IGDEPropertyNowwheel
								, IGDEPropertySpeed
								, IGDEPropertySpeedAdd
								, IGDEPropertyTemppaint
								, IGDEPropertyTempwheel
								, IGDEPropertyToshow
								, IGDEPropertyUnLockItem
								, IGDEPropertyUpgradeItem
 	{
		/// <summary>
		/// Leaves the key empty until LoadFromDict or LoadFromSavedData assigns one. Give the
		/// record a key before using any setter, because every setter builds its save key from
		/// _key.
		/// </summary>
		public GDECarData()
		{
			_key = String.Empty;
		}

		/// <summary>
		/// The key names the record and prefixes every saved value. For example, "car1" makes speed
		/// save under "car1_speed".
		/// </summary>
		public GDECarData( string key )
		{
			_key = key;
		}

		/// <summary>
		/// Private fields hold the loaded values. SerializeField lets Unity serialize them even
		/// though they are not public.
		/// </summary>
		[SerializeField]
		private bool _isunlcok;

		[SerializeField]
		private int _nowLevel;

		[SerializeField]
		private int _maxLevel;

		[SerializeField]
		private float _speed;

		[SerializeField]
		private float _speedAdd;

		[SerializeField]
		private float _handl;

		[SerializeField]
		private float _handlAdd;

		[SerializeField]
		private string _toshow;

		[SerializeField]
		private GDEUnLockItemData _unLockItem;

		[SerializeField]
		private GDEUnLockItemData _upgradeItem;

		[SerializeField]
		private GDEItemData _nowpaint;

		[SerializeField]
		private GDEItemData _nowwheel;

		[SerializeField]
		private GDEItemData _temppaint;

		[SerializeField]
		private GDEItemData _tempwheel;

		[SerializeField]
		private List<GDEItemData> _paint_list;

		[SerializeField]
		private List<GDEItemData> _wheel_list;

		[SerializeField]
		private List<GDEItemData> _borad_list;

		/// <summary>
		/// Each string is both the field's name in the record dict and the suffix of its saved key.
		/// Renaming one leaves any values saved under the old name unread.
		/// </summary>
		private static string isunlcokKey = "isunlcok";
		private static string nowLevelKey = "nowLevel";
		private static string maxLevelKey = "maxLevel";
		private static string speedKey = "speed";
		private static string speedAddKey = "speedAdd";
		private static string handlKey = "handl";
		private static string handlAddKey = "handlAdd";
		private static string toshowKey = "toshow";
		private static string unLockItemKey = "unLockItem";
		private static string upgradeItemKey = "upgradeItem";
		private static string nowpaintKey = "nowpaint";
		private static string nowwheelKey = "nowwheel";
		private static string temppaintKey = "temppaint";
		private static string tempwheelKey = "tempwheel";
		private static string paint_listKey = "paint_list";
		private static string wheel_listKey = "wheel_list";
		private static string borad_listKey = "borad_list";
		
        /// <summary>
        /// isunlcok
        /// </summary>
		public bool isunlcok
		{
			get
			{
				return _isunlcok;
			}
			// Assigning the value already held saves nothing. A different value is stored at once
			// under "<key>_isunlcok".
			set
			{
				if ( _isunlcok != value )
				{
					_isunlcok = value;
					GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
				}
			}
		}

        /// <summary>
        /// nowLevel
        /// </summary>
		public int nowLevel
		{
			get
			{
				return _nowLevel;
			}
			// The level is saved exactly as given. Nothing here holds it within maxLevel.
			set
			{
				if ( _nowLevel != value )
				{
					_nowLevel = value;
					GDEDataManager.SetInt(_key + "_" + nowLevelKey, _nowLevel);
				}
			}
		}

        /// <summary>
        /// maxLevel
        /// </summary>
		public int maxLevel
		{
			get
			{
				return _maxLevel;
			}
			set
			{
				if ( _maxLevel != value )
				{
					_maxLevel = value;
					GDEDataManager.SetInt(_key + "_" + maxLevelKey, _maxLevel);
				}
			}
		}

        /// <summary>
        /// speed
        /// </summary>
		public float speed
		{
			get
			{
				return _speed;
			}
			// Floats are compared exactly, so 1.0f against 1.0000001f counts as a change and is
			// saved.
			set
			{
				if ( _speed != value )
				{
					_speed = value;
					GDEDataManager.SetFloat(_key + "_" + speedKey, _speed);
				}
			}
		}

        /// <summary>
        /// speedAdd
        /// </summary>
		public float speedAdd
		{
			get
			{
				return _speedAdd;
			}
			set
			{
				if ( _speedAdd != value )
				{
					_speedAdd = value;
					GDEDataManager.SetFloat(_key + "_" + speedAddKey, _speedAdd);
				}
			}
		}

        /// <summary>
        /// handl
        /// </summary>
		public float handl
		{
			get
			{
				return _handl;
			}
			set
			{
				if ( _handl != value )
				{
					_handl = value;
					GDEDataManager.SetFloat(_key + "_" + handlKey, _handl);
				}
			}
		}

        /// <summary>
        /// handlAdd
        /// </summary>
		public float handlAdd
		{
			get
			{
				return _handlAdd;
			}
			set
			{
				if ( _handlAdd != value )
				{
					_handlAdd = value;
					GDEDataManager.SetFloat(_key + "_" + handlAddKey, _handlAdd);
				}
			}
		}

        /// <summary>
        /// toshow
        /// </summary>
		public string toshow
		{
			get
			{
				return _toshow;
			}
			set
			{
				if ( _toshow != value )
				{
					_toshow = value;
					GDEDataManager.SetString(_key + "_" + toshowKey, _toshow);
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
			// The whole item object goes to SetCustom under "<key>_unLockItem", in the same way as
			// the other reference properties.
			set
			{
				if ( _unLockItem != value )
				{
					_unLockItem = value;
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
				}
			}
		}

        /// <summary>
        /// upgradeItem
        /// </summary>
		public GDEUnLockItemData upgradeItem
		{
			get
			{
				return _upgradeItem;
			}
			set
			{
				if ( _upgradeItem != value )
				{
					_upgradeItem = value;
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + upgradeItemKey, _upgradeItem);
				}
			}
		}

        /// <summary>
        /// nowpaint
        /// </summary>
		public GDEItemData nowpaint
		{
			get
			{
				return _nowpaint;
			}
			set
			{
				if ( _nowpaint != value )
				{
					_nowpaint = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + nowpaintKey, _nowpaint);
				}
			}
		}

        /// <summary>
        /// nowwheel
        /// </summary>
		public GDEItemData nowwheel
		{
			get
			{
				return _nowwheel;
			}
			set
			{
				if ( _nowwheel != value )
				{
					_nowwheel = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + nowwheelKey, _nowwheel);
				}
			}
		}

        /// <summary>
        /// temppaint
        /// </summary>
		public GDEItemData temppaint
		{
			get
			{
				return _temppaint;
			}
			// The previewed paint is saved apart from nowpaint. Setting one leaves the other as it
			// was.
			set
			{
				if ( _temppaint != value )
				{
					_temppaint = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + temppaintKey, _temppaint);
				}
			}
		}

        /// <summary>
        /// tempwheel
        /// </summary>
		public GDEItemData tempwheel
		{
			get
			{
				return _tempwheel;
			}
			set
			{
				if ( _tempwheel != value )
				{
					_tempwheel = value;
					GDEDataManager.SetCustom<GDEItemData>(_key + "_" + tempwheelKey, _tempwheel);
				}
			}
		}

        /// <summary>
        /// paint_list
        /// </summary>
		public List<GDEItemData> paint_list
		{
			// Returns the live list and never saves. Adding or removing entries changes only this
			// instance, and LoadFromSavedData does not reload the list, so it keeps whatever the
			// dict supplied.
			get
			{
				return _paint_list;
			}
		}

        /// <summary>
        /// wheel_list
        /// </summary>
		public List<GDEItemData> wheel_list
		{
			get
			{
				return _wheel_list;
			}
		}

        /// <summary>
        /// borad_list
        /// </summary>
		public List<GDEItemData> borad_list
		{
			// Like the other two lists, this one is only ever filled from the dict.
			get
			{
				return _borad_list;
			}
		}

		/// <summary>
		/// Sets the key first, so the later saved-data lookups use the new key. With a null dict it
		/// skips straight to saved data, and every field keeps the value it already had as its
		/// fallback.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string,object> dict)
        {
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			// These dict values act as defaults that any saved values replace in the final step.
			dict.TryGetBool(isunlcokKey, out _isunlcok);
			dict.TryGetInt(nowLevelKey, out _nowLevel);
			dict.TryGetInt(maxLevelKey, out _maxLevel);
			dict.TryGetFloat(speedKey, out _speed);
			dict.TryGetFloat(speedAddKey, out _speedAdd);
			dict.TryGetFloat(handlKey, out _handl);
			dict.TryGetFloat(handlAddKey, out _handlAdd);
			dict.TryGetString(toshowKey, out _toshow);
			
			// The dict stores a string for each reference rather than the object. That string is
			// looked up in GDEDataManager.DataDictionary to get the item object.
			string unLockItemGuid;
			dict.TryGetString(unLockItemKey, out unLockItemGuid);
			GDEDataManager.DataDictionary.TryGetCustom(unLockItemGuid, out _unLockItem);
			
			string upgradeItemGuid;
			dict.TryGetString(upgradeItemKey, out upgradeItemGuid);
			GDEDataManager.DataDictionary.TryGetCustom(upgradeItemGuid, out _upgradeItem);
			
			string nowpaintGuid;
			dict.TryGetString(nowpaintKey, out nowpaintGuid);
			GDEDataManager.DataDictionary.TryGetCustom(nowpaintGuid, out _nowpaint);
			
			string nowwheelGuid;
			dict.TryGetString(nowwheelKey, out nowwheelGuid);
			GDEDataManager.DataDictionary.TryGetCustom(nowwheelGuid, out _nowwheel);
			
			string temppaintGuid;
			dict.TryGetString(temppaintKey, out temppaintGuid);
			GDEDataManager.DataDictionary.TryGetCustom(temppaintGuid, out _temppaint);
			
			string tempwheelGuid;
			dict.TryGetString(tempwheelKey, out tempwheelGuid);
			GDEDataManager.DataDictionary.TryGetCustom(tempwheelGuid, out _tempwheel);
			
			// The lists are read straight from the dict as custom lists, without a separate
			// lookup.
			dict.TryGetCustomList(paint_listKey, out _paint_list);
			dict.TryGetCustomList(wheel_listKey, out _wheel_list);
			dict.TryGetCustomList(borad_listKey, out _borad_list);

			// Must run last, because it passes each field as its fallback. Saved values then win,
			// and anything not saved keeps its dict value. For example, dict speed 10 with saved
			// "car1_speed" 12 gives 12; with nothing saved it stays 10.
			LoadFromSavedData(dataKey);
		}

		/// <summary>
		/// Reloads every scalar and reference from saved data, using the current field values as
		/// fallbacks. The three lists are left untouched.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
			_nowLevel = GDEDataManager.GetInt(_key + "_" + nowLevelKey, _nowLevel);
			_maxLevel = GDEDataManager.GetInt(_key + "_" + maxLevelKey, _maxLevel);
			_speed = GDEDataManager.GetFloat(_key + "_" + speedKey, _speed);
			_speedAdd = GDEDataManager.GetFloat(_key + "_" + speedAddKey, _speedAdd);
			_handl = GDEDataManager.GetFloat(_key + "_" + handlKey, _handl);
			_handlAdd = GDEDataManager.GetFloat(_key + "_" + handlAddKey, _handlAdd);
			_toshow = GDEDataManager.GetString(_key + "_" + toshowKey, _toshow);
			// References come back through GetCustom, with the object already resolved from the
			// dict as the fallback.
			_unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
			_upgradeItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + upgradeItemKey, _upgradeItem);
			_nowpaint = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + nowpaintKey, _nowpaint);
			_nowwheel = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + nowwheelKey, _nowwheel);
			_temppaint = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + temppaintKey, _temppaint);
			_tempwheel = GDEDataManager.GetCustom<GDEItemData>(_key + "_" + tempwheelKey, _tempwheel);
		}
	}
}
