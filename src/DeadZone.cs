/*
 * Draws a coloured box gizmo at the object's position and scale, and reports the car as dead when
 * an object named ParkCube either enters or leaves its trigger.
 */
using UnityEngine;

public class DeadZone : MonoBehaviour 
{
    public Color color;

    void OnDrawGizmos()
    {
        Gizmos.color = color;
        Gizmos.DrawCube(transform.position, transform.localScale);
    }


    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "ParkCube")
            CarParkGameRule.single.CarDead();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "ParkCube")
            CarParkGameRule.single.CarDead();
    }
}
