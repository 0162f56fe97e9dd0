using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Follow camera: stays behind and above target as the current named view says, or sits on the
/// target for a first-person view.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public List<SmoothFollowData> cameraDatas = new List<SmoothFollowData>();
    public SmoothFollowData currentCamera;

    /// <summary>
    /// The view of that name, or null when there is none.
    /// </summary>
    public SmoothFollowData ReturnCamera(string cameraName)
    {
        return cameraDatas.Find(data => data.name == cameraName);
    }

    /// <summary>
    /// An unknown name keeps the current view.
    /// </summary>
    public void ChangeCameraByName(string cameraName)
    {
        SmoothFollowData data = ReturnCamera(cameraName);
        if (data != null)
            currentCamera = data;
    }

    void LateUpdate()
    {
        if (target == null || currentCamera == null)
            return;
        if (currentCamera.isFirstPerson)
        {
            transform.position = target.position;
            transform.rotation = target.rotation;
            return;
        }
        Vector3 wanted = target.position - target.forward * currentCamera.distance + Vector3.up * currentCamera.height;
        transform.position = Vector3.Lerp(transform.position, wanted, Mathf.Clamp(currentCamera.damping * Time.deltaTime, 0f, 1f));
        transform.LookAt(target);
    }
}
