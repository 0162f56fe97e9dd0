using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;

public class RideTriger : MonoBehaviour {
	/*
	 *人物是否能和汽车交互，并且运行传送
	 */
	public GameObject car;
	public bool havePeople=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// V mounts and C dismounts after a 0.5 s fade, only while havePeople is set.
		if(havePeople && Input.GetKeyDown(KeyCode.V)){
			FadeEffect.DoFade(1,gameObject,"DoRide",0.5f);
			MasterAudio.PlaySound("Ride");
		}
		if(havePeople && Input.GetKeyDown(KeyCode.C)){
			FadeEffect.DoFade(1,gameObject,"DoUnRide",0.5f);
			MasterAudio.PlaySound("Ride");
		}
	}

	void DoUnRide(){
		Hashtable h = new Hashtable ();
		h.Add ("RideCar", this);
		// Dismount checks the controller exists, but mounting expects car to carry one.
		if (car.GetComponent<VehicleController> ()) {
				car.GetComponent<VehicleController> ().isCanUse = false;
		}
		NotificationCenter.DefaultCenter.PostNotification(this,"UnRideCar",h);
	}
	void DoRide(){
		car.GetComponent<VehicleController> ().isCanUse = true;
		Hashtable h = new Hashtable ();
		h.Add ("RideCar", this);
		NotificationCenter.DefaultCenter.PostNotification(this,"RideCar",h);

	}

	void OnTriggerEnter(Collider other) {
		// Any collider sets or clears the flag, and one leaving clears it while others may still
		// be inside.
		havePeople = true;
	}
	
	void OnTriggerExit(Collider other) {
		havePeople = false;
	}
}
