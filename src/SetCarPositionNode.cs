/*
 * Places the user car, or the loader when isLoader is set, at this node's position and rotation
 * 0.1 s after the node starts, then completes. Each node initialises itself in Start, and a node
 * that runs Start while hasStart is false also starts itself.
 */
using UnityEngine;

public class SetCarPositionNode : MissionNode
{
    public GameObject view;
    public bool isLoader;

    void Start()
    {
        MissionInit();
        // Setting hasStart means later nodes' Start calls only initialise them.
        if (CarParkGameRule.single.hasStart == false)
        {
            CarParkGameRule.single.hasStart = true;
            MissionStart();
        }
    }

    public override void MissionInit()
    {
        view.SetActive(false);
        base.MissionInit();
    }

    public override void MissionStart()
    {
        base.MissionStart();
        // Invoke counts scaled time, so the move happens 0.1 s of game time after the start.
        Invoke("SetCarPosition", 0.1f);
    }

    public override void GetExData()
    {
        base.GetExData();
        RegisterValue<bool>(isLoader, "isLoader");
    }

    void SetCarPosition()
    {
        if (isLoader == false)
        {
            Transform car = CarParkGameRule.single.userCar.transform;
            car.position = this.transform.position;
            car.eulerAngles = this.transform.eulerAngles;
            MissionComplete();
        }
        else
        {
            Transform loader = CarParkGameRule.single.userLoader.transform;
            // The loader's body is made kinematic for the teleport, and its earlier setting is
            // restored afterwards.
            bool wasKinematic = loader.GetComponent<Rigidbody>().isKinematic;
            loader.GetComponent<Rigidbody>().isKinematic = true;
            loader.position = this.transform.position;
            loader.eulerAngles = this.transform.eulerAngles;
            loader.GetComponent<Rigidbody>().isKinematic = wasKinematic;
            MissionComplete();
        }
    }

    public override void MissionComplete()
    {
        base.MissionComplete();
    }
}
