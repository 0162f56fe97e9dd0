using UnityEngine;

public class CarMachine : MonoBehaviour
{
	#region MCache
	Rigidbody _rigid;
	public Rigidbody Rigid
	{
		get
		{
			if(_rigid==null)
			{
				_rigid=gameObject.GetComponent<Rigidbody>();
			}
			return _rigid;
		}
	}

	#endregion
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The Stop axis zeroes the velocity every frame it is held; angular velocity is kept.
		if(UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Stop")>0)
		{
			Rigid.velocity=Vector3.zero;
		}
	}
}
