/*
 * Applies a car's saved paint and wheel textures and its handling and speed values from
 * GDECarData, and reacts to notifications to re-apply them or to show temporary paint or wheel
 * choices. Data is looked up by CarName, from the Garage when one exists.
 */
using UnityEngine;
using GameDataEditor;
using DarkTonic.MasterAudio;
public class PartyBus : MonoBehaviour {

	public bool debugLog;
	public Material body;
	public Texture bodyTexture;
	public Material wheel;
	public Texture wheelTexture;
	public GameObject[] borads;
	public GameObject[] boradHolders;
	public GameObject[] boradItems;
	public Transform lan;

	[ReadOnly]
	[SerializeField]
	private GDECarData _cardata;
	public string CarName = "car1";
	/// <summary>
	/// Refetched from Garage on each read when Garage.instanse exists; otherwise loaded by CarName
	/// only while the cached value is null or empty.
	/// </summary>
	public GDECarData cardata{
		get{
			if(Garage.instanse!=null){
				_cardata = Garage.instanse.GetCarData(CarName);	
			}else if(_cardata.IsNullOrEmpty()){
				_cardata = CarName.TryGetCustom<GameDataEditor.GDECarData>();
			}
			return _cardata;
		}
	}

	// Use this for initialization
	void Awake () {
		FreashPartyBusSurface ();
		// Registered under the same names as the three public refresh methods.
		NotificationCenter.DefaultCenter.AddObserver (this,"FreashPartyBusSurface");
		NotificationCenter.DefaultCenter.AddObserver (this,"FreashPartyBusSurface_Temp_Color");
		NotificationCenter.DefaultCenter.AddObserver (this,"FreashPartyBusSurface_Temp_Wheel");
	}

	public void FreashPartyBusSurface(){
		if(cardata!=null){
			FreshPaint(cardata.nowpaint);
			FreshWheel(cardata.nowwheel);
			if(GetComponent<RCCCarControllerV2>()!=null){
				// Stats scale linearly with level: handl 30, handlAdd 5 and nowLevel 2 give a
				// steerAngle of 40.
				GetComponent<RCCCarControllerV2>().steerAngle=cardata.handl+cardata.nowLevel*cardata.handlAdd;
				GetComponent<RCCCarControllerV2>().maxspeed=cardata.speed+cardata.nowLevel*cardata.speedAdd;
			}
		}
	}


	public void FreashPartyBusSurface_Temp_Color(){
		FreshPaint(cardata.temppaint);
	}

	public void FreashPartyBusSurface_Temp_Wheel(){
		
		FreshWheel(cardata.tempwheel);
	}

	void FreshWheel(GDEItemData wheelData){
		if(debugLog)Debug.Log (gameObject.name + " --> FreshPaint "+ 
		                       wheelData.Key+" -> resource "+wheelData.resouce+
		                       " --> old "+(wheelTexture==null?"null":wheelTexture.name)+
		                       " --> Time "+Time.time	);
		// Loads from Resources/CarTex only when the texture changes, matching the current
		// texture's name against the resouce key, so repeated refreshes keep the loaded one.
		if(wheelTexture==null||wheelTexture.name!=wheelData.resouce){
			wheelTexture=Resources.Load("CarTex/"+wheelData.resouce)as Texture;
			wheel.SetTexture("_MainTex",	wheelTexture);
		}
	}

	void FreshPaint(GDEItemData paintData){
		if(debugLog)Debug.Log (gameObject.name + " --> FreshPaint "+ 
		                       paintData.Key+" -> resource "+paintData.resouce+
		                       " --> old "+(bodyTexture==null?"null":bodyTexture.name)+
		                       " --> Time "+Time.time	);
		if(bodyTexture==null||bodyTexture.name!=paintData.resouce){
			bodyTexture=Resources.Load("CarTex/"+paintData.resouce)as Texture;
			body.SetTexture("_MainTex",	bodyTexture);
		}
	
	}
}
