/*
 * Lets a player standing in this trigger press V to ride the assigned car or C to leave it. Either
 * key starts a half-second fade and plays the "Ride" sound. The fade call names DoRide or DoUnRide
 * as a string. Those methods set the car's VehicleController.isCanUse and post a RideCar or
 * UnRideCar notification that carries this component under the key "RideCar".
 */
using UnityEngine;
using System.Collections;

public class GoUpTriger : MonoBehaviour {
	public GameObject car;
	public bool havePeople=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		{
			// V and C ride or leave only while someone is in the trigger.
			if(havePeople && Input.GetKeyDown(KeyCode.V))
			{
					FadeEffect.DoFade(1,gameObject,"DoRide",0.5f);
					 DarkTonic.MasterAudio.MasterAudio.PlaySound("Ride");
			}
			if(havePeople && Input.GetKeyDown(KeyCode.C))
			{
				FadeEffect.DoFade(1,gameObject,"DoUnRide",0.5f);
				 DarkTonic.MasterAudio.MasterAudio.PlaySound("Ride");
			}
		}
	}
    void DoUnRide()
    {
        Hashtable arg = new Hashtable();
        arg.Add("RideCar", this);
        car.GetComponent<VehicleController>().isCanUse = false;
        NotificationCenter.DefaultCenter.PostNotification(this, "UnRideCar", arg);
    }
    void DoRide()
    {
        car.GetComponent<VehicleController>().isCanUse = true;
        Hashtable arg = new Hashtable();
        arg.Add("RideCar", this);
        NotificationCenter.DefaultCenter.PostNotification(this, "RideCar", arg);
    }
	void OnTriggerEnter(Collider other)
	{
		// Any collider sets or clears the flag, so with several colliders inside, the latest enter
		// or exit decides it.
		havePeople=true;
	}
	void OnTriggerExit(Collider other)
	{
		havePeople=false;
	}
}
