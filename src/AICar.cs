/*
 * Drives a rigidbody car along a linked chain of road points, turning it only about the vertical
 * axis toward the current point and switching to the next point once within 3 units.
 */
using UnityEngine;

public class AICar : MonoBehaviour {

    public RoadPoint point;

    Vector3 oldRotation;
    Vector3 saveangle;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

        if(point == null) {
            return;
        }
        
        oldRotation = transform.eulerAngles;

        // LookAt only measures the heading here; restoring the old rotation afterwards lets
        // RotateTowards cap the turn at 100 degrees per second.
        transform.LookAt(point.transform);

        saveangle = transform.eulerAngles;

        transform.eulerAngles = oldRotation;

        saveangle.x = 0;
        saveangle.z = 0;
        
        transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(saveangle), 100 * Time.deltaTime);

        if (Vector3.Distance(transform.position,point.transform.position) < 3)
        {
            point = point.next;
        }


	}

    private void FixedUpdate()
    {
        GetComponent<Rigidbody>().velocity = transform.forward * 10;
        GetComponent<Rigidbody>().AddForce(-transform.up * 10000);
    }
}
