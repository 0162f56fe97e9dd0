/*
 * Shortly after start, makes sure the MasterAudio playlist controller is playing the named
 * playlist, starting it if playback is stopped or if a different playlist is playing.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
public class BGMStayCtrl : MonoBehaviour {
    
    public string MusicName = "Cover";

	// Use this for initialization
	void Start () {
        Invoke("PlayBGM", 0.1f);
    }
	
    void PlayBGM()
    {
        if(MasterAudio.OnlyPlaylistController.PlaylistState != PlaylistController.PlaylistStates.Playing) {
            MasterAudio.StartPlaylist(MusicName);
        }

        if (MasterAudio.OnlyPlaylistController.PlaylistName != MusicName)
        {
            MasterAudio.StartPlaylist(MusicName);
        }
    }

}
