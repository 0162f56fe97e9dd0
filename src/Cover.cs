/*
 * Runs the cover screen. On start it plays the cover tween and unchecks the sound or music toggle
 * when the saved mixer or music volume is zero; the toggle handlers write those volumes back as
 * fully on or off. It also shows or hides the settings panel and moves on to Help or SceneSelect.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;


using DarkTonic.MasterAudio;
public class Cover : MonoBehaviour
{

    public Toggle music;
    public Toggle sound;
    void Start()
    {
        Main.Sington();
        UITween.ShowTween("Cover");
        if (PersistentAudioSettings.MixerVolume == 0)
        {
            sound.isOn = false;
        }
        if (PersistentAudioSettings.MusicVolume == 0)
        {
            music.isOn = false;
        }
    }
    /// <summary>
    /// Tracks whether the settings tween is shown, so OnSetting alternates between show and hide.
    /// </summary>
    bool isSettingOpen = false;
    public void OnSound(bool ison)
    {
        if (ison)
        {
            PersistentAudioSettings.MixerVolume = 1;
        }
        else
        {
            PersistentAudioSettings.MixerVolume = 0;

        }
    }
    public void OnMusic(bool ison)
    {
        if (ison)
        {
            PersistentAudioSettings.MusicVolume = 1;
        }
        else
        {
            PersistentAudioSettings.MusicVolume = 0;
        }
    }

    public void OnSetting()
    {
        if (!isSettingOpen)
        {
            isSettingOpen = true;
            UITween.ShowTween("Setting");
        }
        else
        {
            isSettingOpen = false;
            UITween.HideTween("Setting");
        }
    }


    public void OnCloseSetting()
    {
        isSettingOpen = false;
        UITween.HideTween("Setting");
    }


    public void OnHelp()
    {
        ChangeScene.StartChange("Help", 2f);
    }
    public void OnPlayer()
    {
        // A result of -1 from CtrlChoose.GetButtonType sends the player to Help instead; both
        // transitions take 2 seconds.
        if (CtrlChoose.GetButtonType(-1) != -1)
            ChangeScene.StartChange("SceneSelect", 2f);
        else
            OnHelp();
    }
}
