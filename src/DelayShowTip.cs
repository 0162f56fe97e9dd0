/*
 * Shows a tip a set delay after start and sets TimeManager.scale to 0. After one more second,
 * counted in unscaled time, a mouse click hides the tip and sets the scale back to 1.
 */
using UnityEngine;
using DG.Tweening;

public class DelayShowTip : MonoBehaviour 
{
    public bool readOver = false;
    public GameObject tip;
    public float delayTime = 1f;

    public void Start()
    {
        tip.SetActive(false);
        Invoke("ShowTip", delayTime);
    }

    void ShowTip()
    {
        // Moves the tip under the parent of this hierarchy's root while it is shown;
        // MissionComplete puts it back under this object.
        tip.transform.parent = this.transform.root.parent;
        tip.SetActive(true);
        TimeManager.scale = 0;
        // The true argument makes DOTween count this second in unscaled time.
        DOVirtual.DelayedCall(1f, ReadOver, true);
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
            readOver = false;
        }
    }

    public void MissionComplete()
    {
        this.tip.SetActive(false);
        this.tip.transform.parent = this.transform;
        TimeManager.scale = 1;
    }
}
