/*
 * On Awake, spawns replaceObj at this object's pose under the same parent, then destroys itself.
 */
using UnityEngine;

public class Replace : MonoBehaviour {
	public GameObject replaceObj;
	// Use this for initialization
	void Awake () {
		GameObject replacement= Instantiate (replaceObj,transform.position,transform.rotation);
		replacement.transform.parent = transform.parent;
		Destroy (gameObject);
	}
}
