/*
 * Shows the "Help" UI tween on enable, and OnBack loads the Garage scene.
 */
using UnityEngine;

public class HelpCtrl : MonoBehaviour {

	void OnEnable()
	{
		milaTor.Widget.UITween.ShowTween("Help",true);
	}
	public void OnBack()
	{
		ChangeScene.StartChange("Garage");
	}
}
