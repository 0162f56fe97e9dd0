// The cover (over the fly-through), the help and loading screens and the settings panel widget.
// The helpers below (UiObject, UiText, UiImage, UiButton, UiToggle, UiTween, BackButton) are shared with the
// other scenes.
using milaTor.Widget;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
	static partial void RegisterCore()
	{
		EngineHost.RegisterScene("Cover", Cover);
		EngineHost.RegisterScene("Help", Help);
		EngineHost.RegisterScene("Loading", LoadingScreen);
		Widget(WidgetName.SettingPanel, SettingPanel);
	}

	// "Title" (tween "Cover": Play, Help, SettingButton), "Setting" (tween "Setting": Sound and Music
	// toggles, Close), the cover music, a SoundSetting and the sources it mutes: "SoundSources" (muted while time is
	// frozen) and "MusicSources".
	static void Cover()
	{
		FlyThrough();
		GameObject canvas = new GameObject("Canvas");
		Transform title = UiTween("Title", canvas.transform, "Cover", false);
		Transform setting = UiTween("Setting", canvas.transform, "Setting", false);
		Cover cover = new GameObject("Cover").AddComponent<Cover>();
		UiButton("Play", title, cover.OnPlayer);
		UiButton("Help", title, cover.OnHelp);
		UiButton("SettingButton", title, cover.OnSetting);
		cover.sound = UiToggle("Sound", setting, cover.OnSound);
		cover.music = UiToggle("Music", setting, cover.OnMusic);
		UiButton("Close", setting, cover.OnCloseSetting);
		new GameObject("BGM").AddComponent<BGMStayCtrl>();
		new GameObject("SoundSetting").AddComponent<SoundSetting>();
		AudioSources("SoundSources", false);
		AudioSources("MusicSources", true);
	}

	static void AudioSources(string name, bool isMusic)
	{
		GameObject go = new GameObject(name);
		SoundSetting_AudioSource sources = go.AddComponent<SoundSetting_AudioSource>();
		sources.isMusicList = isMusic;
		sources.items.Add(UiObject(name + "Source", go.transform).AddComponent<AudioSource>());
	}

	// "Help" (tween "Help", shown by HelpCtrl) with its Back button.
	static void Help()
	{
		GameObject canvas = new GameObject("Canvas");
		Transform help = UiTween("Help", canvas.transform, "Help", false);
		HelpCtrl ctrl = new GameObject("HelpCtrl").AddComponent<HelpCtrl>();
		UiButton("Back", help, ctrl.OnBack);
	}

	// The loading screen: Loading goes on to Loading.loadName.
	static void LoadingScreen()
	{
		GameObject canvas = new GameObject("Canvas");
		LoadingAnimate animate = canvas.AddComponent<LoadingAnimate>();
		animate.car = UiObject("Car", canvas.transform).AddComponent<RectTransform>();
		canvas.AddComponent<LoadAD>().loadAdSceneNames = new string[0];
		animate.loading = new GameObject("Loading").AddComponent<Loading>();
	}

	// Widget SettingPanel: its SoundSetting with SoundToggle and MusicToggle, the "Housed" part (tween "HousedHide",
	// shown: HideHoused shows it, ShowHoused hides it), the daily marker "DailyPoint".
	static GameObject SettingPanel()
	{
		GameObject panel = new GameObject("SettingPanel");
		UiTween("Housed", panel.transform, "HousedHide", true);
		SettingPanelW widget = panel.AddComponent<SettingPanelW>();
		widget.dailyPoint = UiObject("DailyPoint", panel.transform);
		SoundSetting setting = panel.AddComponent<SoundSetting>();
		setting.sound = UiToggle("SoundToggle", panel.transform, null);
		setting.music = UiToggle("MusicToggle", panel.transform, null);
		UiButton("ShowHoused", panel.transform, widget.ShowHoused);
		UiButton("HideHoused", panel.transform, widget.HideHoused);
		return panel;
	}

	public static GameObject UiObject(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent);
		return go;
	}

	public static Text UiText(string name, Transform parent)
	{
		return UiObject(name, parent).AddComponent<Text>();
	}

	public static Image UiImage(string name, Transform parent)
	{
		return UiObject(name, parent).AddComponent<Image>();
	}

	// A Button whose onClick is wired as in the inspector (no listener when onClick is null).
	public static Button UiButton(string name, Transform parent, UnityAction onClick)
	{
		Button button = UiObject(name, parent).AddComponent<Button>();
		if (onClick != null)
		{
			button.onClick.AddListener(onClick);
		}
		return button;
	}

	public static Toggle UiToggle(string name, Transform parent, UnityAction<bool> onValueChanged)
	{
		Toggle toggle = UiObject(name, parent).AddComponent<Toggle>();
		if (onValueChanged != null)
		{
			toggle.onValueChanged.AddListener(onValueChanged);
		}
		return toggle;
	}

	// A UITween with this id on "<name>Tween" under parent, acting on its child <name> (returned), shown or hidden.
	public static Transform UiTween(string name, Transform parent, string id, bool shown)
	{
		GameObject holder = UiObject(name + "Tween", parent);
		GameObject target = UiObject(name, holder.transform);
		target.SetActive(shown);
		UITween tween = holder.AddComponent<UITween>();
		tween.id = id;
		tween.target = target;
		return target.transform;
	}

	// The back button (MainBackButton): pops the top panel, else goes to the given scene.
	static MainBackButton BackButton(Transform parent, string scene)
	{
		MainBackButton back = UiObject("BackButton", parent).AddComponent<MainBackButton>();
		back.backButton = back.gameObject.AddComponent<Button>();
		back.backSceneName = scene;
		return back;
	}
}
