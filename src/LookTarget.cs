/*
 * Each frame, places this object at an offset from positionTarget and turns it toward target plus
 * an extra rotation, optionally stretching it along z to span the distance; it also runs in the
 * editor unless executeInEditMode is cleared.
 */
using UnityEngine;
[ExecuteInEditMode]

public class LookTarget : MonoBehaviour {
	public Transform target;
	public Transform positionTarget;
	public Vector3 positionOffset;
	public Vector3 rotateOffeset;
	public bool scaleZ;
	public float unitLength = 1;
	public bool executeInEditMode = true;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(executeInEditMode || Application.isPlaying)
		{
			transform.position = positionTarget.TransformPoint(positionOffset);
			transform.LookAt(target);
			transform.Rotate(rotateOffeset);
			if(scaleZ)
			{
				// The z scale is the distance between the targets in unitLength units, e.g. 5
				// units apart with unitLength 2 gives 2.5.
				transform.localScale = new Vector3(1,1,Vector3.Distance(target.position,positionTarget.position) / unitLength );
			}
		}
	}
}
