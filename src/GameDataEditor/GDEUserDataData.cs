/*
 * Holds the player's record and keeps it in step with GDEDataManager. LoadFromDict reads defaults
 * from the dict, then LoadFromSavedData lays values saved under "<record key>_<field key>" on top.
 * Each setter saves a changed value right away, so with key "UserData" money goes to
 * "UserData_money".
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// The player's record (key "UserData"): wallet, chosen car and scene, current level.
	/// </summary>
	[System.Serializable]
	public class GDEUserDataData : IGDEData
								, IGDEPropertyGold
								, IGDEPropertyMoney
								, IGDEPropertyNowcar
								, IGDEPropertyNowlevel
								, IGDEPropertyNowScene
 	{
		/// <summary>
		/// The key stays empty until a load call assigns it, and setters build their save keys from
		/// it.
		/// </summary>
		public GDEUserDataData()
		{
			_key = String.Empty;
		}

		public GDEUserDataData( string key )
		{
			_key = key;
		}

		[SerializeField]
		private int _money;

		[SerializeField]
		private int _gold;

		[SerializeField]
		private string _nowcar;

		[SerializeField]
		private string _nowScene;

		[SerializeField]
		private int _nowlevel;

		private static string moneyKey = "money";
		private static string goldKey = "gold";
		private static string nowcarKey = "nowcar";
		private static string nowSceneKey = "nowScene";
		private static string nowlevelKey = "nowlevel";
		
        /// <summary>
        /// money
        /// </summary>
		public int money
		{
			get
			{
				return _money;
			}
			// The amount is stored as given, even when negative. Assigning the current amount
			// saves nothing.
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
        /// nowcar
        /// </summary>
		public string nowcar
		{
			get
			{
				return _nowcar;
			}
			set
			{
				// Strings are compared by value, so re-selecting the same car saves nothing.
				if ( _nowcar != value )
				{
					_nowcar = value;
					GDEDataManager.SetString(_key + "_" + nowcarKey, _nowcar);
				}
			}
		}

        /// <summary>
        /// nowScene
        /// </summary>
		public string nowScene
		{
			get
			{
				return _nowScene;
			}
			set
			{
				if ( _nowScene != value )
				{
					_nowScene = value;
					GDEDataManager.SetString(_key + "_" + nowSceneKey, _nowScene);
				}
			}
		}

        /// <summary>
        /// nowlevel
        /// </summary>
		public int nowlevel
		{
			get
			{
				return _nowlevel;
			}
			set
			{
				if ( _nowlevel != value )
				{
					_nowlevel = value;
					GDEDataManager.SetInt(_key + "_" + nowlevelKey, _nowlevel);
				}
			}
		}

		/// <summary>
		/// With a null dict only saved values are read, and each field keeps its current value as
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

			dict.TryGetInt(moneyKey, out _money);
			dict.TryGetInt(goldKey, out _gold);
			dict.TryGetString(nowcarKey, out _nowcar);
			dict.TryGetString(nowSceneKey, out _nowScene);
			dict.TryGetInt(nowlevelKey, out _nowlevel);

			// Runs last so the saved wallet and selections replace the dict defaults. For example,
			// dict money 0 with saved "UserData_money" 500 gives 500.
			LoadFromSavedData(dataKey);
		}

		/// <summary>
		/// Each field is passed as its own fallback, so anything not yet saved keeps the dict
		/// value.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
			_money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
			_gold = GDEDataManager.GetInt(_key + "_" + goldKey, _gold);
			_nowcar = GDEDataManager.GetString(_key + "_" + nowcarKey, _nowcar);
			_nowScene = GDEDataManager.GetString(_key + "_" + nowSceneKey, _nowScene);
			_nowlevel = GDEDataManager.GetInt(_key + "_" + nowlevelKey, _nowlevel);
		}
	}
}
