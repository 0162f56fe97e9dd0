/*
 * Registers this object's AudioSources with SoundSetting, as music or as sound with or without
 * time-freeze muting, so they follow the global mute state, and can pick up sources on direct
 * children as they appear.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundSetting_AudioSource : MonoBehaviour {

	[Header("Special Detech Self Child Item")]
	public bool autoDetectSelfChild;
	public bool isMusicList;
	public bool muteInTimeFreeze=true;
	public List<AudioSource> items = new List<AudioSource>();
	[SerializeField]
	private List<Transform> childTransforms = new List<Transform>();
	
	// Use this for initialization
	void Reset () {
		// Runs when the component is added or reset in the editor, collecting sources on this
		// object and all children, inactive ones included.
		items.AddRange (GetComponentsInChildren<AudioSource> (true));
	}
	void Start () {
		AddToTargetList (items);
	}
	void Update () {
		DetectSelfChildAudioSource ();
	}
	public void DetectSelfChildAudioSource(){
		// childTransforms is compared only by count; sources found again are skipped by
		// SoundSetting's duplicate check.
		if (autoDetectSelfChild && childTransforms.Count != transform.childCount) {
			for(int i=0;i<transform.childCount;i++){
				Transform tran=transform.GetChild(i);
				if(!childTransforms.Contains(tran)){
					AudioSource audioSource=tran.GetComponent<AudioSource>();
					if(audioSource!=null){
						AddToTargetList(audioSource);
					}
				}
			}
		}
	}
	private void AddToTargetList(AudioSource audio){
		if (isMusicList) {
			SoundSetting.AdditionMusicAudio(audio);
		} else {
			SoundSetting.AdditionSoundAudio(audio,muteInTimeFreeze);
		}
	}
	private void AddToTargetList(List<AudioSource> audios){
		if (isMusicList) {
			SoundSetting.AdditionMusicAudio(audios);
		} else {
			SoundSetting.AdditionSoundAudio(audios,muteInTimeFreeze);
		}
	}
}
