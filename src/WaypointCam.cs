/*
 * Collects this object's child transforms into the static waypoints array that FlyCam follows. It
 * does this at runtime in Awake and in the editor whenever gizmos are drawn.
 */
using UnityEngine;

public class WaypointCam : MonoBehaviour
{

    public static Transform[] waypoints;
    public Color WaypointsColor = new Color(1,0,0,1);
    public bool draw = true;

    // Use this for initialization
    void Awake ()
    {
        // GetComponentsInChildren includes this object's own transform, so that transform is
        // waypoint 0.
        waypoints = gameObject.GetComponentsInChildren<Transform>();
    }
    void OnDrawGizmos()
    {
        if (draw == true)
        {
            waypoints = gameObject.GetComponentsInChildren<Transform>();

            foreach (Transform pos in waypoints)
            {
                Gizmos.color = WaypointsColor;
                Gizmos.DrawSphere(pos.position, 1);
                Gizmos.color = WaypointsColor;
                Gizmos.DrawWireSphere(pos.position, 6);
            }
        }
    }
}
