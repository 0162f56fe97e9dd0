using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// The game's shortcuts to its data: loading the data file, listing and loading records by schema or key, and
/// comparing records by key.
/// </summary>
public static class GDEDataExtensions
{
    public static void InitGDEDataManager()
    {
        GDEDataManager.Init("gde_data");
    }

    /// <summary>
    /// Keys of T's schema in data-file order; the schema is the class name without "GDE" and the last "Data".
    /// </summary>
    public static List<string> GetKeysList<T>() where T : IGDEData
    {
        string schema = typeof(T).Name.Substring(3, typeof(T).Name.Length - 7);
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(schema, out keys);
        return keys;
    }

    public static List<T> GetDataList<T>() where T : IGDEData, new()
    {
        List<T> list = new List<T>();
        foreach (string key in GetKeysList<T>())
        {
            list.Add(TryGetCustom<T>(key));
        }
        return list;
    }

    /// <summary>
    /// A record absent from the data gives null.
    /// </summary>
    public static T TryGetCustom<T>(this string key) where T : IGDEData, new()
    {
        T value;
        GDEDataManager.DataDictionary.TryGetCustom(key, out value);
        return value;
    }

    public static bool TryGetCustom<T>(this string key, out T value) where T : IGDEData, new()
    {
        value = TryGetCustom<T>(key);
        return value != null;
    }

    /// <summary>
    /// A serialised record field comes back default-constructed with an empty key, so that counts as empty too.
    /// </summary>
    public static bool IsNullOrEmpty<T>(this T data) where T : IGDEData
    {
        return data == null || string.IsNullOrEmpty(data.Key);
    }

    public static T TryGetCustom<T>(this List<T> list, string key) where T : IGDEData
    {
        return list.Find(x => x.Key == key);
    }

    public static int GetElementIndex<T>(this List<T> list, T item) where T : IGDEData
    {
        return list.FindIndex(x => x.Key == item.Key);
    }

    public static void ToggleOjectActive(this GameObject go, bool active)
    {
        ModeSelectUISetter.ToggleOjectActive(go, active);
    }
}
