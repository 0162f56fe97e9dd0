/*
 * Shows one level's record as a button: its number, lock state, stars and reward slots. FreshData
 * stores the record and redraws everything. OnClick on an unlocked icon records the level as the
 * user's current one and loads the "ingame" scene. GetRewardList is static and swaps each sold-out
 * reward item for the level's backup reward.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using System;
using System.Collections.Generic;

public class LevelIcon : MonoBehaviour
{
	public Text levelText;
	public Image lockimage;
	public Image[] stars;
	public Image star;
	public Sprite lightStar;
	public Sprite darkStar;


	public int level;
	public int starCount;
	public bool islock;

	public GameObject levelRewardRoot;
	public LevelRewardInfo[] levelReward;
	public GameObject itemLayoutRoot;
	public GameObject rewardAvaliableFlag;

	[SerializeField]
	public GDELevelDataData data;
	public List<ItemsLayout> itemLayout = new List<ItemsLayout>();
    public void FreshData(GDELevelDataData levelData)
    {
        data = levelData;
        FreshLevelState();
    }

    [ContextMenu("FreshLevelState")]
    private void FreshLevelState()
    {
        name = data.Key;
        itemLayoutRoot.ToggleOjectActive(data.levelRewardItems.Count > 0);
        // The reward-ready marker shows only for a completed level that still has rewards and has
        // not been rewarded yet.
        rewardAvaliableFlag.ToggleOjectActive(data.isCompleted && !data.hadRewarded && data.levelRewardItems.Count > 0);

        if (data.levelRewardItems.Count > 0)
        {
            ItemsLayout.SetItemLayout(itemLayout, data.levelRewardItems);
        }
        // The level number is the key with its first five characters removed, so "level12" gives
        // 12. A key without a number in that position makes int.Parse throw.
        level = int.Parse(data.Key.Remove(0, 5));
        starCount = data.nowStars;
        if (!data.isunlcok)
		{
			SetLock();
		}else
		{
			SetUnLock();
		}
        SetRewardState();
    }
	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
    }
	public void SetLock () {
		islock=true;
		lockimage.gameObject.SetActive(true);
		// The star group is hidden by scaling it to zero rather than deactivating it; SetUnLock
		// restores scale one.
		star.transform.localScale=Vector3.zero;
		levelText.text=""+level;
	}
	public void SetUnLock () {
		islock=false;
		lockimage.enabled=false;
		lockimage.gameObject.SetActive(false);
		star.transform.localScale=Vector3.one;
		levelText.enabled=true;
		levelText.text=""+level;
        for (int i = 0; i < stars.Length; i++)
        {
            if(i < starCount)
            {
                // If a dark sprite is assigned, stars swap between the lit and dark sprites; if
                // not, unearned stars are hidden instead. With starCount 2 and three stars, the
                // first two are lit and the third is dark or hidden.
                if(darkStar != null)
                {
                    stars[i].sprite = lightStar;
                }else
                {
                    stars[i].gameObject.SetActive(true);
                }
            }else
            {
                if (darkStar != null)
                {
                    stars[i].sprite = darkStar;
                }
                else
                {
                    stars[i].gameObject.SetActive(false);
                }
            }
            
        }
	}
	public void OnClick()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySound("Menu_Click01");
        // Locked icons only play the click sound.
        if (!islock)
		{
			Main.Sington().GetUserData().nowlevel=level;
			//转跳到关卡场景
			Loading.LoadScene("ingame","Loading");
		}
	}


	public void SetRewardState()
	{
        if(data.levelRewardItems.Count == 0)
        {
            levelRewardRoot.SetActive(false);
            return;
        }
		for(int i = 0; i < levelReward.Length; i++)
		{
            levelReward[i].rewardRoot.SetActive(false);
		}

        var rewardDatas = GetRewardList(data);

        // Each reward fills the slot with the same index, so levelReward needs at least as many
        // entries as the level has rewards.
        for (int i = 0; i < rewardDatas.Count; i++)
        {
            levelReward[i].rewardRoot.SetActive(true);
            levelReward[i].SetValue(rewardDatas[i].firstPurchaseIcon,rewardDatas[i].info,data.hadRewarded);
        }
    }

    public static List<GDEUnLockItemData> GetRewardList(GDELevelDataData data)
    {
        var itemList = new List<GDEUnLockItemData>();
        for (int i = 0; i < data.levelRewardItems.Count; i++)
        {
            var itemInQuere = data.levelRewardItems[i];
            if (itemInQuere.goodCount == 0)
            {
                // A new list is built and the level's own list is left unchanged. Every sold-out
                // item is replaced by the same backup, so two sold-out items yield the backup
                // twice.
                itemInQuere = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(data.backupRewardItemKey);
            }
            itemList .Add(itemInQuere);
        }
        return itemList;
    }
}
[Serializable]
public class LevelRewardInfo
{
    public GameObject rewardRoot;
    public Image rewardImg;
    public Text rewardText;
    public Color hasGotColor = Color.gray;

    public void SetValue(string spritePath, string textInfo, bool hasGot)
    {
        rewardImg.sprite = Resources.Load<Sprite>(spritePath);
        // Claimed rewards tint both the icon and the text with hasGotColor, which is gray by
        // default.
        if (hasGot)
        {
            rewardImg.color = hasGotColor;
            rewardText.color = hasGotColor;
        }
        else
        {
            rewardImg.color = Color.white;
            rewardText.color = Color.white;
        }
        rewardText.text = "" + textInfo;
    }
}
