using System;
using UnityEngine;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// Unlock type record; only its key (Coin, Dollar, CoinAndDollar, ...) is read.
	/// </summary>
	[System.Serializable]
	public class GDEUnlockTypeData : IGDEData
 	{
		public GDEUnlockTypeData()
		{
			_key = String.Empty;
		}

		public GDEUnlockTypeData( string key )
		{
			_key = key;
		}

		public override void LoadFromDict(string dataKey, Dictionary<string,object> dict)
        {
			_key = dataKey;
		}

		public override void LoadFromSavedData(string dataKey)
        {
			_key = dataKey;
		}
	}
}
