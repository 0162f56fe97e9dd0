// Stand-in for the Game Data Editor runtime's data manager. The data file is JSON read through Resources:
// {"<schema>": {"<key>": {"<field>": value}}}, numbers as numbers, a colour as [r, g, b, a], a reference to
// another record as its key and a list as an array of keys. The player's values are kept in PlayerPrefs under
// "<key>_<field>": ints and bools as ints; texts, floats (invariant culture), colours ("r,g,b,a"), references (the
// key) and lists (keys joined by ",") as strings behind a "=", so a saved empty text differs from nothing saved.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
	public static class GDEDataManager
	{
		public static Dictionary<string, object> DataDictionary;
		static readonly Dictionary<string, List<string>> schemaKeys = new Dictionary<string, List<string>>();

		/// <summary>
		/// Loads the data file once; later calls keep the loaded definitions.
		/// </summary>
		public static void Init(string dataFilePath)
		{
			if (DataDictionary != null)
			{
				return;
			}
			DataDictionary = new Dictionary<string, object>();
			using (JsonDocument doc = JsonDocument.Parse(Resources.Load<TextAsset>(dataFilePath).text))
			{
				foreach (JsonProperty schema in doc.RootElement.EnumerateObject())
				{
					List<string> keys = new List<string>();
					foreach (JsonProperty record in schema.Value.EnumerateObject())
					{
						keys.Add(record.Name);
						DataDictionary[record.Name] = ToValue(record.Value);
					}
					schemaKeys[schema.Name] = keys;
				}
			}
		}

		static object ToValue(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> dict = new Dictionary<string, object>();
					foreach (JsonProperty p in e.EnumerateObject())
					{
						dict[p.Name] = ToValue(p.Value);
					}
					return dict;
				case JsonValueKind.Array:
					List<object> list = new List<object>();
					foreach (JsonElement item in e.EnumerateArray())
					{
						list.Add(ToValue(item));
					}
					return list;
				case JsonValueKind.Number:
					return e.GetDouble();
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}

		public static bool Get(string key, out Dictionary<string, object> dict)
		{
			object data;
			dict = DataDictionary.TryGetValue(key, out data) ? data as Dictionary<string, object> : null;
			return dict != null;
		}

		/// <summary>
		/// The schema's keys in file order; an unknown schema gives an empty list.
		/// </summary>
		public static bool GetAllDataKeysBySchema(string schema, out List<string> keys)
		{
			List<string> found;
			bool known = schemaKeys.TryGetValue(schema, out found);
			keys = known ? new List<string>(found) : new List<string>();
			return known;
		}

		/// <summary>
		/// Drops the saved value: an empty string is nothing saved for every Get below.
		/// </summary>
		public static void ResetToDefault(string key, string field)
		{
			PlayerPrefs.SetString(key + "_" + field, "");
		}

		public static bool GetBool(string key, bool defaultVal)
		{
			return PlayerPrefs.GetInt(key, defaultVal ? 1 : 0) != 0;
		}

		public static void SetBool(string key, bool value)
		{
			PlayerPrefs.SetInt(key, value ? 1 : 0);
		}

		public static int GetInt(string key, int defaultVal)
		{
			return PlayerPrefs.GetInt(key, defaultVal);
		}

		public static void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
		}

		public static float GetFloat(string key, float defaultVal)
		{
			string text;
			return Load(key, out text) ? ParseFloat(text) : defaultVal;
		}

		public static void SetFloat(string key, float value)
		{
			Save(key, FloatText(value));
		}

		public static string GetString(string key, string defaultVal)
		{
			string text;
			return Load(key, out text) ? text : defaultVal;
		}

		public static void SetString(string key, string value)
		{
			Save(key, value);
		}

		public static Color GetColor(string key, Color defaultVal)
		{
			string text;
			if (!Load(key, out text))
			{
				return defaultVal;
			}
			string[] c = text.Split(',');
			return new Color(ParseFloat(c[0]), ParseFloat(c[1]), ParseFloat(c[2]), ParseFloat(c[3]));
		}

		public static void SetColor(string key, Color value)
		{
			Save(key, FloatText(value.r) + "," + FloatText(value.g) + "," + FloatText(value.b) + "," + FloatText(value.a));
		}

		/// <summary>
		/// A saved reference is the record's key; the record is loaded afresh from the data and its own saved values.
		/// </summary>
		public static T GetCustom<T>(string key, T defaultVal) where T : IGDEData, new()
		{
			string text;
			if (!Load(key, out text))
			{
				return defaultVal;
			}
			T value;
			DataDictionary.TryGetCustom(text, out value);
			return value;
		}

		public static void SetCustom<T>(string key, T value) where T : IGDEData
		{
			Save(key, value == null ? "" : value.Key);
		}

		public static List<T> GetCustomList<T>(string key, List<T> defaultVal) where T : IGDEData, new()
		{
			string text;
			if (!Load(key, out text))
			{
				return defaultVal;
			}
			List<T> list = new List<T>();
			if (text.Length > 0)
			{
				foreach (string itemKey in text.Split(','))
				{
					T item;
					DataDictionary.TryGetCustom(itemKey, out item);
					list.Add(item);
				}
			}
			return list;
		}

		public static void SetCustomList<T>(string key, List<T> value) where T : IGDEData
		{
			List<string> keys = new List<string>();
			foreach (T item in value)
			{
				keys.Add(item == null ? "" : item.Key);
			}
			Save(key, string.Join(",", keys));
		}

		static void Save(string key, string text)
		{
			PlayerPrefs.SetString(key, "=" + text);
		}

		static bool Load(string key, out string text)
		{
			string saved = PlayerPrefs.GetString(key);
			text = saved.Length > 0 ? saved.Substring(1) : null;
			return saved.Length > 0;
		}

		static string FloatText(float value)
		{
			return value.ToString("R", CultureInfo.InvariantCulture);
		}

		static float ParseFloat(string text)
		{
			return float.Parse(text, CultureInfo.InvariantCulture);
		}
	}
}
