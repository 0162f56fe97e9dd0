/*
 * Runs the scene selection screen: it builds a SceneButton and a SceneButtonShow tile per scene
 * record, keeps the page on the selected scene, and offers paid unlocks of all maps or all levels.
 * Purchases take two steps: an unlock method stores the work in buyAction and starts billing, and
 * BuySucceeded runs it later. After the tiles are built, completed levels with unclaimed rewards
 * are shown one reward at a time until none are left.
 */
using DarkTonic.MasterAudio;
using milaTor.Widget;
using GameDataEditor;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SceneSelect : SDKComponent
{
	public LevelListMaker sceneCreator;
	public PageSelect page;
	public Text info;
	public List<GameObject> list = new List<GameObject>();
	public List<SceneButton> sceneItems = new List<SceneButton>();
	public SceneButton nowScene;
	public GameObject sceneShowPrefab;
	public GameObject allMapsButton;
	public GameObject allLevelsButton;
	public string allMapsKey;
	public string allLevelsKey;
	public Vector2 addVector2;
	public Text selectText;
	public LotteryItemClaimDialog rewardClaimDialog;
	public UnityAction buyAction;
	private LevelIcon rewardLevelIcon;

	private void Start()
	{
		InitItems();
		NotificationCenter.DefaultCenter.AddObserver(this, "FreashSceneChoose");
		NotificationCenter.DefaultCenter.AddObserver(this, "CheckAllMaps");
		FreashSceneChoose();
		CheckAllMaps();
		CheckAllLevels();
		// Career mode titles the screen Map select; other modes title it Level select.
		selectText.text = ((!ModeInfo.GetSington().IsInCareerMode) ? "Level Select" : "Map select");
	}

	public void InitItems()
	{
		List<string> keysList = GDEDataExtensions.GetKeysList<GDESceneDataData>();
		// Buttons are made only once, but each call adds new show tiles, each placed j*addVector2
		// from the template.
		if (sceneItems.Count == 0)
		{
			List<GameObject> buttonObjects = sceneCreator.MakeList(keysList.Count);
			this.list.AddRange(buttonObjects);
			for (int i = 0; i < buttonObjects.Count; i++)
			{
				sceneItems.Add(buttonObjects[i].GetComponent<SceneButton>());
			}
		}
		for (int j = 0; j < sceneItems.Count; j++)
		{
			SceneButton sceneButton = sceneItems[j];
			GameObject showTile = Object.Instantiate(sceneShowPrefab);
			showTile.transform.SetParent(sceneShowPrefab.transform.parent);
			showTile.transform.localScale = Vector3.one;
			showTile.transform.GetComponent<RectTransform>().anchoredPosition = sceneShowPrefab.GetComponent<RectTransform>().anchoredPosition + j * addVector2;
			sceneButton.scenShow = showTile.GetComponent<SceneButtonShow>();
			// Two tiles per page: indexes 0 and 1 give page 0, and index 5 gives page 2.
			sceneButton.scenShow.indexPage = j / 2;
			sceneButton.scenShow.sceneButton = sceneButton;
			// The j-th button takes the j-th scene key, so the key list must have at least as many
			// entries as sceneItems.
			sceneButton.LoadData(keysList[j]);
		}
		sceneShowPrefab.gameObject.SetActive(false);
		// Lets each button highlight or reset against the current nowScene.
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChooseButton");
		GetLevelReward();
	}

	private void FreashSceneChoose()
	{
		for (int i = 0; i < sceneItems.Count; i++)
		{
			// If no button matches nowScene, page and nowScene keep their earlier values.
			if (sceneItems[i].data != null && Main.Sington().GetUserData().nowScene == sceneItems[i].data.Key)
			{
				page.nowPage = sceneItems[i].scenShow.indexPage;
				nowScene = sceneItems[i];
			}
		}
	}

	public void OnBack()
	{
		ChangeScene.StartChange("Cover", 2f);
	}

	public void OnNext()
	{
		FreashSceneChoose();
		if (nowScene.data.isunlcok)
		{
			Main.Sington().GetUserData().nowScene = nowScene.data.Key;
		}
		else
		{
			// A locked scene is not entered; OnClick selects it and plays its shake.
			nowScene.OnClick();
			return;
		}
		Loading.LoadScene("Garage", "Loading");
	}

	public void CheckAllMaps()
	{
		bool allUnlocked = true;
		for (int i = 0; i < sceneItems.Count; i++)
		{
			if (!sceneItems[i].data.isunlcok)
			{
				allUnlocked = false;
				break;
			}
		}
		// Shown only while at least one scene is locked; with no buttons it is hidden.
		allMapsButton.SetActive(!allUnlocked);
	}

	public void CheckAllLevels()
	{
		bool allUnlocked = true;
		List<GDELevelDataData> dataList = GDEDataExtensions.GetDataList<GDELevelDataData>();
		for (int i = 0; i < dataList.Count; i++)
		{
			if (!dataList[i].isunlcok)
			{
				allUnlocked = false;
				break;
			}
		}
		// Also requires mission mode.
		allLevelsButton.SetActive(!allUnlocked && ModeInfo.GetSington().IsInMissionMode);
	}

	public void UnlockAllMapsClicked()
	{
		buyAction = null;
		// Runs only from BuySucceeded, after billing reports success.
		buyAction = delegate
		{
			for (int k = 0; k < sceneItems.Count; k++)
			{
				sceneItems[k].data.isunlcok = true;
				sceneItems[k].LoadData(sceneItems[k].data.Key, true);
			}
			wSingleton<WidgetManager>.Instance.Push(WidgetName.UnlockAniamtion, true, true);
			CheckAllMaps();
		};
		SDKManager.Instance().BillItem(this, allMapsKey);
		AnalyticsEvent.LogUnlockItemClickEvent("Unlock all maps", "ByDollar");
	}

	public void UnlockAllLevel()
	{
		buyAction = null;
		buyAction = delegate
		{
			for (int l = 0; l < sceneItems.Count; l++)
			{
				sceneItems[l].data.isunlcok = true;
				sceneItems[l].LoadData(sceneItems[l].data.Key, true);
				// Marks every level icon of every scene unlocked, not just the scenes themselves.
				for (int m = 0; m < sceneItems[l].levelList.Count; m++)
				{
					sceneItems[l].levelList[m].data.isunlcok = true;
					sceneItems[l].levelList[m].SetUnLock();
				}
			}
			wSingleton<WidgetManager>.Instance.Push(WidgetName.UnlockAniamtion, true, true);
			CheckAllMaps();
			CheckAllLevels();
		};
		SDKManager.Instance().BillItem(this, allLevelsKey);
		AnalyticsEvent.LogUnlockItemClickEvent("Unlock all levels", "ByDollar");
	}

	/// <summary>
	/// buyAction must have been set by UnlockAllMapsClicked or UnlockAllLevel before this runs.
	/// </summary>
	public override void BuySucceeded()
	{
		buyAction();
		AnalyticsEvent.LogItemSuccessEvent("Unlock all maps or levels", "ByDollar");
	}

	public void GetLevelReward()
	{
		GDELevelDataData levelRewardData = GetLevelRewardData();
		if (levelRewardData != null)
		{
			// Passing itself as the callback chains the rewards: OnReward sets hadRewarded, so
			// each pass finds the next unclaimed level, and the chain ends when GetLevelRewardData
			// returns null.
			OnReward(levelRewardData, GetLevelReward);
		}
	}

	/// <summary>
	/// Returns the first completed, unclaimed level with reward items, in button order. As a side
	/// effect it stores that level's icon in rewardLevelIcon, which OnReward depends on.
	/// </summary>
	public GDELevelDataData GetLevelRewardData()
	{
		for (int i = 0; i < sceneItems.Count; i++)
		{
			for (int j = 0; j < sceneItems[i].levelList.Count; j++)
			{
				if (sceneItems[i].levelList[j].data.isCompleted && !sceneItems[i].levelList[j].data.hadRewarded && sceneItems[i].levelList[j].data.levelRewardItems.Count > 0)
				{
					rewardLevelIcon = sceneItems[i].levelList[j];
					return sceneItems[i].levelList[j].data;
				}
			}
		}
		return null;
	}

	public void OnReward(GDELevelDataData levelData, UnityAction backAction = null)
	{
		List<GDEUnLockItemData> rewardList = LevelIcon.GetRewardList(levelData);
		int rewardListIndex = 0;
		// Each reward shows after the one before it, then backAction runs; an empty list would
		// throw.
		if (rewardListIndex < rewardList.Count - 1)
		{
			levelData.hadRewarded = true;
			rewardLevelIcon.SetRewardState();
			UnityAction showNext = null;
			// With three rewards, item 0 shows with showNext; showNext moves to 1, which still
			// gets showNext, then to 2, which gets backAction.
			showNext = delegate
			{
				rewardListIndex++;
				OnRewardAnimation(rewardList[rewardListIndex], rewardListIndex < rewardList.Count - 1 ? showNext : backAction);
			};
			OnRewardAnimation(rewardList[rewardListIndex], showNext);
		}
		else
		{
			levelData.hadRewarded = true;
			rewardLevelIcon.SetRewardState();
			OnRewardAnimation(rewardList[rewardListIndex], backAction);
		}
	}

	[ContextMenu("play tip")]
	public void PlayAni()
	{
		wSingleton<WidgetManager>.Instance.Push(WidgetName.OutletsTipPanel, true, true);
	}

	public void OnRewardAnimation(GDEUnLockItemData itemData, UnityAction backAction = null)
	{
		Sprite icon = Resources.Load<Sprite>(itemData.firstPurchaseIcon);
		string text = itemData.info;
		// Uses the claim dialog when assigned; otherwise backAction is handed to the
		// OutletsTipPanel widget.
		if (rewardClaimDialog != null)
		{
			rewardClaimDialog.ShowClaimDialog(icon, text, delegate
			{
				if (backAction != null)
				{
					backAction();
				}
			});
		}
		else
		{
			ItemsTipW itemsTipW = (ItemsTipW)wSingleton<WidgetManager>.Instance.Push(WidgetName.OutletsTipPanel, true, true);
			itemsTipW.SetIcons(true, icon);
			itemsTipW.SetText(text);
			itemsTipW.backAction = backAction;
		}
		// Both paths hand out the item.
		FirstPurchaseControl.RewardItem(this, itemData, string.Empty, true);
	}
}
