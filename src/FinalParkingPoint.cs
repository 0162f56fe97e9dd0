using UnityEngine;

public class FinalParkingPoint : ParkingPointBase
{
	// Use this for initialization
	void Awake ()
	{
		base.Awake();
	}
	
	// Use this for initialization
	void Start () 
	{
		base.Start();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Both trigger cubes must have been occupied longer than stopTime.
		if(isActive && cube01.time > stopTime && cube02.time > stopTime)
		{
			// The point's offset across the car's sideways axis must be under offset_x.
			if(Mathf.Abs( CarParkGameRule.instanse.userCar.transform.InverseTransformPoint(mTransform.position).x) < offset_x)
			{
				float angleDiff = Mathf.Abs (mTransform.eulerAngles.y - cube02.hitObject.transform.eulerAngles.y);
				
				// Yaw values wrap at 360, so differences near 360 also count as aligned. Example:
				// yaws of 5 and 350 give a difference of 345, which passes.
				if(angleDiff < 20 || angleDiff > 340)
				{
					isActive = false;
				}
			}
		}
	}
}
