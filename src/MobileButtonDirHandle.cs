using UnityEngine;
using System.Collections.Generic;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// On-screen plus/minus buttons that drive a virtual input axis smoothly toward -1, 0 or 1.
/// </summary>
public class MobileButtonDirHandle : MonoBehaviour
{
	public string axisName = "Horizontal";        
	public float axisValue = 1f;                  
	public float responseSpeed = 3;
	public float returnToCentreSpeed = 3; 
	
	bool isDown = false;
	CrossPlatformInputManager.VirtualAxis m_Axis;
	// Enabled buttons per axis name, so a shared axis stays until its last button is disabled.
	static Dictionary<string, int> axisUsers = new Dictionary<string, int>();

	public float nowValue;
	bool isAdd = false;
	bool isSub = false;
	float lastDir=0;


	private void OnEnable()
	{
		// Reuses an existing axis of the same name so several buttons can share it.
		if (!CrossPlatformInputManager.AxisExists(axisName))
		{
			// if the axis doesnt exist create a new one in code
			m_Axis = new CrossPlatformInputManager.VirtualAxis(axisName);
			CrossPlatformInputManager.RegisterVirtualAxis(m_Axis);
		}
		else
		{
			m_Axis = CrossPlatformInputManager.VirtualAxisReference(axisName);
		}
		axisUsers[axisName] = axisUsers.ContainsKey(axisName) ? axisUsers[axisName] + 1 : 1;
	}

	void Awake()
	{
        
    }

	public void OnAddDown()
	{
		isAdd = true;
		// lastDir records the latest press so holding both buttons follows the newest one.
		lastDir = 1;
		isSub = false;
	}

	public void OnAddUp()
	{
		isAdd = false;
	}

	public void OnSubDown()
	{
		isSub = true;
		lastDir = -1;
		isAdd = false;
	}

	public void OnSubUp()
	{
		isSub = false;
	}

	void OnDisable()
	{
		// remove the axis from the cross platform input once no other button uses it
		if (--axisUsers[axisName] == 0)
		{
			m_Axis.Remove();
		}
	}


	void Update()
	{
		if (isAdd && isSub) {
			// Both held: move toward the last pressed direction at responseSpeed per second.
			nowValue = Mathf.MoveTowards (nowValue, lastDir, responseSpeed * Time.deltaTime);
		} else if (isAdd) {
			nowValue = Mathf.MoveTowards (nowValue, 1, responseSpeed * Time.deltaTime);
		} else if (isSub) {
			nowValue = Mathf.MoveTowards (nowValue, -1, responseSpeed * Time.deltaTime);
		} else {
			// Return to centre uses responseSpeed; returnToCentreSpeed is not used here.
			nowValue = Mathf.MoveTowards(nowValue,0,responseSpeed*Time.deltaTime);
		}

		m_Axis.Update(nowValue);

	}
}
