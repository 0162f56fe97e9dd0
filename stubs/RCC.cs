// Stand-in for Realistic Car Controller (customised "V2"): the player's car driven by the virtual axes, and skid marks recorded as segments.
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool canControl = true;
	/// <summary>Top speed in km/h.</summary>
	public float maxspeed = 220;
	/// <summary>Steering lock in degrees.</summary>
	public float steerAngle = 40;
	/// <summary>Current speed in km/h.</summary>
	public float speed;

	public Rigidbody Rigidbody
	{
		get { return GetComponent<Rigidbody>(); }
	}

	// The controller sets the body's velocity (the host's physics step moves the car). "Vertical" is the throttle
	// (-1 reverse .. 1), "Horizontal" the steering; the speed along the heading changes by up to 10 m/s² toward
	// throttle × maxspeed. Without control the handbrake holds the car.
	void FixedUpdate()
	{
		Rigidbody body = Rigidbody;
		if (canControl)
		{
			float forwardSpeed = transform.InverseTransformVector(body.velocity).z;
			transform.Rotate(0, CrossPlatformInputManager.GetAxis("Horizontal") * steerAngle * Mathf.Clamp(forwardSpeed / 5, -1, 1) * Time.deltaTime, 0);
			float targetSpeed = CrossPlatformInputManager.GetAxis("Vertical") * maxspeed / 3.6f;
			body.velocity = transform.forward * Mathf.MoveTowards(forwardSpeed, targetSpeed, 10 * Time.deltaTime);
		}
		else
		{
			body.velocity = Vector3.zero;
		}
		speed = body.velocity.magnitude * 3.6f;
	}
}

public class RCCSkidmarks : MonoBehaviour
{
	public float markWidth = 0.275f;

	public class Mark
	{
		public Vector3 left, right, normal;
		public float strength;
		/// <summary>The mark this one continues, -1 for the start of a strip.</summary>
		public int lastIndex;
	}

	/// <summary>Host side: the segments laid, in order.</summary>
	public readonly List<Mark> marks = new List<Mark>();

	/// <summary>Lays a segment between the two edge points, joined to lastIndex (-1 starts a strip); returns its index.</summary>
	public int AddSkidMark(Vector3 left, Vector3 right, Vector3 normal, float strength, int lastIndex)
	{
		marks.Add(new Mark { left = left, right = right, normal = normal, strength = strength, lastIndex = lastIndex });
		return marks.Count - 1;
	}
}
