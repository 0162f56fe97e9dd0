// Stand-in for the Game Data Editor runtime's dictionary readers: a field of a record's data-file entry, converted
// to the field's type. A missing field gives the type's default ("" for texts, null for references).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
	public static class GDEDictionaryExtensions
	{
		public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool value)
		{
			object o;
			bool found = dict.TryGetValue(key, out o) && o is bool;
			value = found && (bool)o;
			return found;
		}

		public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value)
		{
			object o;
			bool found = dict.TryGetValue(key, out o) && o is double;
			value = found ? Convert.ToInt32(o) : 0;
			return found;
		}

		public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value)
		{
			object o;
			bool found = dict.TryGetValue(key, out o) && o is double;
			value = found ? Convert.ToSingle(o) : 0f;
			return found;
		}

		public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value)
		{
			object o;
			dict.TryGetValue(key, out o);
			value = o as string ?? "";
			return o is string;
		}

		public static bool TryGetColor(this Dictionary<string, object> dict, string key, out Color value)
		{
			object o;
			List<object> c = dict.TryGetValue(key, out o) ? o as List<object> : null;
			value = c == null ? default(Color) : new Color(Convert.ToSingle(c[0]), Convert.ToSingle(c[1]), Convert.ToSingle(c[2]), Convert.ToSingle(c[3]));
			return c != null;
		}

		/// <summary>
		/// A new record of the entry under key, with the values saved for it laid over; null for an absent key.
		/// </summary>
		public static bool TryGetCustom<TKey, TValue, T>(this Dictionary<TKey, TValue> dict, TKey key, out T value) where T : IGDEData, new()
		{
			TValue o;
			Dictionary<string, object> data = dict.TryGetValue(key, out o) ? o as Dictionary<string, object> : null;
			value = null;
			if (data == null)
			{
				return false;
			}
			value = new T();
			value.LoadFromDict(key.ToString(), data);
			return true;
		}

		/// <summary>
		/// Resolves a key read from a record's entry against the data.
		/// </summary>
		public static bool TryGetCustom<T>(this Dictionary<string, object> dict, Dictionary<string, object> data, string key, out T value) where T : IGDEData, new()
		{
			return data.TryGetCustom(key, out value);
		}

		/// <summary>
		/// The records named by a list of keys; a missing field gives an empty list.
		/// </summary>
		public static bool TryGetCustomList<T>(this Dictionary<string, object> dict, string key, out List<T> value) where T : IGDEData, new()
		{
			object o;
			List<object> keys = dict.TryGetValue(key, out o) ? o as List<object> : null;
			value = new List<T>();
			if (keys == null)
			{
				return false;
			}
			foreach (object itemKey in keys)
			{
				T item;
				GDEDataManager.DataDictionary.TryGetCustom((string)itemKey, out item);
				value.Add(item);
			}
			return true;
		}
	}
}
