/*
 * Keeps an arrow at an offset from a followed transform, turned to face a target on the horizontal
 * plane, and hides it by zero scale when there is no target or the target is within 10 units
 * horizontally.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {

	public Transform target;
	public Transform followtarget;
	public bool isloaderTarget;
	float height = 1.24f;

	public Vector3 offset = Vector3.zero;
	public Vector3 loaderOffset = Vector3.zero;

	void  Awake (){
		// transform.root has no parent, so this puts the arrow at the scene root, detached from
		// the hierarchy it started in.
		transform.parent = transform.root.parent;
	}

	void GetPlayer(){
        followtarget = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	public void  Update (){
		if(target == null )
		{
			transform.localScale = Vector3.zero;//make distable
			return;
		}
		
		transform.LookAt(target);
		// Keeps only the yaw, so the arrow stays level even when the target is above or below it.
		transform.eulerAngles = new Vector3 (0,transform.eulerAngles.y, 0);
		
        if (followtarget != null)
        {
            if (isloaderTarget == true)
            {
                transform.position = followtarget.transform.TransformPoint(loaderOffset);
            }
            else
            {
                transform.position = followtarget.transform.TransformPoint(offset);
            }
        }
        Vector3 lowVec = transform.position;
        Vector3 tarVec = target.position;
        // With y zeroed, height difference never counts toward the 10-unit hide distance.
        lowVec.y = 0;
        tarVec.y = 0;

        if (Vector3.Distance(lowVec, tarVec) < 10)
        {
            transform.localScale = Vector3.zero;
        }
        else
        {
            transform.localScale = Vector3.one;
        }
    }
}
