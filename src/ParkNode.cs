/*
 * A parking mission step. While active, it shows a park area; when something first hits the area's
 * center, it takes control away and tweens the car onto endPosition1's position and rotation. Once
 * the area reports success and the tween has finished, the step completes. In mission mode a
 * non-final point first switches to the loader, while the final point first starts the dump truck
 * unload and waits for unLoadOver before switching to the truck.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class ParkNode : MissionNode
{
    public bool isFinalPoint = false; // 是否是终点
    public ParkArea parkArea;
    public float autoStopTime = 1f;
    public GameObject endPosition1;
    private bool hasAuto;
    private bool stopComplete;
    private bool doOnce = true;
    public override void MissionInit()
    {
        parkArea.gameObject.SetActive(false);
        base.MissionInit();
    }
    public override void MissionStart()
    {
        if (!isFinalPoint)
        {
            // A non-final point resets unLoadOver, the flag the final point waits on before it
            // completes.
            CarParkGameRule.single.unLoadOver = false;
        }

        parkArea.gameObject.SetActive(true);
        CarParkGameRule.single.ingameMission.mainTarget.Add(this.transform);
        base.MissionStart();
    }
    public void Update()
    {
        if (isActive)
        {
            // hasAuto makes the auto-stop happen only once per node.
            if (!hasAuto && parkArea.center.hitCount > 0)
            {
                AutoStopCar();
            }

            if (parkArea.succeed && stopComplete) 
            {
                if (ModeInfo.GetSington().IsInMissionMode)
                {
                    if (isFinalPoint)
                    {
                        // This branch runs every frame until unloading ends, so doOnce keeps the
                        // unload start to a single call.
                        if (doOnce)
                        {
                            // Kills the auto-stop tweens by their ids before unloading begins.
                            DOTween.Kill("carmove");
                            DOTween.Kill("carrotation");
                            CarParkGameRule.single.DumpTruckBeginUnloadMission(null);
                            doOnce = false;
                        }
                        if (CarParkGameRule.single.unLoadOver)
                        {
                            CarParkGameRule.single.ChangeToTruck();
                            MissionComplete();
                        }
                    }
                    else
                    {
                        CarParkGameRule.single.ChangeToLoader();
                        MissionComplete();
                    }
                }
                else
                {
                    MissionComplete();
                }
            }
        }
    }
    public void AutoStopCar()
    {
        hasAuto = true;
        GameObject car = CarParkGameRule.single.userCar.gameObject;
        CarParkGameRule.single.userCar.canControl = false;
        // Zeroing velocity and making the body kinematic keeps physics from acting against the
        // tweens; the car keeps its own height.
        car.GetComponent<Rigidbody>().velocity = Vector3.zero;
        car.GetComponent<Rigidbody>().isKinematic = true;
        car.transform.DOMove(new Vector3(endPosition1.transform.position.x,car.transform.position.y,endPosition1.transform.position.z),autoStopTime).SetId("carmove");
        // Only the rotation tween's completion restores physics and control and sets stopComplete,
        // which Update requires before it will complete.
        car.transform.DORotate(endPosition1.transform.eulerAngles, autoStopTime).OnComplete(() => {
            car.GetComponent<Rigidbody>().isKinematic = false;
            CarParkGameRule.single.userCar.canControl = true;
            stopComplete = true;
        }).SetId("carrotation");
    }
    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<bool>(isFinalPoint, "isFinalPoint");
    }
    public void UnLoadOver()
    {
        MissionComplete();
    }
    public override void MissionComplete()
    {
        CarParkGameRule.single.ingameMission.mainTarget.Remove(this.transform);
        parkArea.gameObject.SetActive(false);
        base.MissionComplete();
    }
}
