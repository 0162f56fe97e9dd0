using UnityEngine;
using DG.Tweening;

public class Pai : MonoBehaviour {
	static bool show=true;//是否显示巡逻点
	public Material mat;
	// Use this for initialization
	void Start () {
		mat=GetComponent<Renderer>().material;
		// Yoyo with -1 loops pulses forever between the material's colour and half-brightness
		// white over 0.8 s each way.
		mat.DOColor(Color.white*0.5f,0.8f).SetLoops(-1,LoopType.Yoyo).SetEase(Ease.InOutSine);//pai变黑
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnDrawGizmos(){
		// Editor gizmo only; the static flag shows or hides it for every instance at once.
		if(show){
			Gizmos.color=Color.red;
			Gizmos.DrawSphere(transform.position,5);//画出巡逻点
		}
	}
}
