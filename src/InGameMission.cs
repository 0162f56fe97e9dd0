using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// Holds the level's guidance targets and its mission counters.
/// </summary>
public class InGameMission : MonoBehaviour
{
    public List<Transform> mainTarget = new List<Transform>();
    public List<Transform> otherTarget = new List<Transform>();
    public int allMissionNumber;
    public int nowmMissionNumber;

    /// <summary>
    /// The main (or, with lookOther, the other) target nearest to from; null when there is none.
    /// </summary>
    public Transform GetNearestTarget(Transform from, bool lookOther)
    {
        Transform nearest = null;
        float nearestDistance = float.MaxValue;
        foreach (Transform target in lookOther ? otherTarget : mainTarget)
        {
            float distance = Vector3.Distance(from.position, target.position);
            if (distance < nearestDistance)
            {
                nearestDistance = distance;
                nearest = target;
            }
        }
        return nearest;
    }

    public void InitData(GDELevelDataData levelData)
    {
        mainTarget.Clear();
        allMissionNumber = 0;
        nowmMissionNumber = 0;
    }
}
