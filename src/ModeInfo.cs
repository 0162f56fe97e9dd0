/*
 * Lazily created singleton that survives scene loads and stores whether career mode is unlocked
 * and which mode is current in PlayerPrefs.
 */
using UnityEngine;

public class ModeInfo : MonoBehaviour
{
	private const string CareerModeKey="CareerIsUnlock";
	private const string NowTypeKey="NowTypeIndex";
	static ModeInfo instance;
	public static ModeInfo GetSington()
	{
		if(instance==null)
		{
			GameObject go=new GameObject();
			instance=go.AddComponent<ModeInfo>();
			go.transform.SetParent(null);
			go.name="ModeInfo";
			DontDestroyOnLoad(go);
		}
		
		return instance;
	}
	
	
	ModeTypes _nowModeType;
	
	
	
	
	
	public bool CareerIsUnlock
	{
		get
		{
			// Stored as 0 or 1; a missing key reads as 0, which means locked.
			return PlayerPrefs.GetInt(CareerModeKey, 0) ==0?false: true;
		}
		
		
		
		set
		{
			PlayerPrefs.SetInt(CareerModeKey, value?1:0);
		}
	}
	
	public ModeTypes nowModeType
	{
		get
		{
			// Re-read from PlayerPrefs on every get, so the field only caches the last value read
			// or written.
			_nowModeType =(ModeTypes) PlayerPrefs.GetInt(NowTypeKey, 0) ;
			return _nowModeType;
		}
		
		
		
		set
		{
			_nowModeType=value;
			PlayerPrefs.SetInt(NowTypeKey, (int)value);
		}
	}
	
	//是否在关卡模式,一定是满足这个条件
	public bool IsInMissionMode
	{
		get
		{
			return nowModeType ==ModeTypes.Level?true:false;
		}
	}
	
	public bool IsInCareerMode
	{
		get
		{
			return nowModeType == ModeTypes.Career?true:false;
		}
	}
}
