/*
 * Swings a transform back and forth about one axis. Update advances a target angle at
 * autoRotationSpeed, ClampAngle reverses direction at the limits, and the displayed angle eases
 * toward the target. A ResetCamera notification restores the starting angle, and
 * ToggleCameraControl resumes from the current pose.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour {

    public VectorAxis.Axis axis = VectorAxis.Axis.Y;
    public float speed = 0.5f;

    Vector3 nowAngle;

    Vector3 oldAngle;
    
    public Vector3 angle = Vector3.zero;

    public Vector2 limit = new Vector2(0, 360);
    float scale;

    public float autoRotationSpeed = 3;

    public bool resetRotationWithoutTween = true;
    
	// Use this for initialization
	void Start () {
        oldAngle = angle;
        nowAngle = angle;
        
        NotificationCenter.DefaultCenter.AddObserver(this, "ResetCamera");
	}
    void ResetCamera(NotificationCenter.Notification note)
    {
        // Drops whole turns from the shown angle, e.g. 725 becomes 5, so easing back to the start
        // does not unwind extra revolutions.
        nowAngle.y -= ((int)(nowAngle.y / 360f)) * 360;
        angle = oldAngle;

        if (resetRotationWithoutTween)
        {
            nowAngle = angle;
            
        }
    }
	// Update is called once per frame
	void Update () {
        
        VectorAxis.AdjustValue(ref angle, axis, (autoRotationSpeed) * Time.deltaTime);

        ClampAngle();

        nowAngle = Vector3.Lerp(nowAngle, angle ,5 * Time.deltaTime);

        transform.localEulerAngles = nowAngle;


    }

    void ClampAngle()
    {
            var workAxis = VectorAxis.GetValue(angle,axis);
            // A span of 360 or more counts as a full circle, so neither clamping nor bouncing
            // happens.
            if (limit.y - limit.x < 360)
            {
                if(autoRotationSpeed < 0 && workAxis < limit.x || autoRotationSpeed >0 && workAxis > limit.y)
                {
                    autoRotationSpeed *= -1;
                }

                workAxis = Mathf.Clamp(workAxis, limit.x, limit.y);
                VectorAxis.SetValue(ref angle, axis, workAxis);
            }
    }

    public void ToggleCameraControl(bool flag)
    {
        if(flag)
        {

            angle = transform.localEulerAngles;
            
            ClampAngle();

            nowAngle = angle;
            

        }

        this.enabled = flag;
    }
}
