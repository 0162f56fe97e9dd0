// Stand-in for the Game Data Editor runtime's record base class: a record is addressed by its key, filled from
// the data file's entry and then from the values saved for that key.
using System.Collections.Generic;

namespace GameDataEditor
{
	public abstract class IGDEData
	{
		protected string _key;

		public string Key
		{
			get { return _key; }
		}

		public abstract void LoadFromDict(string key, Dictionary<string, object> dict);

		public abstract void LoadFromSavedData(string key);
	}
}
