/*
 * Greys itself at start when SDKManager's interstitial flag is off; on release with the flag on,
 * it sets TimeManager.scale to 1 and changes to the Shop scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DarkTonic.MasterAudio;
public class RemoveAdButton : MonoBehaviour,IPointerUpHandler {
	// Use this for initialization
	void Start () {
		if(!SDKManager.Instance().isAdmobInterstitialOpen) {
			GetComponent<Image>().color=new Color(0.5f, 0.5f, 0.5f, 1);
		}
	}
	#pragma warning disable 618,612
	public void OnPointerUp (PointerEventData eventData)
	#pragma warning restore 618,612
	{
		if(SDKManager.Instance().isAdmobInterstitialOpen) {
			TimeManager.scale = 1;
			ChangeScene.StartChange ("Shop",2.0f);
		}
	}
}
