/*
 * Builds the level select screen. Level records are loaded from the data schema, and icons are
 * created through the maker when none are assigned. Each level's reward items are checked against
 * its backup, then every icon is refreshed and any pending level reward starts. unlockAllDatas and
 * levelReward get a reference back to this component before they use the list.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine.UI;
using System;

public class LevelSelect : MonoBehaviour
{
    public LevelSelectRewardTypes levelReward;
    public List<LevelIcon> levels = new List<LevelIcon>();
    public List<GDELevelDataData> levelDatas = new List<GDELevelDataData>();
    public PageSelect pageSelect;
    public UnlockAllItems_Levels unlockAllDatas;
	public LevelListMaker maker;
    public RectTransform mapPanel;

    public Sprite[] wetherSprites;
    public Image wetherImage;
	void Start()
    {
        InitLevels();
		NotificationCenter.DefaultCenter.AddObserver(this, "FreshTaskText");
    }

	[ContextMenu("InitLevels")]
    public void InitLevels()
    {
        // Records are read only when the list is empty, so a list filled in the inspector is kept
        // as is.
        if(levelDatas.Count == 0)
        {
            //根据level数加载关卡
            var keys = GDEDataExtensions.GetKeysList<GDELevelDataData>();
            List<string> alldatalist = new List<string>();
            foreach (var key in keys)
            {
                GDELevelDataData levelData;
                Main.Sington().GetGameDate().TryGetCustom(key,out levelData);
                alldatalist.Add(key);
            }
            levelDatas.Clear();
                for(int i = 0; i < alldatalist.Count; i++)
                {
                    levelDatas.Add(GDEDataExtensions.TryGetCustom<GDELevelDataData>(alldatalist[i]));
                }
        }
        // Unity's object test is false for a component that is unassigned or destroyed.
        if(unlockAllDatas)
        {
            unlockAllDatas.levelSelect = this;
            unlockAllDatas.SetDatas(levelDatas);
        }
        if(levels.Count == 0)
        {
            var objs = maker.MakeList(levelDatas.Count);
            for(int i = 0; i < objs.Count; i++)
            {
                levels.Add(objs[i].GetComponent<LevelIcon>());
            }
        }

        // levelDatas is indexed by icon position, so every icon needs a record. CheckRewardItems
        // runs first so that the icon shows any backup reward.
        for (int i = 0; i < levels.Count; i++)
        {
            var data = levelDatas[i];
            LevelSelectRewardTypes.CheckRewardItems(data);
            levels[i].FreshData(data);
        }
        FreshMapPosition();
        if(levelReward != null)
        {
            levelReward.levelSelect = this;
            levelReward.DetectLevelFinishReward();
        }
    }
    public void OnPlay()
    {
    }

    public void DelayFreshMapPosition()
    {
        // Invoke calls FreshMapPosition by name half a second later.
        Invoke("FreshMapPosition", 0.5f);
    }
    public void FreshMapPosition()
    {
    }
    public void FreshMapPositionOver()
    {
    }
}
