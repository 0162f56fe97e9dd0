/*
 * A loader mission step. On start it shows the clear area, finds the loader's shovel area and the
 * truck's dump area, and switches the UI to crank controls. When the clear mission reports done,
 * it counts the sub-mission and retargets the player to the truck. On every active frame UnLoad
 * tracks whether a full shovel is over the dump area, toggles the slider control on a change, and
 * moves material into the truck's pit; when the shovel's pit value reaches 0, the node completes.
 */
using System.Collections.Generic;
using UnityEngine;

public class SandMissionNode : MissionNode
{
    public bool isLoader;
    public ClearMission clearMission;
    public LoaderArea loaderShovelArea;
    public DumpTruckArea userDumpArea;
    public bool doStartOnce = true;
    
    public override void MissionInit()
    {
        clearMission.gameObject.SetActive(false);
        // Each sand node adds one to the mission total when it is initialised.
        CarParkGameRule.single.ingameMission.allMissionNumber++;
        base.MissionInit();
    }

    public override void MissionStart()
    {
        // doStartOnce stops a repeated start from re-adding the clear target or fetching the areas
        // again.
        if (doStartOnce)
        {
            clearMission.gameObject.SetActive(true);
            loaderShovelArea = CarParkGameRule.single.userLoader.GetComponentInChildren<LoaderArea>();
            userDumpArea = CarParkGameRule.single.userCar.GetComponentInChildren<DumpTruckArea>();
            CarParkGameRule.single.ingameMission.mainTarget.Add(clearMission.transform);
            base.MissionStart();
            doStartOnce = false;

            CarParkGameRule.single.uiCtrl.ChangeToCrank();
            CarParkGameRule.single.uiCtrl.ToggleCrankUp(false);
        }
    }

    public bool doOnce = true;
    public bool chnageFlag1 = true;
    public bool chnageFlag2 = true;
    
    public void Update()
    {
        if (isActive)
        {   
            // clearOver stays true, so doOnce keeps these actions to a single run.
            if (clearMission.clearOver && doOnce)
            {
                doOnce = false;
                NotificationCenter.DefaultCenter.PostNotification(this, "LoaderClearMissionOver");
                clearMission.gameObject.SetActive(false);
                CarParkGameRule.single.ingameMission.nowmMissionNumber++;
                CarParkGameRule.single.ingameMission.mainTarget.Remove(clearMission.transform);
                CarParkGameRule.single.ingameMission.mainTarget.Add(userDumpArea.transfer);
            }
            UnLoad();
        }
    }

    public void UnLoad()
    {
        if (CarParkGameRule.single.loaderSnowClearer.shovelFull)
        {
            // Once inside, the shovel counts as in until isLoaderShovelAllNoInRange returns true.
            // While outside, it counts as in as soon as isLoaderShovelInRange does, so entering
            // and leaving use different tests.
            if (loaderShovelArea.inDumpArea)
            {
                loaderShovelArea.inDumpArea = !userDumpArea.isLoaderShovelAllNoInRange(loaderShovelArea);
            }
            else
            {
                loaderShovelArea.inDumpArea = userDumpArea.isLoaderShovelInRange(loaderShovelArea);
            }
            
            // The UI toggle and the unload start react only when the state changes, not on every
            // frame.
            if (loaderShovelArea.inDumpArea != CarParkGameRule.single.uiCtrl.currentSliderControlState)
            {
                CarParkGameRule.single.uiCtrl.ToggleLoaderSliderControl(loaderShovelArea.inDumpArea);
                if (loaderShovelArea.inDumpArea)
                {
                    CarParkGameRule.single.LoaderBeginUnloadMission(null);
                    CarParkGameRule.single.ShowLevelTip(1,6,1);
                }
                else
                {
                    // If the shovel leaves the dump area with material still in it, loader control
                    // is given back if it had been taken.
                    if (loaderShovelArea.pitArea.value > 0 && !CarParkGameRule.single.userLoader.canControl)
                    {
                        CarParkGameRule.single.userLoader.canControl = true;
                    }
                }
            }
            if (loaderShovelArea.inDumpArea)
            {
                // On each frame over the dump area, the truck's pit moves by the shovel's current
                // down speed; completion waits for the shovel's pit value to be exactly 0.
                userDumpArea.pitArea.MoveStep(loaderShovelArea.currentDownSpeed);
                if (loaderShovelArea.pitArea.value == 0)
                {
                    MissionComplete();
                }
            }
        }
        else
        {
            // An empty shovel is never treated as being inside the dump area.
            loaderShovelArea.inDumpArea = false;
        }
    }
    public override void GetExData()
    {
        base.GetExData();
    }
    public override void MissionComplete()
    {
        CarParkGameRule.single.uiCtrl.ChangeToHide();
        CarParkGameRule.single.ingameMission.mainTarget.Remove(userDumpArea.transfer);
        CarParkGameRule.single.LoaderUnloadMissionOver(null);
        clearMission.gameObject.SetActive(false);
        base.MissionComplete();
    }
}
