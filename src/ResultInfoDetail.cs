/*
 * Fills a result row of three texts: a count, a ratio and their product as reward. The static
 * ShowInfo routes values to every row of a given type.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ResultInfoDetail : MonoBehaviour {

	//花费信息，如 共撞 125次
	//子进制，如 5
	//奖励比例，如 x3
	//奖励， 如 2500 币
	public ResultInfoDetailType infoType;

	public float numberAnimDuration;
	
	public string countInfoHead;
	public int countInfoValue;
	public Text countInfo;

	public string ratioInfoHead="x";
	public int ratioInfoValue;
	public Text ratioInfo;

	public string rewardInfoHead=string.Empty;
	public int rewardInfoValue;
	public Text rewardInfo;

	/*
	 *computer
	 */
	public void ShowInfo(int countValue,int ratioValue,int multi=1){
		countInfoValue=countValue;
		ChangeNumber (countInfo,0,countValue,countInfoHead,numberAnimDuration);

		// Count 125, ratio 5 and multi 2 show x10 at once and animate the reward up to 1250; the
		// ratio text is never animated.
		ratioInfoValue = ratioValue * multi;
		ChangeNumber (ratioInfo,0,ratioValue*multi, ratioInfoHead,0);

		rewardInfoValue = countValue * ratioValue * multi;
		ChangeNumber (rewardInfo,0,rewardInfoValue, rewardInfoHead,numberAnimDuration);

	}
	public void ChangeNumber(Text text,int oldNumber,int targetNumber , string headStr,float numberAnimDuration){
		if (text == null)return;
		// A zero or negative duration writes head plus number directly instead of animating.
		if (numberAnimDuration<=0) {
			text.text = headStr+targetNumber;
		} else {
			TextNumberChangeAnim.ChangeNumber (text, oldNumber, targetNumber, numberAnimDuration, headStr, null);
		}
	}

	public static void ShowInfo(List<ResultInfoDetail> infoDetails,ResultInfoDetailType infoType,int countValue,int ratioValue,int multi=1){
		for(int i=0;i<infoDetails.Count;i++){
			if(infoDetails[i].infoType==infoType){
				infoDetails[i].ShowInfo(countValue,ratioValue,multi);
			}
		}
	}
}
