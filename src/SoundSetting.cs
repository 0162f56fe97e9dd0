/*
 * Central audio settings: keeps sound and music mute state in PersistentAudioSettings, binds two
 * UI toggles to it, and mirrors it onto AudioSources registered in three static lists. One list
 * follows the sound mute, one follows music, and one is also muted while TimeManager.scale is
 * frozen. A hidden persistent instance is created on demand so its Update keeps polling the freeze
 * state across scene loads, and CheckMasterAudion re-applies the stored mute values once
 * MasterAudio is found.
 */
using UnityEngine;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using milaTor.Widget;
using UnityEngine.UI;
using DG.Tweening;
public class SoundSetting : MonoBehaviour {
	public Toggle music;
	public Toggle sound;
	private bool hasInit=false;

	private static SoundSetting TimeFreezeChecker;
    public MasterAudio masterAudio;
    private bool isSettingOpen = false;
	private List<AudioSource> viewAdditionSoundList = new List<AudioSource>();
	private List<AudioSource> viewAdditionSoundMuteInTimeFreezeList = new List<AudioSource>();
	private List<AudioSource> viewAdditionMusicList = new List<AudioSource>();
	private static List<AudioSource> additionSoundList = new List<AudioSource>();
	private static List<AudioSource> additionSoundMuteInTimeFreezeList = new List<AudioSource>();
	private static List<AudioSource> additionMusicList = new List<AudioSource>();
	/// <summary>
	/// Freeze state last applied to the time-freeze list; Update compares it with TimeFreeze to
	/// detect changes.
	/// </summary>
	private static bool preNotMuteTimeFreeze=false;
	
	 void Start() {
		Init();
   }

	public void Init(){
		// hasInit keeps listeners from being added twice if Init is called again.
		if(hasInit){
			return;	
		}
		CheckTimeFreezeCheckerManager();
		
		hasInit=true;
		if(sound!=null){
			// Toggles get the inverse of the stored mute flags before listeners are attached, so
			// this initial assignment does not write back.
			sound.isOn=!MixerMuted;
			sound.onValueChanged.AddListener(OnSound);
		}
		if(music!=null){
			music.isOn=!MusicMuted;
			music.onValueChanged.AddListener(OnMusic);
		}
        FreshStaticList();
    }
    [ContextMenu("FreshStaticList")]
	public void FreshStaticList(){
		// The view fields point at the same static list objects, so they keep showing later
		// additions.
		viewAdditionSoundList = additionSoundList;
		viewAdditionSoundMuteInTimeFreezeList = additionSoundMuteInTimeFreezeList;
		viewAdditionMusicList = additionMusicList;
	}
	public static bool TimeFreeze{
		get{
					// A scale of 0.01 or less counts as frozen: 0.01 is frozen, 0.02 is not.
					return TimeManager.scale<=0.01f;
		}
	}
	public static void CheckTimeFreezeCheckerManager(){
		if(TimeFreezeChecker==null){
			// This new instance later runs its own Start and Init, which finds TimeFreezeChecker
			// already set and creates nothing more.
			TimeFreezeChecker = new GameObject("SoundsTimeFreezeChecker").AddComponent<SoundSetting>();
			DontDestroyOnLoad(TimeFreezeChecker.gameObject);
		}
	}
    // Update is called once per frame
    void Update()
    {
		// Reacts only while sound is unmuted; while muted, preNotMuteTimeFreeze is left as it was
		// and the next unmuted frame reconciles it.
		if(preNotMuteTimeFreeze!=TimeFreeze&&!MixerMuted){
			CheckTimeScaleAdditionMixerMuted();
		}
        CheckMasterAudion();
	}

    void OnLevelWasLoaded()
    {
        CheckMasterAudion();
    }
    [ContextMenu("CheckMasterAudion")]
    void CheckMasterAudion()
    {
        if (masterAudio != null)
        {
            // Once MasterAudio has been found this does nothing; until then it repeats on every
            // Update.
            return;
        }
        masterAudio = MasterAudio.Instance;
        // Self-assignment runs both setters, re-applying the stored volumes, list mutes and
        // playlist pause or resume.
        MusicMuted = MusicMuted;
        MixerMuted = MixerMuted;
    }

    public void OnSound(bool ison){
		MixerMuted = !ison;

	}
	
	public void OnMusic(bool ison){
		MusicMuted = !ison;
	}
    public void OnSetting(){
        if (!isSettingOpen)
        {
            OnOpenSetting();
        }
        else
        {
            OnCloseSetting();
        }
    }
    void OnOpenSetting()
    {
        isSettingOpen = true;
        UITween.ShowTween("Setting");

    }
	public void OnCloseSetting()
	{
		isSettingOpen = false;
		UITween.HideTween("Setting");
	
	}
    
	#region 通过目前的时间区分静音状态
	/// <summary>
	/// 检查全局audio额外添加的列表中音频管理静音状态
	/// </summary>
	public static void CheckTimeScaleAdditionMixerMuted(){
		// Records the freeze state, mutes the time-freeze list while frozen and unmutes it
		// otherwise; with sound muted nothing changes.
		if (!MixerMuted) {
			preNotMuteTimeFreeze=TimeFreeze;
			if (TimeFreeze) {
				ToggleMute (additionSoundMuteInTimeFreezeList,true);
			} else {
				ToggleMute (additionSoundMuteInTimeFreezeList,false);
			}
		}
	}
	#endregion
	#region Sound
    public static void PlaySound(string sType)
    {
        if(!string.IsNullOrEmpty(sType))
        MasterAudio.PlaySound(sType);
    }
    public static AudioSource PlaySoundWithReturn(string sType,float pitch=1)
    {
        AudioSource source;
        if (!string.IsNullOrEmpty(sType))
        {
            PlaySoundResult result = MasterAudio.PlaySound(sType,pitch);
            // Returns the AudioSource of the variation that played, or null when the name is empty
            // or nothing played.
            if(result != null && result.ActingVariation != null){
                source = result.ActingVariation.GetComponent<AudioSource>();
            }else{
                source = null;
            }
        }
        else
        {
            source = null;
        }
        return source;
    }
    public static void StopSound(string sType)
    {
        if (!string.IsNullOrEmpty (sType))
            MasterAudio.StopAllOfSound (sType);
    }


    /// <summary>
    /// 设置全局audio额外添加的列表中静音状态
    /// </summary>
    public static bool MixerMuted{
		get{
			#pragma warning disable RedundantNameQualifier
			// A missing stored volume (null) reads as unmuted; only an exact 0 counts as muted.
			return PersistentAudioSettings.MixerVolume==(float?)0;
			#pragma warning restore RedundantNameQualifier
		}
		set{
			#pragma warning disable RedundantNameQualifier
			PersistentAudioSettings.MixerVolume=value==true?0:1;
			#pragma warning restore RedundantNameQualifier

			// The plain list follows the flag directly; the time-freeze list is muted with it but
			// unmuted only when time is not frozen.
			ToggleMute (additionSoundList,value);
			if(!value){
				if(!TimeFreeze){
					ToggleMute (additionSoundMuteInTimeFreezeList,false);
				}
			}else{
				ToggleMute (additionSoundMuteInTimeFreezeList,value);
			}
		}
	}
	/// <summary>
	/// 音频添加入全局audio额外添加的列表中
	/// </summary>
	/// <param name="audio">Audio.</param>
	public static void AdditionSoundAudio(AudioSource audio,bool muteInTimeFreeze){
		CheckTimeFreezeCheckerManager();
		if(muteInTimeFreeze){
			AddToList(ref additionSoundMuteInTimeFreezeList,audio,MixerMuted);
		}else{
			AddToList(ref additionSoundList,audio,MixerMuted);
		}
			
	}
	/// <summary>
	/// 音频列表批量添加入全局audio额外添加的列表中
	/// </summary>
	public static void AdditionSoundAudio(List<AudioSource> audios,bool muteInTimeFreeze){
		CheckTimeFreezeCheckerManager();
		if(muteInTimeFreeze){
			AddToList(ref additionSoundMuteInTimeFreezeList,audios,MixerMuted);
		}else{
			AddToList(ref additionSoundList,audios,MixerMuted);
		}
	}
	#endregion
	#region Music
	
	public static void PlayMusic(string playlistName,float delayTime=0.5f,bool ignoreTimeScale=true){
        if (string.IsNullOrEmpty(playlistName))
        {
            return;
        }
		if(delayTime<=0){
			StartPlaylist(playlistName);
		}else{
			// With ignoreTimeScale true the delay is counted in unscaled time.
			DG.Tweening.DOVirtual.DelayedCall(delayTime,()=>{
				StartPlaylist(playlistName);
			},ignoreTimeScale);
		}
	}

	private static void StartPlaylist(string playlistName){
		// Starts the playlist when nothing is playing or when a different playlist is current; the
		// same playlist already playing is left alone.
		if(MasterAudio.OnlyPlaylistController.PlaylistState != PlaylistController.PlaylistStates.Playing){
			MasterAudio.StartPlaylist(playlistName);
		}
			if(MasterAudio.OnlyPlaylistController.PlaylistName != playlistName){
				MasterAudio.StartPlaylist(playlistName);
			}
	}
	public static void PauseMusic(){
        MasterAudio.PauseAllPlaylists();
	}
	public static void ResumeMusic(){
        MasterAudio.ResumeAllPlaylists();
	}
	public static void StopMusic(){
        MasterAudio.StopAllPlaylists();
	}
	/// <summary>
	/// 设置全局音乐静音状态
	/// </summary>
	public static bool MusicMuted{
		get{
			#pragma warning disable RedundantNameQualifier
			return PersistentAudioSettings.MusicVolume==(float?)0;
			#pragma warning restore RedundantNameQualifier
		}
		set{
			#pragma warning disable RedundantNameQualifier
			PersistentAudioSettings.MusicVolume=value==true?0:1;
			#pragma warning restore RedundantNameQualifier
			ToggleMute (additionMusicList,MusicMuted);
			if(value){
				MasterAudio.PauseAllPlaylists();//pause all playlists
			}else{
				MasterAudio.ResumeAllPlaylists();//启用播放列表
			}
		}
	}
	/// <summary>
	/// 音频添加入全局audio额外添加的列表中
	/// </summary>
	/// <param name="audio">Audio.</param>
	public static void AdditionMusicAudio(AudioSource audio){
		AddToList(ref additionMusicList,audio,MusicMuted);
	}
	/// <summary>
	/// 音频列表批量添加入全局audio额外添加的列表中
	/// </summary>
	public static void AdditionMusicAudio(List<AudioSource> audios){
		AddToList(ref additionMusicList,audios,MusicMuted);
	}
	#endregion
		#region Inner
	private static void ToggleMute(List<AudioSource> list,bool mute){
		
		if (list.Count == 0) {
			return;
		}
		for(int i=0;i<list.Count;i++){
			if(list[i]!=null){
				// Unity's null check skips destroyed sources, and only sources whose state differs
				// are written.
				if(list[i].mute!=mute){
					list[i].mute=mute;
				}
			}
		}
	}
	private static void AddToList(ref List<AudioSource> list,AudioSource item,bool mute){
		RemoveNullElement (ref list);
		// A new item is muted to match the current state; an item already listed is not touched.
		if (item!=null&&!list.Contains(item)) {
			list.Add(item);
			item.mute=mute;
		}
	}
	private static void AddToList(ref List<AudioSource> list,List<AudioSource> items,bool mute){
		RemoveNullElement (ref list);
		for(int i=0;i<items.Count;i++){

			if(items[i]!=null&&!list.Contains(items[i])){
				list.Add(items[i]);
			}
		}
		// Unlike the single-item overload, every passed source gets the mute state, including ones
		// already listed.
		ToggleMute (items, mute);
	}
	private static void RemoveNullElement(ref List<AudioSource> list){
		if (list.Count == 0) {
			return;
		}
		for(int i=0;i<list.Count;i++){
			if(list[i]==null){
				list.RemoveAt(i);
				// Stepping back after RemoveAt re-checks the element that shifted into index i.
				--i;
			}
		}
	}
	#endregion
}
