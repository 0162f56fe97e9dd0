/*
 * A tip node that schedules its tip only if areaTrigger has a hit on the first Update. Showing the
 * tip sets TimeManager.scale to 0; after one unscaled second, a click completes the node, hides
 * the tip and restores the scale to 1.
 */
using DG.Tweening;
using UnityEngine;

public class TriggerTipNode : MissionNode 
{
    public bool readOver = false;
    public GameObject tip;
    public ParkTriger areaTrigger;
    public float delayTime = 1f;
    public bool DoOnce = true;

     public override void MissionInit()
    {
        base.MissionInit();
        tip.SetActive(false);
    }

    public override void MissionStart()
    {
        base.MissionStart();
        isActive = true;
        this.name = nodeName + "--Running...";
    }

    void ShowTip()
    {
        tip.transform.parent = this.transform.root.parent;
        tip.SetActive(true);
        TimeManager.scale = 0;
        DOVirtual.DelayedCall(1f, ReadOver, true);
    }

    void ReadOver()
    {
        readOver = true;
    }

    void Update()
    {
        // DoOnce limits the trigger check to the first Update; if no hit is counted at that point,
        // ShowTip is never scheduled.
        if (DoOnce)
        {
            DoOnce = false;
            if (areaTrigger.hitCount > 0)
            {
                Invoke("ShowTip", delayTime);
            }
        }
        if (readOver && Input.GetMouseButtonDown(0))
        {
            MissionComplete();
            readOver = false;
        }
    }

    public override void MissionComplete()
    {
        tip.SetActive(false);
        tip.transform.parent = this.transform;
        TimeManager.scale = 1;
        base.MissionComplete();
    }
}
