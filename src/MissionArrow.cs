/*
 * Keeps an arrow at target's position, turned in the horizontal plane toward lookTarget. It hides
 * the arrow by zero scale when lookTarget is missing, closer than minDitance, farther than
 * maxDitance, or when show is off. It also tilts the arrow by an offset that depends on the angle
 * between target's heading and the arrow.
 */
using DentedPixel.LTExamples;
using UnityEngine;

public class MissionArrow : MonoBehaviour
{
    public Transform target;
    public Transform lookTarget;
    public Vector3 angleOffset; // 指定偏移量
    public Material arrowMat;
    private Vector3 point; // 目标当前朝向向量在XZ平面上的投影
    private Vector3 arrowForward; // 箭头向量在XZ平面上的投影

    public float value1 = 15;
    public float value2 = 20;
    public bool show = true;
    public float maxDitance = 5000;
    public float minDitance =20; 

    void Start()
    {
        
    }

    public void ChangeColor(Color color)
    {
        arrowMat.SetColor("_Color", color);
    }

    void LateUpdate()
    {
        if (lookTarget== null)
        {
            transform.localScale = Vector3.zero;
            return;
        }
        // Keeps only the yaw toward lookTarget, then adds angleOffset on top.
        transform.position = target.position;
        transform.LookAt(lookTarget.transform.position);
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        transform.Rotate(angleOffset);

        // Distance is measured at the arrow's height, so any vertical gap does not count.
        point = lookTarget.transform.position;
        point.y = transform.position.y;

        if (Vector3.Distance(point, transform.position) < minDitance ||
            Vector3.Distance(point, transform.position) > maxDitance)
        {
            transform.localScale = Vector3.zero;
        }
        else
        {
            transform.localScale = Vector3.one;
        }

        if (!show)
        {
            transform.localScale = Vector3.zero;
        }

        point = target.forward;
        point.y = 0;
        point = point.normalized;

        arrowForward = transform.forward;
        arrowForward.y = 0;
        arrowForward = arrowForward.normalized;

        // angle is 0 when the arrow is at right angles to target's forward and ±90 when it points
        // along or against it. For example, pointing straight ahead gives Angle 0, angle -90 and
        // value 1, so with the defaults the x tilt is 15 and the z tilt is 0.
        float angle = Vector3.Angle(point, arrowForward) - 90;

        float value = Mathf.Abs(angle) / 90f;



        // The offset set here is applied by the Rotate call on the next LateUpdate.
        angleOffset.x = value * value1;
        angleOffset.z = (1 - value) * value2;
    }



}
