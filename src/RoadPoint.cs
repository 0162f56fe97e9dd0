using UnityEngine;

public class RoadPoint : MonoBehaviour {
	public RoadPoint next;
	// Use this for initialization
	void Start () {
		// Removed at Start, so it only works within the first frame or in the editor.
		Destroy (gameObject);
	}
	void LoadCar(){
	}

	// Update is called once per frame
	void Update () {
		
	}
	void OnDrawGizmos(){
	}

	void OnTriggerEnter(Collider other) {
		// When two points overlap, this one takes over the other's next link and removes the
		// other.
		if (next == null) {
			if (other.GetComponent<RoadPoint> ()) {
				next = other.GetComponent<RoadPoint> ().next;
				Destroy (other.gameObject);
			}
		}
	}
}
