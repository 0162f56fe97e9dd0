using UnityEngine;
using UnityEngine.UI;
public class ParkInfo : MonoBehaviour {
	public Image bar;
	// Use this for initialization
	void Start () {
		
	}
	public void SetBar(float t)
	{
		// t is expected in 0..1 as a fill fraction.
		bar.fillAmount=t;
	}
}
