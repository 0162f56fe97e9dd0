/*
 * Tracks a parking attempt: while the center ParkTriger holds a ParkCube, time accumulates and a
 * ParkInfo bar loaded from Resources shows progress. Once time reaches completeTime the area locks
 * into succeed, removes the bar, sends ParkOK with the car, posts ParkCompleteSendMessge and hides
 * the effect child.
 */
using UnityEngine;

public class ParkArea : MonoBehaviour {

	/*
	 *停车区域有使用
	 */
	public ParkTriger[] Sides;
	public ParkTriger center;
	public float angle;
	public float time = 0;
	public float progress;
	public bool succeed=false;
	public float completeTime = 2.0f;
	float targetSpeed;
	public ParkInfo bar;
	public string ParkCompleteSendMessge = "ParkComplete";
	public bool setActiveFalse;

	//停留一定时间发送完成消息
	public Transform effectTransfrom;
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		if(succeed){
			return;
		}
		if (center.hitCount>0&&!succeed) {
			var velocity=center.target.parent.GetComponent<Rigidbody>().velocity;
			velocity.y=0;
			targetSpeed=velocity.magnitude;
			if(!bar){
				bar=(Instantiate(Resources.Load("ParkInfo")) as GameObject).GetComponent<ParkInfo>();
			}
			time+=Time.deltaTime;
			if(time>=completeTime)
			{
				time=completeTime;
				succeed=true;
				if(bar){
					Destroy(bar.gameObject);
				}
				gameObject.SendMessage("ParkOK",center.target.gameObject,SendMessageOptions.DontRequireReceiver);

				NotificationCenter.DefaultCenter.PostNotification(this,ParkCompleteSendMessge);
				TogleEffect(false);
				if(setActiveFalse){
					gameObject.SetActive(false);	
				}
			}
			bar.SetBar(progress);
			// With completeTime 2 and time 0.5, progress is 0.25; SetBar above receives the value
			// computed on the previous frame.
			progress=time/completeTime;
		}
		else
		{
			// time is not reset here, so an interrupted attempt resumes where it stopped.
			if(bar){
				Destroy(bar.gameObject);
			}
		}
	}
	public void TogleEffect(bool flag){
		if(effectTransfrom==null){
			effectTransfrom=transform.Find("effect");
		}
		if(effectTransfrom!=null){
			effectTransfrom.gameObject.SetActive(flag);
		}
	}
}
