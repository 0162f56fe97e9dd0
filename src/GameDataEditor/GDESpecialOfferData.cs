/*
 * Holds one special offer record whose only field is a reference to an unlock item. LoadFromDict
 * resolves that reference from the string in the record's dict through
 * GDEDataManager.DataDictionary. It then calls LoadFromSavedData, which replaces the item with any
 * saved under "<record key>_unLockItem". The setter saves a different item under that key.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Special offer record: the unlock item the offer sells.
	/// </summary>
	[System.Serializable]
	public class GDESpecialOfferData : IGDEData
								, IGDEPropertyUnLockItem
 	{
		public GDESpecialOfferData()
		{
			_key = String.Empty;
		}

		public GDESpecialOfferData( string key )
		{
			_key = key;
		}

		[SerializeField]
		private GDEUnLockItemData _unLockItem;

		private static string unLockItemKey = "unLockItem";
		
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
				if ( _unLockItem != value )
				{
					_unLockItem = value;
					GDEDataManager.SetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
				}
			}
		}

		public override void LoadFromDict(string dataKey, Dictionary<string,object> dict)
        {
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			
			string unLockItemGuid;
			dict.TryGetString(unLockItemKey, out unLockItemGuid);
			GDEDataManager.DataDictionary.TryGetCustom(unLockItemGuid, out _unLockItem);

			// Runs after the dict lookup, so a saved item wins over the dict's one.
			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_unLockItem = GDEDataManager.GetCustom<GDEUnLockItemData>(_key + "_" + unLockItemKey, _unLockItem);
		}
	}
}
