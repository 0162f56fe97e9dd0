/*
 * Handles passengers boarding a parked bus. On start it removes 3 or 4 random passengers, then
 * ParkOK sends the rest walking the parked object's route, one every 2 seconds. Once none are
 * active, Update destroys the mission's parent and posts BusPeopleGoInOver.
 */
using UnityEngine;
using System.Collections.Generic;

using milaTor.Widget;
public class BusParkMission : MonoBehaviour {

    public List<DancePeople> list;
    public BusRoadInfo info;

    int nowindex;
    bool detect;
	// Use this for initialization
	void Start () {

        // Random.Range with int arguments excludes the upper bound, so this is 3 or 4.
        int destroyCount = Random.Range(3, 5);
        for(int i = 0;i < destroyCount;++i) {
            int index = Random.Range(0, list.Count);
            Destroy(list[index].gameObject);
            list.RemoveAt(index);
        }

    }

    void ParkOK(GameObject parkedObject)
    {
        detect = true;
        info = parkedObject.GetComponent<BusRoadInfo>();
        list[nowindex].WalkToTarget(info.list);
        
        UITween.ShowTween("OpenBusDoor", true);


        Invoke("NextPeople", 2);

        // Scaling to zero hides this object while it stays active, so Update keeps checking the
        // passengers.
        transform.localScale = Vector3.zero;
    }

    void NextPeople()
    {
        nowindex++;
        if(nowindex < list.Count) {
            list[nowindex].WalkToTarget(info.list);
            Invoke("NextPeople", 2);
        }
    }

    void Update()
    {

        if(!detect) {
            return;
        }

        for (int i = 0; i < list.Count;++i )
        {
            if(list[i].gameObject.activeSelf)
            {
                return;
            }
        }

        Destroy(transform.parent.gameObject);
        UITween.HideTween("OpenBusDoor2", true);
		NotificationCenter.DefaultCenter.PostNotification(this, "BusPeopleGoInOver");
    }

}
