/*
 * Counts ParkCube colliders inside this trigger; target holds the last one entered and any exit
 * clears it.
 */
using UnityEngine;

public class ParkTriger : MonoBehaviour {
	public int hitCount = 0;

	public Transform target;
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "ParkCube") {
		
			hitCount++;
			target=other.transform;
		}

	}

	void OnTriggerExit(Collider other) {
		if (other.gameObject.name == "ParkCube") {
		
			hitCount--;
			target=null;
		}
	}
}
