/*
 * Hands out level rewards one item at a time. StartRewardLevel marks a level as rewarded.
 * NextMission then removes its first reward item, stores the shorter list and shows the item
 * through OnReward, passing itself as the callback. When the list is empty, NextMission redraws
 * the icon and calls finishAction, which is DetectLevelFinishReward. Completed levels are
 * therefore rewarded in turn, and each only once because hadRewarded is set first.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;
using System;

public class LevelSelectRewardTypes : AnalyticsEvent
{
    public LotteryItemClaimDialog claimDialog;
    public LevelSelect levelSelect;
    public List<RewardAnimType> rewardTypes = new List<RewardAnimType>();

    public Action finishAction;

    public LevelIcon nowRewardLevel;

    // Use this for initialization
    void Start()
    {
        RewardAnimType.Init(rewardTypes);
    }
    public void StartRewardLevel(LevelIcon level)
    {
        nowRewardLevel = level;
        nowRewardLevel.data.hadRewarded = true;
        finishAction = DetectLevelFinishReward;
        NextMission();
    }
    public void NextMission()
    {
        if (nowRewardLevel.data.levelRewardItems.Count > 0)
        {
            var currentRewardItem = nowRewardLevel.data.levelRewardItems[0];
            // The item leaves the stored list before its dialog appears.
            nowRewardLevel.data.levelRewardItems.RemoveAt(0);
            nowRewardLevel.data.Set_levelRewardItems();
            OnReward(currentRewardItem, NextMission);
        }else
        {
            nowRewardLevel.FreshData(nowRewardLevel.data);
            nowRewardLevel = null;
            if (finishAction != null)
            {
                finishAction();
            }
        }
    }
    public void DetectLevelFinishReward()
    {
        for (int i = 0; i < levelSelect.levels.Count; i++)
        {
            var level = levelSelect.levels[i];
            if (!level.data.hadRewarded && level.data.levelRewardItems.Count > 0 && level.data.isCompleted)
            {
                StartRewardLevel(level);
                break;
            }
        }
    }


    public static void CheckRewardItems(GDELevelDataData level)
    {//有备用奖励的物品,检测是否无限 否则使用备用物品
        // Any item with a count of zero makes the set unavailable. The list is then replaced by
        // the backup item alone, and the backup key is cleared so the swap happens only once. With
        // items a and b, b sold out and backup x, the list becomes [x]. Without a backup key, the
        // list stays as it is.
        bool available = true;
        for (int i = 0; i < level.levelRewardItems.Count; i++)
        {
            if (!Main.CheckUnlockItemsAvailable(level.levelRewardItems[i]))
            {
                available = false;
            }
        }
        if (!available)
        {
            
            if (!string.IsNullOrEmpty(level.backupRewardItemKey))
            {

                level.levelRewardItems.Clear();
                level.levelRewardItems.Add(GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(level.backupRewardItemKey));
                level.backupRewardItemKey = string.Empty;
                level.Set_levelRewardItems();
            }
        }
    }


    public void OnReward(GDEUnLockItemData item, Action callback)
    {

        Debug.Log(GetType().Name + " On Reward :" + item.Key);
        var iconSprite = UnlockTypePanel.GetIcon(item.firstPurchaseIcon);
        var rewardText = item.info;

        // Cash and gold packs go through the claim dialog and then a fly-to-counter animation.
        // Only after that do they add item.coin to the matching currency and continue. Other items
        // only show the dialog.
        if (item.itemType.Key == GDEItemTypeDataKeys.CashPack.ToString() || item.itemType.Key == GDEItemTypeDataKeys.GoldPack.ToString())
        {
            var isGoldMoney = item.itemType.Key == GDEItemTypeDataKeys.GoldPack.ToString();
            var positionType = isGoldMoney ? FinalPosition.PositionType.GoldMoneyNum : FinalPosition.PositionType.CashNum;
            LotteryItemClaimDialog.ShowClaimDialog(claimDialog, iconSprite, rewardText, delegate
            {
                RewardAnimType.PlayRewardAnim(rewardTypes, positionType, iconSprite, rewardText, delegate
                {
                    Main.EarnMoney(item.coin, true, isGoldMoney);
                    callback();
                });
            });
        }else
        {
            LotteryItemClaimDialog.ShowClaimDialog(claimDialog, iconSprite, rewardText, delegate
            {
                callback();
            });
        }
    }
}
