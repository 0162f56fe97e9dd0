/*
 * Drives one scene tile of the selection screen. LoadData fills the tile from the scene record,
 * and LoadLevelList builds its level icons once. Selection runs through the
 * FreashSceneChooseButton notification, which every tile receives: the tile matching the user's
 * nowScene highlights itself and the others reset. In career mode, a second click on the selected
 * unlocked tile starts level 1. In other modes, the tile swaps its unlock panel for its level
 * list.
 */
using DG.Tweening;
using milaTor.Widget;
using GameDataEditor;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneButton : SDKComponent
{
	public Text sceneName;
	public Image view;
	public Image lockImage;
	public Image outLine;
	public GameObject tapText;
	public Image passImg;
	public UnlockAnimate unlockAni;
	public UnlockTypePanel unlockType;
	public GDESceneDataData data;
	public SceneButtonShow scenShow;
	public LevelIcon copyLevel;
	public GameObject sceneUnlock;
	public List<UITween> tweenList = new List<UITween>();
	public List<LevelIcon> levelList = new List<LevelIcon>();
	private bool hasClicked;
	private string prechooseName = string.Empty;

	private void Awake()
	{
		// Registers for FreashSceneChooseButton, which OnClick posts and SceneSelect posts after
		// building the tiles.
		NotificationCenter.DefaultCenter.AddObserver(this, "FreashSceneChooseButton");
	}

	public void LoadData(string key, bool showTween = false)
	{
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDESceneDataData>(key, out data);
		unlockType.SetUnlockData(data, UnlockSuccess);
		view.sprite = UnlockTypePanel.GetIcon(data);
		sceneName.text = data.sceneShowName;
		scenShow.mapName.text = data.showName;
		passImg.gameObject.SetActive(ModeInfo.GetSington().IsInCareerMode && data.isPass);
		LoadLevelList();
		if (data.isunlcok)
		{
			scenShow.mapName.gameObject.SetActive(true);
			scenShow.unlockImg.gameObject.SetActive(false);
			lockImage.gameObject.SetActive(false);
		}
		else
		{
			scenShow.mapName.gameObject.SetActive(false);
			scenShow.unlockImg.gameObject.SetActive(true);
			lockImage.gameObject.SetActive(true);
		}
	}

	public void LoadLevelList()
	{
		// Icons are built only while the list is empty, so repeated LoadData calls add none. The
		// keys of all level records are scanned, and those whose belongscene equals this scene's
		// key are cloned from copyLevel into the same parent. The template is then hidden.
		if (levelList.Count == 0)
		{
			List<string> keysList = GDEDataExtensions.GetKeysList<GDELevelDataData>();
			List<GDELevelDataData> sceneLevels = new List<GDELevelDataData>();
			GDELevelDataData item = default(GDELevelDataData);
			for (int i = 0; i < keysList.Count; i++)
			{
				item = GDEDataExtensions.TryGetCustom<GDELevelDataData>(keysList[i]);
				if (item.belongscene == data.Key)
				{
					sceneLevels.Add(item);
				}
			}
			for (int j = 0; j < sceneLevels.Count; j++)
			{
				LevelIcon icon = Instantiate(copyLevel.gameObject).GetComponent<LevelIcon>();
				icon.transform.SetParent(copyLevel.transform.parent);
				icon.transform.rotation = Quaternion.identity;
				icon.transform.localScale = Vector3.one;
				levelList.Add(icon);
				icon.FreshData(sceneLevels[j]);
			}
			copyLevel.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Passed to the unlock panel as its success callback; ending with OnClick selects the tile and
	/// sets hasClicked.
	/// </summary>
	public void UnlockSuccess()
	{
		data.isunlcok = true;
		Main.Sington().GetUserData().nowScene = data.Key;
		LoadData(data.Key, true);
		NotificationCenter.DefaultCenter.PostNotification(this, "CheckAllMaps");
		OnClick();
	}

	private void FreashSceneChooseButton()
	{
		if (data == null)
		{
			return;
		}
		tapText.SetActive(data.isunlcok && ModeInfo.GetSington().IsInCareerMode);
		// OnClick posts before it sets hasClicked, so the first click's broadcast finds it false
		// and only a later click on the same tile loads ingame.
		if (Main.Sington().GetUserData().nowScene == data.Key)
		{
			if (ModeInfo.GetSington().nowModeType == ModeTypes.Career)
			{
				if (hasClicked)
				{
					Main.Sington().GetUserData().nowlevel = 1;
					Loading.LoadScene("ingame", "Loading");
				}
			}
			else
			{
				outLine.gameObject.SetActive(true);
				scenShow.ToogleHighelight(true);
				ChangeToLevel();
			}
		}
		else
		{
			hasClicked = false;
			outLine.gameObject.SetActive(false);
			scenShow.ToogleHighelight(false);
			ChangeToLevel(false);
		}
	}

	/// <summary>
	/// Needs at least one entry in tweenList: hiding the outgoing panel waits half of the first
	/// tween's showTime while all tweens play.
	/// </summary>
	public void ChangeToLevel(bool tolevel = true)
	{
		if (!data.isunlcok || ModeInfo.GetSington().nowModeType == ModeTypes.Career)
		{
			return;
		}
		if (tolevel)
		{
			// These activeInHierarchy checks skip a swap that is already in the requested state.
			if (!sceneUnlock.activeInHierarchy)
			{
				return;
			}
			copyLevel.transform.parent.gameObject.SetActive(true);
			DOVirtual.DelayedCall(tweenList[0].showTime / 2f, delegate
			{
				sceneUnlock.SetActive(false);
			});
			for (int i = 0; i < tweenList.Count; i++)
			{
				tweenList[i].Show();
			}
		}
		else
		{
			if (sceneUnlock.activeInHierarchy)
			{
				return;
			}
			sceneUnlock.SetActive(true);
			DOVirtual.DelayedCall(tweenList[0].showTime / 2f, delegate
			{
				copyLevel.transform.parent.gameObject.SetActive(false);
			});
			for (int j = 0; j < tweenList.Count; j++)
			{
				tweenList[j].Show();
			}
		}
	}

	public void OnClick()
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySound("Menu_Click01");
		outLine.gameObject.SetActive(true);
		scenShow.ToogleHighelight(true);
		Main.Sington().GetUserData().nowScene = data.Key;
		NotificationCenter.DefaultCenter.PostNotification(this, "FreashSceneChooseButton");
		if (data.isunlcok)
		{
			hasClicked = true;
		}
		else
		{
			ShakeUnlockButtonAnim();
		}
	}

	public void ShakeUnlockButtonAnim()
	{
		if (unlockAni != null)
		{
			unlockAni.shake();
		}
	}
}
