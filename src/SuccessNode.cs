/*
 * A mission node that posts a MissionComplete notification as soon as it starts; the CompleteLevel
 * context menu entry posts the same notification by hand.
 */
using UnityEngine;

public class SuccessNode : MissionNode
{
    public override void MissionInit()
    {
        base.MissionInit();
    }

    public override void MissionStart()
    {
        base.MissionStart();
        NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
    }

    [ContextMenu("CompleteLevel")]
    public void ComPleteMission()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, "MissionComplete");
    }

    public override void MissionComplete()
    {
        base.MissionComplete();
    }

}
