using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Clears snow in front of the loader: it lays a cleared-road strip as skid marks, plays sweep
/// particles while moving forward, and caps car speed while open.
/// </summary>
public class SnowClearer : MonoBehaviour
{
	public CarParkGameRule gameRule;
	public RCCCarControllerV2 userCar;
	
	public ClearMission currentMission;
	public Rigidbody targetRigidbody;
	public Transform snowRoadLeftPoint;
	public Transform snowRoadRightPoint;
	public Transform roadCenterRoot;
	public Transform roadCenter;
	public RCCSkidmarks snowRoadSkidmarks;
	public RCCSkidmarks snowRoadSkidmarksPrefab;
	public float minSpeed = 0.2f;
	public float skidMarkInterval=0.2f;
	public float skidMarkIntervalLeft=0.2f;
	public LayerMask groundLayer;
	public float roadStrength=0.9f;
	public int lastSkidmark=-1;
	public int lastSkidMarkMinSpeedIndex=-1;
	public float detectDistance = 20;

	public Transform particlesRoot;
	public ParticleSystem[] particles;
	public Vector3 snowParticleTargetPosition;
	public Vector3 snowParticleLocalOffset;
	public ParticleSystem snowParticle;
	public ParticleSystem snowParticlePrefab;
	public ParticleSystem runPartical;
	public float sweeperParticlesLocalPositionY;

	public float snowRoadWidth=3;
	public float snowRoadforwardDistance=1;
	public bool playParticlesFlag;
	public bool inOpen=true;
	public bool shovelFull;
	public float clearingSpeed = 10;

	public Transform nowSnowTarget;
	public List<LoaderInfo> loadInfos;
	private LoaderInfo sceneInfo;

	public LoaderArea loaderArea;

	/// <summary>
	/// The loop does not stop at the first match, so the last entry with the current scene id wins.
	/// sceneInfo is read after the loop, so an entry for the scene is expected.
	/// </summary>
	public void GetSceneInfo(){
		string sceneId = Main.Sington ().GetUserData ().nowScene;
		for(int i=0;i<loadInfos.Count;i++){
			if(loadInfos[i].id == sceneId){
				sceneInfo = loadInfos[i];
				loaderArea.pitArea = loadInfos[i].scenePitArea;
				loaderArea.pitArea.gameObject.SetActive (true);
				runPartical = loadInfos [i].loaderRunParticle;

				loaderArea.shovelSnowParticleSystem[0] = loadInfos[i].loaderDownParticle;
				loaderArea.shovelSnowParticleSystem[0].gameObject.SetActive (true);

				sceneInfo.particleGroup.SetActive (true);
			}
		}
		// This must run before InitSnowRoadSkidmark, which instantiates this prefab on the first
		// mark.
		snowRoadSkidmarksPrefab = sceneInfo.loadSkidmarks;
	}

	[ContextMenu("GetParticles")]
	public void GetParticles ()
	{
		particles = particlesRoot.gameObject.GetComponentsInChildren<ParticleSystem> ();
	}

	public void Awake ()
	{
		nowSnowTarget = transform;
		GetSceneInfo ();
		ConfigureSnowRoad ();
		UpdateSnowParticles ();
	}

	[ContextMenu("UpdateSnowParticles")]
	public void UpdateSnowParticles ()
	{
		// This runs every frame from Update, so missing references skip the frame.
		if (snowParticlePrefab == null || gameRule == null || gameRule.userCar == null) {
			return;
		}

		if (snowParticle == null) {
			snowParticle = Instantiate (snowParticlePrefab);
		}

		// The particle follows this loader until userCar loses control, then the game rule's car.
		// It comes back here once that car loses control.
		if (nowSnowTarget == transform) {
			if (!userCar.canControl) {
				nowSnowTarget = gameRule.userCar.transform;
			}
		} else {
			if (!gameRule.userCar.canControl) {
				nowSnowTarget = transform;
			}
		}
			
		// TransformVector applies the target's rotation and scale. Zeroing y keeps the offset
		// horizontal, and the particle keeps its own height.
		Vector3 snowParticleactualOffset = nowSnowTarget.transform.TransformVector (snowParticleLocalOffset);
		snowParticleactualOffset.y = 0;
		snowParticleTargetPosition = nowSnowTarget.transform.position + snowParticleactualOffset;
		snowParticleTargetPosition.y = snowParticle.transform.position.y;
		snowParticle.transform.position = snowParticleTargetPosition;
	}


	[ContextMenu("ConfigureSnowRoad")]
	public void ConfigureSnowRoad ()
	{
		// Example: forward distance 1 and width 3 put the centre 1 unit ahead of the root and each
		// edge point 1.5 to either side.
		roadCenter.position = roadCenterRoot.position + roadCenterRoot.forward * snowRoadforwardDistance;
		snowRoadRightPoint.position = roadCenter.position + roadCenter.right * snowRoadWidth / 2;
		snowRoadLeftPoint.position = roadCenter.position - roadCenter.right * snowRoadWidth / 2;
	}

	public void InitSnowRoadSkidmark ()
	{
		if (snowRoadSkidmarks == null && snowRoadSkidmarksPrefab != null) {
			snowRoadSkidmarks = Instantiate (snowRoadSkidmarksPrefab);
			// The strip stays at scene root so marks already laid stay put as the loader moves.
			snowRoadSkidmarks.transform.SetParent (null, false);
			// The strip is as wide as the edge points are apart, which is snowRoadWidth once
			// ConfigureSnowRoad has run.
			snowRoadSkidmarks.markWidth = Vector3.Distance (snowRoadLeftPoint.position, snowRoadRightPoint.position);
		}
	}

	void Start ()
	{
		nowSnowTarget = transform;
	}

	void Update ()
	{
		UpdateSnowParticles ();
		if (inOpen) {
			// This is a countdown. UpdateSkidMark resets it to skidMarkInterval, so 0.2 gives
			// about five marks a second. A negative value stops marking.
			if (snowRoadSkidmarksPrefab != null && skidMarkIntervalLeft >= 0) {
				skidMarkIntervalLeft -= Time.deltaTime;
				if (skidMarkIntervalLeft <= 0) {
					UpdateSkidMark ();
				}
			}

			if(userCar.speed>clearingSpeed){
				// The speed is cut to a third of the cap in the current direction, e.g. a cap of
				// 10 gives 3.33.
				userCar.Rigidbody.velocity = userCar.Rigidbody.velocity.normalized * clearingSpeed / 3f;
			}

		} else {
			playParticlesFlag = false;
		}
	}

	public void DelayPlayPartical(){
		runPartical.gameObject.SetActive (true);
	}

	public void DelayStopPartical(){
		runPartical.gameObject.SetActive (false);
	}

	public void ToggleClearer (bool flag)
	{
		if (flag) {
			// The run particle appears 1 s after opening. On closing it is hidden now and again 1
			// s later.
			Invoke ("DelayPlayPartical", 1);
		} else {
			runPartical.gameObject.SetActive (false);
			Invoke ("DelayStopPartical", 1);
		}
		
		inOpen = flag;
		ToggleParticles (false);
		if (flag) {
			skidMarkIntervalLeft = 0;				//start right away, not after the first skidMarkInterval time
		} else { // last mark
			// A closing mark finishes the strip. Resetting to -1 makes the next opening start a
			// new strip instead of joining this one.
			if (lastSkidmark != -1) {
				AddSkidMark ();
			}
			lastSkidmark = -1;
		} 
	}

	[ContextMenu("UpdateSkidMark")]
	public void UpdateSkidMark ()
	{
		InitSnowRoadSkidmark ();

		AddSkidMark ();
		// Particles play only while marks are being laid and the loader moves forward.
		playParticlesFlag = IsInClearProcess ();
		ToggleParticles (playParticlesFlag);
		skidMarkIntervalLeft = skidMarkInterval;
	}

	bool IsInClearProcess ()
	{
		// This is the forward speed in the loader's own space, so reversing gives a negative z and
		// no clearing.
		return userCar.canControl && inOpen && transform.InverseTransformVector (targetRigidbody.velocity).z >= minSpeed;
	}


	void AddSkidMark ()
	{
		if (snowRoadSkidmarks != null) {
			// A stored index, when present, is the segment continued from, used once and then
			// cleared.
			if (lastSkidMarkMinSpeedIndex != -1) {
				lastSkidmark = lastSkidMarkMinSpeedIndex;
				lastSkidMarkMinSpeedIndex = -1;
			}

			lastSkidmark = snowRoadSkidmarks.AddSkidMark (
				GetGroundPosition (snowRoadLeftPoint.position),
				GetGroundPosition (snowRoadRightPoint.position),
				Vector3.up,
				roadStrength,
				lastSkidmark);
		}
	}

	public void ToggleParticles (bool flag)
	{
		for (int i=0; i<particles.Length; i++) {
			// Only changed objects are toggled. The array comes from GetParticles; when it is
			// empty nothing happens.
			if (particles [i].gameObject.activeSelf != flag) {
				particles [i].gameObject.SetActive (flag);
			}
		}
	}

	Vector3 GetGroundPosition (Vector3 targetPosition)
	{
		// The LayerMask is passed as its int bitmask, and the search reaches detectDistance.
		return SetGroundPosition.GetGroundPosition (targetPosition, detectDistance, (int)groundLayer, SetGroundPosition.GroundPositionType.Both);
	}


	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Garbage" ){
			// A Garbage collider's parent holds the ClearMission. The mission is replaced only
			// when the parent differs.
			if(currentMission == null || currentMission.gameObject != other.transform.parent.gameObject){
				currentMission = (other.transform.parent.GetComponent<ClearMission> ());
			}
		}

        // NowGoods is read on every trigger, whatever the tag.
        bool nowMaxCapac = GetComponent<NowGoods> ().nowCapacity >= GetComponent<NowGoods> ().MaxCapacity;
		if(other.gameObject.tag == "MissionPointAreaTrigger" && !nowMaxCapac &&  gameRule.level == 1){
			gameRule.ShowLevelTip(1,2);
			gameRule.ShowLevelTip(1,3,2);
		}
	}
}




[System.Serializable]
public class LoaderInfo{
	public string id;
	public RCCSkidmarks loadSkidmarks;
	public PitArea scenePitArea;
	public ParticleSystem loaderRunParticle;
	public ParticleSystem loaderDownParticle;
	public GameObject particleGroup;
}
