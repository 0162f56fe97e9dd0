/*
 * A mission node with no work of its own: starting it completes it at once, so the mission flow
 * passes straight through.
 */
using UnityEngine;

public class NoUseNode : MissionNode
{
    public override void MissionInit()
    {
        base.MissionInit();
    }

    public override void MissionStart()
    {
        base.MissionStart();
        MissionComplete();
    }

    public override void MissionComplete()
    {
        base.MissionComplete();
    }

}
