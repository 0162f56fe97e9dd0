// Stand-in for Unity's PlayerPrefs: in memory, saved to EngineHost.PrefsFile on each Set when that is set.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string loadedFile;

		public static int GetInt(string key, int defaultValue)
		{
			return Load().TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static string GetString(string key)
		{
			return Load().TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		internal static void Clear()
		{
			values.Clear();
			loadedFile = null;
		}

		// Lines "i|s <tab> key <tab> value"; keys and values hold no tabs or line breaks.
		static Dictionary<string, object> Load()
		{
			string file = EngineHost.PrefsFile;
			if (file != null && file != loadedFile)
			{
				loadedFile = file;
				values.Clear();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						string[] p = line.Split('\t');
						if (p.Length == 3)
						{
							values[p[1]] = p[0] == "i" ? (object)int.Parse(p[2]) : p[2];
						}
					}
				}
			}
			return values;
		}

		static void Set(string key, object value)
		{
			Load()[key] = value;
			// The file is rewritten on every Set here; Unity writes on Save or quit.
			if (loadedFile != null)
			{
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, object> kv in values)
				{
					lines.Add((kv.Value is int ? "i" : "s") + "\t" + kv.Key + "\t" + kv.Value);
				}
				File.WriteAllLines(loadedFile, lines);
			}
		}
	}
}
