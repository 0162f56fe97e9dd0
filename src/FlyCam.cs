/*
 * Flies this object through the shared WaypointCam waypoints in a loop. Each frame it turns toward
 * the current waypoint, moves forward, and advances to the next one once close enough.
 */
using UnityEngine;

public class FlyCam : MonoBehaviour
{
    int currentWaypoint;

    public float rotateSpeed = 1;
    public float moveSpeed = 10;
    public float magnitudeMax = 10;

    // Update is called once per frame
    void Update()
    {
        if (WaypointCam.waypoints.Length > 0)
        {
            // Distance is measured in this object's local space before this frame's move. An empty
            // waypoint array leaves the camera still.
            var relativePos = transform.InverseTransformPoint(new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z));

            var point = new Vector3(WaypointCam.waypoints[currentWaypoint].position.x, WaypointCam.waypoints[currentWaypoint].position.y, WaypointCam.waypoints[currentWaypoint].position.z);

            var rot = Quaternion.LookRotation(point - transform.position); 

            // Slerp with deltaTime * rotateSpeed eases the turn instead of snapping, so the flight
            // path curves toward each point.
            transform.rotation = Quaternion.Slerp(transform.rotation, rot, Time.deltaTime * rotateSpeed);


            var fwd = transform.TransformDirection(Vector3.forward);

            transform.position += fwd * moveSpeed * Time.deltaTime;

            if (relativePos.magnitude < magnitudeMax)
            {
                currentWaypoint++;
                // Wraps back to the first waypoint: with 3 waypoints, leaving index 2 gives 3,
                // which resets to 0.
                if (currentWaypoint >= WaypointCam.waypoints.Length)
                {
                    currentWaypoint = 0;
                }
            }
        }
    }
}
