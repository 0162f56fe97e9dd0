using UnityEngine;

/// <summary>
/// A loader joint turned about axis between minAngle (0 %) and maxAngle (100 %).
/// </summary>
public class RotationItem : MonoBehaviour
{
    public Vector3 axis = new Vector3(1f, 0f, 0f);
    public float minAngle;
    public float maxAngle = 90f;

    public void SetPercentValue(int percent)
    {
        transform.localEulerAngles = axis * Mathf.Lerp(minAngle, maxAngle, percent / 100f);
    }

    /// <summary>
    /// Reads the joint's pose back as a percentage of its range.
    /// </summary>
    public float GetCurrentValuePercent()
    {
        Vector3 euler = transform.localEulerAngles;
        float angle = euler.x * axis.x + euler.y * axis.y + euler.z * axis.z;
        if (angle > 180f)
            angle -= 360f;
        return Mathf.Clamp((angle - minAngle) / (maxAngle - minAngle) * 100f, 0f, 100f);
    }
}
