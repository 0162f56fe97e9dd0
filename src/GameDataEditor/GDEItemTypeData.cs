// GENERATED CODE - EDIT AT YOUR OWN RISK
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Single-field record following the same pattern as GDEItemData: the dictionary value comes
	/// first, then a saved "&lt;_key&gt;_TypeName" entry, and the setter persists only on change.
	/// </summary>
	[System.Serializable]
	public class GDEItemTypeData : IGDEData
								, IGDEPropertyTypeName
 	{
		public GDEItemTypeData()
		{
			_key = String.Empty;
		}

		public GDEItemTypeData( string key )
		{
			_key = key;
		}

		[SerializeField]
		private string _TypeName;
		
		private static string TypeNameKey = "TypeName";
		
        /// <summary>
        /// TypeName
        /// </summary>
		public string TypeName
		{
			get
			{
				return _TypeName;
			}
			set
			{
				// Assigning the value already held writes nothing to saved data.
				if ( _TypeName != value )
				{
					_TypeName = value;
					GDEDataManager.SetString(_key + "_" + TypeNameKey, _TypeName);
				}
			}
		}
		
		/// <summary>
		/// The dictionary value is read first and the saved value applied after it, so a saved
		/// entry replaces the dictionary value.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string,object> dict)
        {
			_key = dataKey;
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			dict.TryGetString(TypeNameKey, out _TypeName);

			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_TypeName = GDEDataManager.GetString(_key + "_" + TypeNameKey, _TypeName);
		}
		
		public void Reset_TypeName()
        {
			GDEDataManager.ResetToDefault(_key, TypeNameKey);
			Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
			dict.TryGetString(TypeNameKey, out _TypeName);
		}

        /// <summary>
        /// Clears the saved entry, then reloads through LoadFromDict so the dictionary value is
        /// restored.
        /// </summary>
        public void ResetAll()
        {
			GDEDataManager.ResetToDefault(_key, TypeNameKey);
	        		Dictionary<string,object> dict;
			GDEDataManager.Get( _key, out dict );
	        LoadFromDict(_key, dict);
	    }
	}
}
