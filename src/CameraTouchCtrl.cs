/*
 * Orbits the camera rig from the touch axes TX and TY, with an optional automatic yaw that runs
 * while horizontal touch input is small; the target angle is clamped, then the shown angle eases
 * toward it. Pitch stays within verticalLimit, and yaw bounces between the horizontalAngleLimit
 * ends when that span is under 360. A ResetCamera notification snaps back to the starting angle,
 * and ToggleCameraControl picks up from the current pose.
 */
using UnityEngine;

using CnControls;
using UnityStandardAssets.CrossPlatformInput;

public class CameraTouchCtrl : MonoBehaviour {

    public Transform cameraTransform;

    public float speed = 0.5f;

    Vector3 nowAngle;

    Vector3 oldAngle;
    
    public Vector3 angle = Vector3.zero;

    public Vector2 verticalLimit = new Vector2(5, 80);
    public Vector2 horizontalAngleLimit = new Vector2(0, 360);
    float scale;


    public bool touchRotation = true;
    public float xInput;
    public bool autoRotation = true;
    public float autoRotationSpeed = 3;
    

	// Use this for initialization
	void Start () {
        oldAngle = angle;
        nowAngle = angle;

        NotificationCenter.DefaultCenter.AddObserver(this, "ResetCamera");

        // Scales sensitivity to a 1280-pixel reference width, e.g. 0.5 becomes 1.0 on a 640-wide
        // screen.
        speed = 1280.0f / Screen.width * speed;
	}
	
    void ResetCamera(NotificationCenter.Notification note)
    {
        nowAngle.y -= ((int)(nowAngle.y / 360f)) * 360;
        angle = oldAngle;
        nowAngle = angle;
    }


	// Update is called once per frame
	void Update () {
        
        if(touchRotation) {
            xInput = CnInputManager.GetAxis("TX");
            angle.y += xInput * speed * Time.deltaTime;
            angle.x -= CnInputManager.GetAxis("TY") * speed * Time.deltaTime;
        }
        else {
            xInput = 0;
        }
        

       
        if (Mathf.Abs(xInput) > 0.1f || !autoRotation)
        {
        }
        else {
            angle.y += autoRotationSpeed * Time.deltaTime;
        }

        ClampAngle();

        nowAngle = Vector3.Lerp(nowAngle, angle ,5 * Time.deltaTime);

        transform.localEulerAngles = nowAngle;
	}


    void ClampAngle()
    {

        // The pitch is first moved by whole turns toward whichever limit is nearer. With limits 5
        // and 80, an angle of 350 read back from the transform becomes -10 and clamps to 5,
        // instead of being forced to 80.
        if(Mathf.Abs(GetAngleOffset(angle.x, verticalLimit.x)) < Mathf.Abs(GetAngleOffset(angle.x, verticalLimit.y))) {
            while (angle.x > verticalLimit.y) {
                angle.x -= 360;
            }
        }
        else {
            while (angle.x < verticalLimit.x) {
                angle.x += 360;
            }
        }
        
        angle.x = Mathf.Clamp(angle.x, verticalLimit.x, verticalLimit.y);

        if (horizontalAngleLimit.y - horizontalAngleLimit.x < 360)
        {
            if(autoRotationSpeed < 0 && angle.y < horizontalAngleLimit.x || autoRotationSpeed >0 && angle.y > horizontalAngleLimit.y)
            {
                autoRotationSpeed *= -1;
            }
            angle.y       = Mathf.Clamp(angle.y, horizontalAngleLimit.x, horizontalAngleLimit.y);
        }
    }

    public float GetAngleOffset(float angle1,float angle2) {

        float offset = angle1 - angle2;

        // Gives the shortest angular distance, negated when the folded difference exceeded 180,
        // e.g. 345 gives -15; ClampAngle uses only its magnitude.
        offset = Mathf.Abs(offset - ((int)(offset / 360)) * 360);
        int sign = System.Math.Sign(offset);

        //自身是优角
        if (offset > 180)
        {
            offset = 360 - offset;
            sign *= -1;
        }
        return offset * sign;
    }

    public void ToggleCameraControl(bool _touchRotation,bool _autoRotation)
    {
        bool controlEnabled = _touchRotation || _autoRotation;
        if(controlEnabled) {

            angle = transform.localEulerAngles;
            
            ClampAngle();

            nowAngle = angle;
            // The transform is also set directly, so the clamped pose applies immediately instead
            // of after easing.
            transform.localEulerAngles = angle;
        }

        this.touchRotation = _touchRotation;
        this.autoRotation = _autoRotation;

        this.enabled = controlEnabled;
    }

}
