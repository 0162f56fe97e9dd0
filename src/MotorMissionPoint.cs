/*
 * Draws gizmos through one method that is told whether the object is selected.
 */
using UnityEngine;

public class MotorMissionPoint : MonoBehaviour
{
	void OnDrawGizmos()
	{
		DrawGizmos (false);
	}
	void OnDrawGizmosSelected()
	{
		DrawGizmos(true);
	}
	void DrawGizmos(bool selected)
	{
	}
}
