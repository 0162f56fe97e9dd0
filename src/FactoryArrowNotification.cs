using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Relays notifications to UnityEvents set in the Inspector, e.g. to show or hide tutorial arrows.
/// </summary>
public class FactoryArrowNotification : MonoBehaviour {
    public UnityEvent initEvent = new UnityEvent();
    public UnityEvent loaderBeginClearMissionEvent = new UnityEvent();
    public UnityEvent loaderClearMissionOverEvent = new UnityEvent();
    public UnityEvent loaderUnloadMissionOverEvent= new UnityEvent();
    public UnityEvent dumpTruckBeginUnloadMissionEvent= new UnityEvent();
    public UnityEvent dumpTruckUnloadMissionOverEvent= new UnityEvent();
	// Use this for initialization
	void Start () {
        // Five observers are registered, one per handler below, before initEvent fires once.
        NotificationCenter.DefaultCenter.AddObserver(this, LoaderBeginClearMission);
        NotificationCenter.DefaultCenter.AddObserver(this, LoaderClearMissionOver);
        NotificationCenter.DefaultCenter.AddObserver(this, LoaderUnloadMissionOver);
        NotificationCenter.DefaultCenter.AddObserver(this, DumpTruckBeginUnloadMission);
        NotificationCenter.DefaultCenter.AddObserver(this, DumpTruckUnloadMissionOver);
        TriggerEvent(initEvent);
	}

    void TriggerEvent(UnityEvent targetEvent)
    {
        // Events assigned null from script are skipped.
        if (targetEvent != null)
        {
            targetEvent.Invoke();
        }
    }

	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Each handler ignores the note's contents and only fires its matching event.
    /// </summary>
    public void LoaderBeginClearMission(NotificationCenter.Notification note)
    {
        TriggerEvent(loaderBeginClearMissionEvent);
    }

    public void LoaderClearMissionOver(NotificationCenter.Notification note)
    {
        TriggerEvent(loaderClearMissionOverEvent);
    }
    public void LoaderUnloadMissionOver(NotificationCenter.Notification note)
    {
        TriggerEvent(loaderUnloadMissionOverEvent);
    }

    public void DumpTruckBeginUnloadMission(NotificationCenter.Notification note)
    {
        TriggerEvent(dumpTruckBeginUnloadMissionEvent);
    }

    public void DumpTruckUnloadMissionOver(NotificationCenter.Notification note)
    {
        TriggerEvent(dumpTruckUnloadMissionOverEvent);
    }


}
