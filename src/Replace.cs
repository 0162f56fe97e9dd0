using UnityEngine;

public class Replace : MonoBehaviour {
	public GameObject replaceObj;
	// Use this for initialization
	void Awake () {
		// Swaps this placeholder for the prefab at the same pose and parent, then removes itself
		// in Awake.
		GameObject obj= Instantiate (replaceObj,transform.position,transform.rotation);
		obj.transform.parent = transform.parent;
		Destroy (gameObject);
	}
}
