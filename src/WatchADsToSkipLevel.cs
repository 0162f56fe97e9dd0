using UnityEngine;

public class WatchADsToSkipLevel : MonoBehaviour
{
	public RewardWatchAdButton watchADToSkipLevel;

	void Start(){	
		if(watchADToSkipLevel!=null){
			// The button's available callback starts the ad, and finishing it skips the level.
			watchADToSkipLevel.finishWatchAdAction = SuccessSkipLevel;
			watchADToSkipLevel.availableActionButton = OnClickWatchVideo;
		}
	}

	void OnClickWatchVideo(RewardWatchAdButton target) 
	{

		SDKManager.Instance().WatchRewardAd(target);

	}

	public void SuccessSkipLevel()
	{
			var nextLevelData = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1);
			if(nextLevelData != null)
				nextLevelData.isunlcok = true;
			
			// With no next level the game returns to the Garage. Otherwise the level advances and
			// the scene reloads with the time scale reset to 1.
			if(Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null)
			{
				Loading.LoadScene("Garage", "Loading");
			}else{
				Main.Sington().GetUserData().nowlevel++;
				TimeManager.scale = 1;
				Loading.LoadScene(Application.loadedLevelName, "Loading");
			}
	}

	public void Update()
	{
			FreshState();
	}

	public void FreshState()
	{
			
			if(Main.Sington().GetUserData().nowlevel + 1 > 40 && transform.localScale != Vector3.zero)
			{
				transform.localScale = Vector3.zero;
			}

			// The button shows only while a next level exists and is locked. Scale zero hides it
			// but keeps Update running, which deactivating would stop.
			var nextLevelData = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1);
			if(nextLevelData == null || nextLevelData.isunlcok || Main.Sington().GetUserData().nowlevel + 1 > 40)
			{
				if(transform.localScale != Vector3.zero)
				transform.localScale = Vector3.zero;
			}
			else{
				if(transform.localScale != Vector3.one)
				transform.localScale =  Vector3.one;
			}
	}

}
