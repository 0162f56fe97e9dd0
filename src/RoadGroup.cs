/*
 * A scene's road pieces, plus its start and end piece.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoadGroup : MonoBehaviour
{
	public List<GameObject> roads;

	public GameObject startRoad;

	public GameObject endRoad;
}
