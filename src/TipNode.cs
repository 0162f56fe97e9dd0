/*
 * Shows its tip delayTime seconds after the node starts and sets TimeManager.scale to 0. After one
 * unscaled second, a mouse click finishes the node: it hides the tip, puts it back under this node
 * and restores the scale to 1.
 */
using DG.Tweening;
using UnityEngine;

public class TipNode : MissionNode 
{
    public bool readOver = false;
    public GameObject tip;
    public float delayTime = 1f;

     public override void MissionInit()
    {
        base.MissionInit();
        tip.SetActive(false);
    }

    public void Start()
    {
        
    }

    public override void MissionStart()
    {
        base.MissionStart();
        isActive = true;
        // Renames the object so the running node can be spotted in the hierarchy.
        this.name = nodeName + "--Running...";
        Invoke("ShowTip", delayTime);
    }

    void ShowTip()
    {
        Debug.Log("ShowTip");
        // While shown, the tip sits under the parent of this hierarchy's root.
        tip.transform.parent = this.transform.root.parent;
        tip.SetActive(true);
        TimeManager.scale = 0;
        DOVirtual.DelayedCall(1f, ReadOver, true);
    }    

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<float>(delayTime, "delayTime");
    }

    void ReadOver()
    {
        readOver = true;
    }

    void Update()
    {
        if (readOver && Input.GetMouseButtonDown(0))
        {
            MissionComplete();
            // Clearing readOver makes later clicks do nothing.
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
