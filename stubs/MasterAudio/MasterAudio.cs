// Stand-in for Master Audio (DarkTonic.MasterAudio): no sound device, so played sounds and the playlist state are kept readable.
using System.Collections.Generic;
using System.Globalization;
using DG.Tweening;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio : MonoBehaviour
	{
		static MasterAudio instance;

		/// <summary>Host side: the names of the sounds played, in order (delayed ones once their delay has passed).</summary>
		public static readonly List<string> PlayedSounds = new List<string>();

		/// <summary>The master (mixer) and playlist volumes: the saved ones when made, then each one PersistentAudioSettings is given.</summary>
		public float MasterVolumeLevel = 1;
		public float PlaylistMasterVolume = 1;

		/// <summary>Made on first use and kept across scenes, as the game's persistent Master Audio object.</summary>
		public static MasterAudio Instance
		{
			get
			{
				if (instance == null)
				{
					GameObject go = new GameObject("MasterAudio");
					DontDestroyOnLoad(go);
					instance = go.AddComponent<MasterAudio>();
					go.AddComponent<PlaylistController>();
				}
				return instance;
			}
		}

		public static PlaylistController OnlyPlaylistController
		{
			get { return Instance.GetComponent<PlaylistController>(); }
		}

		void Awake()
		{
			MasterVolumeLevel = PersistentAudioSettings.MixerVolume ?? 1;
			PlaylistMasterVolume = PersistentAudioSettings.MusicVolume ?? 1;
		}

		void OnDestroy()
		{
			PlayedSounds.Clear();
		}

		public static PlaySoundResult PlaySound(string sType, float volumePercentage = 1, float? pitch = null, float delaySoundTime = 0)
		{
			Instance.Play(sType, delaySoundTime);
			return new PlaySoundResult();
		}

		void Play(string sType, float delay)
		{
			if (delay > 0)
			{
				DOVirtual.DelayedCall(delay, () => PlayedSounds.Add(sType), false);
			}
			else
			{
				PlayedSounds.Add(sType);
			}
		}

		public static void StopAllOfSound(string sType)
		{
			// Sounds here have no length and no device: there is nothing still playing to stop.
		}

		public static void StartPlaylist(string playlistName)
		{
			OnlyPlaylistController.Play(playlistName);
		}

		public static void StartPlaylist(string playlistControllerName, string playlistName)
		{
			OnlyPlaylistController.Play(playlistName);
		}

		public static void PauseAllPlaylists()
		{
			OnlyPlaylistController.Move(PlaylistController.PlaylistStates.Playing, PlaylistController.PlaylistStates.Paused);
		}

		public static void ResumeAllPlaylists()
		{
			OnlyPlaylistController.Move(PlaylistController.PlaylistStates.Paused, PlaylistController.PlaylistStates.Playing);
		}

		public static void StopAllPlaylists()
		{
			OnlyPlaylistController.PlaylistState = PlaylistController.PlaylistStates.Stopped;
		}
	}

	public class PlaylistController : MonoBehaviour
	{
		public enum PlaylistStates { Stopped, Playing, Paused }

		public string PlaylistName { get; private set; }
		public PlaylistStates PlaylistState { get; internal set; }

		internal void Play(string playlistName)
		{
			PlaylistName = playlistName;
			PlaylistState = PlaylistStates.Playing;
		}

		internal void Move(PlaylistStates from, PlaylistStates to)
		{
			if (PlaylistState == from)
			{
				PlaylistState = to;
			}
		}
	}

	public class PlaySoundResult
	{
		/// <summary>The variation's AudioSource; none here, as no sound device plays it.</summary>
		public SoundGroupVariation ActingVariation { get; private set; }
	}

	public class SoundGroupVariation : MonoBehaviour
	{
	}

	public class AudioEventGroup
	{
	}

	/// <summary>Volumes kept in PlayerPrefs, so they last across scenes and runs (null = never set), and applied to Master Audio.</summary>
	public static class PersistentAudioSettings
	{
		public static float? MixerVolume
		{
			get { return Get("MA_mixerVolume"); }
			set
			{
				Set("MA_mixerVolume", value);
				MasterAudio.Instance.MasterVolumeLevel = value ?? 1;
			}
		}

		public static float? MusicVolume
		{
			get { return Get("MA_musicVolume"); }
			set
			{
				Set("MA_musicVolume", value);
				MasterAudio.Instance.PlaylistMasterVolume = value ?? 1;
			}
		}

		static float? Get(string key)
		{
			string value = PlayerPrefs.GetString(key);
			return value == "" ? (float?)null : float.Parse(value, CultureInfo.InvariantCulture);
		}

		static void Set(string key, float? value)
		{
			PlayerPrefs.SetString(key, value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : "");
		}
	}
}
