/*
 * Detaches this object to the scene's top level on Start.
 */
using UnityEngine;

public class SetParent : MonoBehaviour
{
	private void Start()
	{
		Init();
	}

	private void Init()
	{
		base.transform.parent = base.transform.root.parent;
	}
}
