using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Clones a hidden template under its parent, one clone a list entry, named after the template and
/// numbered from 1.
/// </summary>
public class LevelListMaker : MonoBehaviour
{
	public GameObject template;

	public List<GameObject> MakeList(int count)
	{
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < count; i++)
		{
			GameObject item = Instantiate(template);
			item.name = template.name + (i + 1);
			item.transform.SetParent(template.transform.parent);
			item.transform.localScale = Vector3.one;
			item.SetActive(true);
			list.Add(item);
		}
		template.SetActive(false);
		return list;
	}
}
