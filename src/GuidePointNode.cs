/*
 * A mission waypoint. While active, its marker is shown and listed as a main target, and the first
 * ParkCube to enter it completes it, playing a sound and reporting through EatGuide(true).
 */
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;

public class GuidePointNode : MissionNode
{
    public GameObject view;
    public bool isOther;

    void Awake()
    {
        // isOther marks the point red both on the minimap icon and on the marker's material.
        if (isOther)
        {
            view.GetComponent<MiniMapPoint>().uiColor = Color.red;
            view.GetComponent<Renderer>().material.SetColor("_Color",Color.red);
        }
    }

    public override void GetExData()
    {
        base.GetExData();
        // Exposes isOther to the mission data under that key.
        RegisterValue<bool>(isOther, "isOther");
    }

    public override void MissionInit()
    {
        base.MissionInit();
        view.SetActive(false);
    }

    public override void MissionStart()
    {
        base.MissionStart();
        view.SetActive(true);
        CarParkGameRule.single.ingameMission.mainTarget.Add(this.transform);
    }

    public override void MissionComplete()
    {
        // Hides the marker and takes it off the main target list before the base completion runs.
        view.SetActive(false);
        CarParkGameRule.single.ingameMission.mainTarget.Remove(this.transform);
        base.MissionComplete();
    }

    void OnTriggerEnter(Collider other)
    {
        if (isActive && other.gameObject.name == "ParkCube")
        {
            MasterAudio.PlaySound("EatEffect");
            CarParkGameRule.single.EatGuide(true);
            MissionComplete();
            CarParkGameRule.single.ingameMission.mainTarget.Remove(this.transform);
        }
    }
}
