using UnityEngine;

/// <summary>
/// The transport platform: once inMoving is set (on "TransmissionMove") it carries what stands on it
/// forward at speed.
/// </summary>
public class TransmissionControl : MonoBehaviour
{
	static TransmissionControl instance;
	public bool inMoving;
	public float speed = 2;

	public static TransmissionControl GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		if (inMoving)
		{
			transform.position = transform.position + transform.forward * speed * Time.deltaTime;
		}
	}
}
