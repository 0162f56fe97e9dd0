using UnityEngine;

/// <summary>
/// A trigger cube of a parking point: time counts how long the car's "ParkCube" (hitObject) has
/// covered it.
/// </summary>
public class ParkingCube : MonoBehaviour
{
	public float time;
	public GameObject hitObject;

	void Update()
	{
		if (hitObject != null)
		{
			time += Time.deltaTime;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "ParkCube")
		{
			hitObject = other.gameObject;
			time = 0;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject == hitObject)
		{
			hitObject = null;
			time = 0;
		}
	}
}
