/*
 * Runs one session of the truck-and-loader snow level. Awake registers this component in the two
 * static fields and fades in a black screen. Start loads the level or career prefab, spawns the
 * truck and the loader, and subscribes to NotificationCenter events. Those events drive the cycle
 * in which the loader clears snow, the truck takes it, the truck unloads, and each finished unload
 * raises missionCount. Update counts the timer down in level mode and up otherwise. Time-out,
 * crash and goods-lost paths set isFail and lead to ShowFail, while a win leads to ShowWinUI or
 * ExitMission. TimeManager.scale is the shared pause and slow-motion switch.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
using milaTor.Widget;


/// <summary>
/// Car park game rule.
/// </summary>
public class CarParkGameRule : MonoBehaviour
{
	/// <summary>
	/// Awake sets this and single to the same object, so callers using either name reach the live
	/// rule.
	/// </summary>
	static public CarParkGameRule instanse = null; // 关卡管理的单例
	/// <summary>
	/// Read live from user data on every access, so OnNextLevel's change to nowlevel is seen at
	/// once.
	/// </summary>
	public int level { get { return Main.Sington().GetUserData().nowlevel; } }

	/// <summary>
	/// The follow camera.
	/// </summary>
	public SmoothFollow followCamera;
	/// <summary>
	/// 装货相机
	/// </summary>
	public string loadObjectCameraViewName;
	/// <summary>
	/// 卸货相机 名称
	/// </summary>
	public string unloadObjectCameraViewName;
	public GameObject player;
	/// <summary>
	/// The time.默认100 时间越长达成的奖励越多
	/// </summary>
	public float time = 100;
	/// <summary>
	/// The hp.默认血量3条
	/// </summary>
	public float hp = 3;

	/// <summary>
	/// The user car.当前操作的汽车
	/// </summary>
	public RCCCarControllerV2 userCar;
	/// <summary>
	/// Filled by InstantiateTruck from the spawned truck prefab, so any inspector value is replaced
	/// at start.
	/// </summary>
	public MiniMapPoint userCarMapPoint;
	public DumpTruckArea userDumpArea;
	/// <summary>
	/// The user loader.当前操作的铲车
	/// </summary>
	public RCCCarControllerV2 userLoader;
	/// <summary>
	/// Looked up on the spawned loader by InstantiateLoader; SetCameraTarget turns it on only while
	/// the loader is the camera target.
	/// </summary>
	public MiniMapPoint userLoaderMapPoint;
	public VehiclePositionAiControl userLoaderAi;
	public LoaderJointAnimator userJointAnimator;
	/// <summary>
	/// These three are fetched from the spawned loader in InstantiateLoader, and the snow clearer
	/// also gets a back-reference to this rule there.
	/// </summary>
	public LoaderAutoLoad loaderAutoLoad;
	public SnowClearer loaderSnowClearer;
	public LoaderArea loaderShovelArea;

	/// <summary>
	/// Dump Truck 清空雪区时长
	/// </summary>
	public float dumpTruckPitAreaClearDuration = 2f;

	/// <summary>
	/// The camera list.
	/// </summary>
	public string[] cameraList;
	/// <summary>
	/// The u i ctrl.UICtrl
	/// </summary>
	public CarParkUICtrl uiCtrl;
	/// <summary>
	/// The now index of the camera.
	/// </summary>
	public int nowCameraIndex = 0;

	public bool loadExcelData = false;   //是否从XML表格读取信息
	/// <summary>
	/// The time scale.时间下拉就表示游戏里世界时间的缩放比
	/// </summary>
	public UnityEngine.UI.Text timeScale;
	/// <summary>
	/// The now goods mass  装的货物重量
	/// </summary>
	public float nowGoodsMass = 0;
	/// <summary>
	/// Is Failed.是否失败
	/// </summary>
	public bool isFail;


	/// <summary>
	/// The mission count.任务数量
	/// </summary>
	public int missionCount;
	/// <summary>
	/// The final point.有任务要终点能开启
	/// </summary>
	public GameObject finalPoint;

	/// <summary>
	/// When true, Initialize_Start takes the editor branch and Update counts the timer up instead
	/// of down.
	/// </summary>
	public bool EditorLevel = false; //是否编辑模式
	/// <summary>
	/// Mirrors GoodTriger.totleGoods through GoodChange; ShowGoodLoseOver fails the level only when
	/// it is exactly 0.
	/// </summary>
	public int nowGoods = 0;   //当前货物数量
	/// <summary>
	/// Filled in ShowWinUI from the level's itemBounsRatio and passed on to the reward UI.
	/// </summary>
	public int currentLevelGoodsRation = 0;
	/// <summary>
	/// Optional: Awake hides it, and when it is null UnloadThings calls PressUnloadBtn straight
	/// away instead of waiting for a press.
	/// </summary>
	public UnityEngine.UI.Button unloadBtn; //UnloadButton 卸货按钮

	/// <summary>
	/// The當前關卡 父節 点.      创建的关卡的父节点，用来销毁直接销毁这个父节点
	/// </summary>
	public GameObject levelObjectParent;

	/// <summary>
	/// The level creator. LevelCreater_H 关卡生成器
	/// </summary>
	public LevelCreater_H levelCreator;
	/// <summary>
	/// The many position.多任务的Manypos    存放多个任务的目标地的点坐标
	/// </summary>
	public ManyPos manyPos;
	/// <summary>
	/// The end final point load.结束前的获取物品小动画  触发最终点就会给你生成一箱子
	/// </summary>
	public GameObject EndFinalPointLoad;
	/// <summary>
	/// The target load position.目标装载位置
	/// </summary>
	public GameObject targetLoadPosition;
	/// <summary>
	/// The target un load position.目标在仓库的哪个位置放下
	/// </summary>
	public GameObject targetUnLoadPosition;
	/// <summary>
	/// The arrow trigger. 指针的触发者   就是指向目标的绿箭头 有可能会指向其它东西
	/// </summary>
	public ArrowTriger arrowTrigger;

	/// <summary>
	/// The loader start position.  铲车的初始位置
	/// </summary>
	public Transform loaderStartPosition;
	/// <summary>
	/// The has win.是否胜利
	/// </summary>
	public bool hasWin;
	/// <summary>
	/// The current distance.不含Y  和最近任务点的距离
	/// </summary>
	public float currentDistance;
	/// <summary>
	/// Loader position minus truck position, updated only on level 1; its magnitude is tested
	/// against truckCloseDistance. For example, with the two vehicles 6 apart and the limit at 10,
	/// a full shovel triggers tip 5.
	/// </summary>
	public Vector3 currentTruckDistance;
	public float truckCloseDistance = 10;
	/// <summary>
	/// The ingame mission.任务管理者
	/// </summary>
	public InGameMission ingameMission;
	/// <summary>
	/// The arrow.指针
	/// </summary>
	public MissionArrow arrow;
	/// <summary>
	/// The arrow look other.指针指向其余东西 其它点
	/// </summary>
	public bool arrowLookOther = false;

	/// <summary>
	/// Overwritten in Initialize_Start from IsInMissionMode; Update counts down only while this is
	/// true.
	/// </summary>
	public bool isInLevelMode = true;

	/// <summary>
	/// The single.
	/// </summary>
	public static CarParkGameRule single;

	/// <summary>
	/// The start black.黑屏
	/// </summary>
	public UnityEngine.UI.Image startBlack;

	/// <summary>
	/// The reset button.重置车辆按钮
	/// </summary>
	public UnityEngine.UI.Button resetButton;
	/// <summary>
	/// The saveme panel.超时等失败 保留当前物品 重新开始挑战
	/// </summary>
	public SavemePanel savemePanel;

	/// <summary>
	/// The has start.  开始时屏幕黑
	/// </summary>
	public bool hasStart;

	/// <summary>
	/// The un load over.卸货时锁
	/// </summary>
	public bool unLoadOver;
	private bool isResetPosition;
	/// <summary>
	/// The reset position.
	/// </summary>
	public Vector3 resetPosition = Vector3.zero;
	/// <summary>
	/// The reset angle.
	/// </summary>
	public Vector3 resetAngle = Vector3.zero;
	/// <summary>
	/// The NowR ecordpos.
	/// </summary>
	public RecordPosition NowRecordpos;
	/// <summary>
	/// The reset play button.
	/// </summary>
	public UnityEngine.UI.Button resetPlayButton;

	/// <summary>
	/// 是否显示第x个教学关任务提示
	/// </summary>
	public List<bool> hasShowLevelOneTipList = new List<bool>();
	/// <summary>
	/// Both lists are indexed by tip number minus one. The level-one list is asked for tip 7, so it
	/// needs at least seven entries, or indexing throws.
	/// </summary>
	public List<bool> hasShowLevelTwoTipList = new List<bool>();

	/// <summary>
	/// The ResetButtondisable color.
	/// </summary>
	public Color ResetButtondisableColor = Color.white;

	/// <summary>
	/// The eat price.吃掉的钞票
	/// </summary>
	public int eatPrice = 100;
	/// <summary>
	/// The eat num.吃掉的数量
	/// </summary>
	public int eatNum = 0;
	/// <summary>
	/// The reward oil per cent.奖励石油百分比  100是满奖励
	/// </summary>
	public int addOIlPerCent = 10;

	#region ShowLevelTip
	/// <summary>
	/// Each tracked tip shows at most once per session. Calls for another level, or in career mode,
	/// return early, and any target level other than 1 or 2 also returns.
	/// </summary>
	public void ShowLevelTip(int targetLevel, int index)
	{
		if (targetLevel != level || ModeInfo.GetSington().IsInCareerMode)
			return; // track target level

		// The flag is set before loading, so the repeated requests Update makes every frame while
		// the vehicles are close do not spawn copies.
		if (targetLevel == 1 && !hasShowLevelOneTipList[index - 1])
			hasShowLevelOneTipList[index - 1] = true; // track if has show
		else if (targetLevel == 2 && !hasShowLevelTwoTipList[index - 1])
			hasShowLevelTwoTipList[index - 1] = true; // track if has show
		else
			return;

		// For example, level 1 tip 5 loads the resource "LevelTip1_5".
		string tipName = "LevelTip" + targetLevel + "_" + index.ToString();
		Debug.Log("Show " + tipName);
		if (Main.Sington().GetUserData().nowlevel == targetLevel)
		{
			GameObject go = Instantiate(Resources.Load(tipName)) as GameObject; // load tip
			// Renamed so the clone carries the plain resource name instead of Unity's "(Clone)"
			// suffix.
			go.name = tipName;
		}

	}

	/// <summary>
	/// Shows the level tip.
	/// </summary>
	/// <param name="targetLevel">Target level.</param>
	/// <param name="index">Index.</param>
	/// <param name="delay">Delay.</param>
	public void ShowLevelTip(int targetLevel, int index, float delay)
	{
		// The last argument false makes the delay follow Unity's time scale. Unlike the other
		// delayed calls in this class, it does not advance while that scale is zero.
		DOVirtual.DelayedCall(delay, () => ShowLevelTip(targetLevel, index), false);
	}
	#endregion

	/// <summary>
	/// Sets the statics first, so other components' Start methods can reach this rule.
	/// </summary>
	void Awake()
	{
		single = this;
		instanse = this;

		if (unloadBtn != null)
			unloadBtn.gameObject.SetActive(false);

		// startBlack must be assigned. It fades to transparent over 3 s, then BlackPanelChangeOver
		// hides it and restores normal speed.
		startBlack.gameObject.SetActive(true);
		startBlack.DOColor(new Color(0, 0, 0, 0), 3.0f).OnComplete(BlackPanelChangeOver);
	}
	public void BlackPanelChangeOver()
	{
		startBlack.gameObject.SetActive(false);
		TimeManager.scale = 1f;
	}
	/// <summary>
	/// The interstitial call is wrapped so an SDK exception only logs and does not stop level
	/// setup.
	/// </summary>
	void Start()
	{
		try
		{
			SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		}
		catch
		{
			Debug.Log("插入广告 Error");
		}
		// Raises DOTween's pool limits to 1000 tweens and 1000 sequences.
		DOTween.SetTweensCapacity(1000, 1000);
		DoAddObserver();
		// Invoked by method name after 0.1 s, so the string must match PlayMusic exactly.
		Invoke("PlayMusic", 0.1f);
		Initialize_Start();
	}

	/// <summary>
	/// One-shot guard: FixTimeScaleofStart stops acting after the first time it finds the scale at
	/// 0.
	/// </summary>
	public bool fixTimeScaleofStartFlag = true;

	// Game Start
	public void Initialize_Start()
	{

		isInLevelMode = ModeInfo.GetSington().IsInMissionMode;

		if (!EditorLevel)
		{
			if (isInLevelMode)
			{
				// The prefab path comes from the level number, so level 3 loads "Level/Level3".
				// The countdown starts from that level's Time value.
				levelObjectParent = Instantiate(Resources.Load("Level/Level" + Main.Sington().GetUserData().nowlevel)) as GameObject;
				time = Main.Sington().GetNowLevelData(level).Time;
			}
			else
			{
				// Career runs start the timer at 1, and Update then counts it up.
				levelObjectParent = Instantiate(Resources.Load("Level/Career" + Main.Sington().GetUserData().nowScene)) as GameObject;
				time = 1f;
			}
		}
		else
		{
			ingameMission.InitData(Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel));
			levelObjectParent = Instantiate(Resources.Load("Level/Level" + level)) as GameObject;
			time = 1f;
		}
		// The truck must exist first, because InstantiateLoader sets userCar.canControl and
		// SetCameraTarget touches userCarMapPoint.
		InstantiateTruck();
		InstantiateLoader();
		followCamera.ChangeCameraByName(cameraList[nowCameraIndex]);

		// Tips appear about 4 s in (3 s here plus the 1 s delay). Only the call matching the
		// current level passes ShowLevelTip's filter.
		Invoke("DelayShowTip", 3f);
	}

	public void DelayShowTip()
	{
		ShowLevelTip(1, 1, 1f);
		ShowLevelTip(2, 1, 1f);
	}

	/// <summary>
	/// Instantiates the truck.// 运输车
	/// </summary>
	public void InstantiateTruck() // 裝運貨
	{
		// The truck prefab is chosen by the user's nowcar value under "Bus/".
		GameObject go = Instantiate(Resources.Load("Bus/" + Main.Sington().GetUserData().nowcar)) as GameObject;
		userCar = go.GetComponent<RCCCarControllerV2>();
		userCarMapPoint = go.GetComponent<MiniMapPoint>();
		userDumpArea = userCar.GetComponentInChildren<DumpTruckArea>();
		// The truck's pit area starts at value 0 in mission mode and at 1 in other modes.
		if (ModeInfo.GetSington().IsInMissionMode)
		{
			userDumpArea.pitArea.FreshValue(0);

		}
		else
		{
			userDumpArea.pitArea.FreshValue(1);
		}

		// Transfer stays off until LoaderClearMissionOver turns it on.
		userDumpArea.ToggleTransfer(false);
	}
	/// <summary>
	/// Instantiates the loader.真正控制铲车的地方
	/// </summary>
	public void InstantiateLoader()
	{
		userLoader = (Instantiate(Resources.Load("Bus/Loader")) as GameObject).GetComponent<RCCCarControllerV2>();
		loaderAutoLoad = userLoader.gameObject.GetComponent<LoaderAutoLoad>();
		loaderSnowClearer = userLoader.gameObject.GetComponent<SnowClearer>();
		loaderSnowClearer.gameRule = this;
		loaderShovelArea = userLoader.GetComponentInChildren<LoaderArea>();

		// The loader is the vehicle under control at start; the truck stays locked until
		// ChangeVehicle or EndLoaderLoad switches control.
		userLoader.canControl = true;
		userCar.canControl = false;
		userLoaderMapPoint = userLoader.gameObject.GetComponent<MiniMapPoint>();
		SetCameraTarget(userLoader);

		uiCtrl.InitLoaderSlider();
		// Called with null to reset shovelFull to false, the same as when the notification
		// arrives.
		LoaderBeginClearMission(null);
	}

	#region Event

	/// <summary>
	/// Each name-only registration has a method of the same name in this class. The delegate
	/// registrations bind their handlers directly.
	/// </summary>
	public void DoAddObserver()
	{
		NotificationCenter.DefaultCenter.AddObserver(this, "ParkComplete"); // 车停止时
		NotificationCenter.DefaultCenter.AddObserver(this, "BusPeopleGoInOver"); // 人上车胡
		NotificationCenter.DefaultCenter.AddObserver(this, "MissionComplete"); // 任務結束
		NotificationCenter.DefaultCenter.AddObserver(this, "OutSide"); // 出界
		NotificationCenter.DefaultCenter.AddObserver(this, "GoodChange"); // 丟失貨物
		NotificationCenter.DefaultCenter.AddObserver(this, "TransmissionMove"); // 移除運輸地方
		NotificationCenter.DefaultCenter.AddObserver(this, "UnloadThings"); // Truck 货物装载区
		NotificationCenter.DefaultCenter.AddObserver(this, "UnloadOres");
		NotificationCenter.DefaultCenter.AddObserver(this, "EndLoaderUnload"); // 铲车卸货完毕
		NotificationCenter.DefaultCenter.AddObserver(this, "EndLoaderLoad"); // Truck 装货完毕
		NotificationCenter.DefaultCenter.AddObserver(this, "HideArrow"); // 隐藏指针
		NotificationCenter.DefaultCenter.AddObserver(this, "AddGoodMass"); // 增加货物重量
		NotificationCenter.DefaultCenter.AddObserver(this, new System.Action<NotificationCenter.Notification>(ChangeVehicle)); // 改变载具
		NotificationCenter.DefaultCenter.AddObserver(this, new System.Action<NotificationCenter.Notification>(LoaderBeginClearMission)); // Loader 清雪任务开始
		NotificationCenter.DefaultCenter.AddObserver(this, new System.Action<NotificationCenter.Notification>(LoaderClearMissionOver)); // Loader 清雪任务结束
		NotificationCenter.DefaultCenter.AddObserver(this, new System.Action<NotificationCenter.Notification>(LoaderUnloadMissionOver)); // Loader UNLoad雪任务结束
		NotificationCenter.DefaultCenter.AddObserver(this, new System.Action<NotificationCenter.Notification>(DumpTruckBeginUnloadMission)); // Dump Truck 卸雪任务开始
		NotificationCenter.DefaultCenter.AddObserver(this, new System.Action<NotificationCenter.Notification>(DumpTruckUnloadMissionOver)); // Dump Truck 卸雪任务结束
		// Refreshes the arrow target once per second, starting 0.1 s after setup.
		InvokeRepeating("FreashLookTarget", 0.1f, 1);
	}
	/// <summary>
	/// Freashs the look target. 指针更新执行
	/// </summary>
	private void FreashLookTarget()
	{
		// The nearest target is always measured from the truck, even while the loader is driven.
		// In look-other mode, finding nothing sends the arrow back to the main target.
		arrow.lookTarget = ingameMission.GetNearestTarget(userCar.transform, arrowLookOther);
		if (arrowLookOther && arrow.lookTarget == null)
		{
			ChangeToLookMain();
		}
	}
	/// <summary>
	/// Red marks look-other mode and green marks main mode; FreashLookTarget reads the flag this
	/// sets.
	/// </summary>
	public void ChangeToLookOther()
	{
		arrow.ChangeColor(Color.red);
		arrowLookOther = true;
	}
	public void ChangeToLookMain()
	{
		arrow.ChangeColor(Color.green);
		arrowLookOther = false;
	}
	/// <summary>
	/// Sets the camera target.  设置汽车自身的中心
	/// </summary>
	/// <param name="carController">Car controller.</param>
	void SetCameraTarget(RCCCarControllerV2 carController)
	{
		// Each vehicle prefab needs a child named exactly "CameraTarget" for the camera to follow
		// it.
		followCamera.target = carController.transform.FindChild("CameraTarget");

		// Only the vehicle being followed keeps its minimap point enabled.
		if (carController == userCar)
		{
			userCarMapPoint.enabled = true;
		}
		else
		{
			userCarMapPoint.enabled = false;
		}
		if (carController == userLoader)
		{
			userLoaderMapPoint.enabled = true;
		}
		else
		{
			userLoaderMapPoint.enabled = false;
		}
		// Reapplies the current view, so a first-person view belonging to the vehicle not under
		// control is skipped.
		SetCameraView(nowCameraIndex);
	}
	public void TargetChangeOver()
	{
	}
	#endregion



	#region Camera

	void PlayMusic()
	{
		if (ModeInfo.GetSington().IsInMissionMode)
		{
			PlayBGM("InGame");

		}
		else
		{
			PlayBGM("Career");
		}
	}

	void PlayBGM(string MusicName)
	{
		// Starts the playlist when it is not playing, or when a different playlist is loaded.
		if (DarkTonic.MasterAudio.MasterAudio.OnlyPlaylistController.PlaylistState != DarkTonic.MasterAudio.PlaylistController.PlaylistStates.Playing)
			DarkTonic.MasterAudio.MasterAudio.StartPlaylist("~only~", MusicName);
		if (DarkTonic.MasterAudio.MasterAudio.OnlyPlaylistController.PlaylistName != MusicName)
			DarkTonic.MasterAudio.MasterAudio.StartPlaylist("~only~", MusicName);
	}

	/// <summary>
	/// Only acts while the flag is set. A call that finds the scale at 0 resets it to 1 and clears
	/// the flag, and calls at any other scale leave the flag set.
	/// </summary>
	public void FixTimeScaleofStart()
	{
		if (fixTimeScaleofStartFlag)
		{
			if (TimeManager.scale == 0)
			{
				TimeManager.scale = 1;
				fixTimeScaleofStartFlag = false;
			}
		}
	}

	/// <summary>
	/// In level mode the timer runs only while some vehicle can be controlled, so locked phases
	/// such as unloading pause the countdown.
	/// </summary>
	void Update()
	{
		if (!EditorLevel && isInLevelMode)
		{
			if (time > 0)
			{
				if (userCar.canControl || userLoader.canControl)
					time -= Time.deltaTime;
			}
		}
		else
			time += Time.deltaTime;

		// isFail makes the time-out fire once and blocks it after a crash. For example, time 0.01
		// minus a 0.02 frame gives -0.01 and fails. The delayed ShowFail ignores the time scale by
		// default.
		if (time <= 0 && !isFail) // 超时
		{
			isFail = true;
			uiCtrl.ShowInfo("Time Out!");
			DOVirtual.DelayedCall(1f, ShowFail);
			DarkTonic.MasterAudio.MasterAudio.PlaySound("TimeOut");
		}

		// The closeness tip check runs only on level 1.
		if(level == 1)
		{
			currentTruckDistance = userLoader.transform.position - userCar.transform.position;
			if (currentTruckDistance.magnitude <= truckCloseDistance && loaderSnowClearer.shovelFull)
			{
				ShowLevelTip(1,5,0.1f);
			}
		}


		ResetButtonState();
	}
	#region Fail
	/// <summary>
	/// Polls every 0.5 s until the player has at least SavemePanel.price money or an ad is
	/// available, then opens the save-me panel.
	/// </summary>
	void ShowFail()
	{
		if (Main.Sington().GetUserData().money >= SavemePanel.price || savemePanel.HasAd)
		{
			savemePanel.ShowPanel();
		}
		else
		{
			DOVirtual.DelayedCall(0.5f, ShowFail);//不够钱再次显示
		}
	}

	/// <summary>
	/// Pauses music, freezes the game and opens the fail screen.
	/// </summary>
	public void ShowFailUI()
	{
		DarkTonic.MasterAudio.MasterAudio.PauseAllPlaylists();
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		TimeManager.scale = 0;
		uiCtrl.OpenFail();
	}
	#endregion
	#region NTCtr

	/// <summary>
	/// Raises the park complete event.   车停稳，功能结束
	/// </summary>
	/// <param name="note">Note.</param>
	void ParkComplete(NotificationCenter.Notification note)
	{
		followCamera.ChangeCameraByName("Camera2");
		userCar.canControl = false;
	}

	/// <summary>
	/// Raises the out side event    出界
	/// </summary>
	/// <param name="note">Note.</param>
	void OutSide(NotificationCenter.Notification note)
	{
		// Moves the truck's center of mass up to local (0, 5, 0). The isFail check comes before
		// isFail is set, so ShowOutSideOver is scheduled only on the first failure.
		followCamera.ChangeCameraByName("Dead");
		userCar.canControl = false;
		if (!isFail)
			Invoke("ShowOutSideOver", 1.5f);
		TimeManager.scale = 0.5f;
		userCar.GetComponent<Rigidbody>().centerOfMass = new Vector3(0, 5, 0);
		isFail = true;
	}
	/// <summary>
	/// Raises the good change event. 物品变化
	/// </summary>
	/// <param name="note">Note.</param>
	void GoodChange(NotificationCenter.Notification note)
	{
		// The sender must be a GoodTriger, or the cast throws InvalidCastException.
		nowGoods = ((GoodTriger)note.sender).totleGoods;
		uiCtrl.FreashGoodData(" " + ((GoodTriger)note.sender).totleGoods + " t");
	}
	void ShowGoodLoseOver()
	{
		if (nowGoods == 0)
		{
			isFail = true;
			uiCtrl.ShowInfo("All the goods lost!");
			DOVirtual.DelayedCall(2f, ShowFail);
			DarkTonic.MasterAudio.MasterAudio.PlaySound("TimeOut");
		}
	}
	/// <summary>
	/// Shows the out side over event.
	/// </summary>
	void ShowOutSideOver()
	{
		// Shared by OutSide and DeadAndSetCameraFix; the fail flow continues 2 s later.
		TimeManager.scale = 0.5f;
		uiCtrl.ShowInfo("Your vehicle crashed!");
		DOVirtual.DelayedCall(2f, ShowFail);
		DarkTonic.MasterAudio.MasterAudio.PlaySound("TimeOut");
	}

	/// <summary>
	/// Raises the bus people go in event.   乘客坐入车辆
	/// </summary>
	/// <param name="note">Note.</param>
	void BusPeopleGoInOver(NotificationCenter.Notification note)
	{
		// Returns control to the truck and counts one mission off. The final point opens only when
		// the count reaches exactly 0, so a count of 2 opens it on the second call.
		userCar.canControl = true;
		followCamera.ChangeCameraByName(cameraList[nowCameraIndex]);
		missionCount--;
		if (missionCount == 0)
		{
			finalPoint.SetActive(true);
		}
	}

	/// <summary>
	/// Loaders the begin clear mission.
	/// </summary>
	/// <param name="note">Note.</param>
	public void LoaderBeginClearMission(NotificationCenter.Notification note)
	{
		loaderSnowClearer.shovelFull = false;
	}

	/// <summary>
	/// Raises the tip button click event.
	/// </summary>
	/// <param name="note">Note.</param>
	public void OnTipButtonClick(NotificationCenter.Notification note)
	{
		uiCtrl.OnTriggerTipEvent(note.name);
	}

	/// <summary>
	/// Loaders the clear mission over. 铲车清雪任务完成后 
	/// </summary>
	/// <param name="note">Note.</param>
	public void LoaderClearMissionOver(NotificationCenter.Notification note)
	{
		// Marks the shovel as full, fills the shovel pit to 1 and locks the slider. It also
		// enables truck transfer so the load can move across, then shows tip 4.
		UITween.ShowTween("ShovelSliderMask");
		loaderShovelArea.pitArea.FreshValue(1);
		loaderSnowClearer.shovelFull = true;
		uiCtrl.ToggleLoaderSliderControl(false);
		ShowLevelTip(1, 4, 1f);
		userDumpArea.ToggleTransfer(true);
		uiCtrl.ChangeToHide();
	}



	/// <summary>
	/// Loaders the begin unload mission.
	/// </summary>
	/// <param name="note">Note.</param>
	public void LoaderBeginUnloadMission(NotificationCenter.Notification note)
	{
		// Locks the loader and switches the UI into shovel mode with the shovel-up control hidden.
		userLoader.canControl = false;
		uiCtrl.ToggleControlRoot(false);
		uiCtrl.ChangeToShovel();
		uiCtrl.ToggleShovlUp(false);
	}


	/// <summary>
	/// Loaders the unload mission over. 铲车卸货完工之后
	/// </summary>
	/// <param name="note">Note.</param>
	public void LoaderUnloadMissionOver(NotificationCenter.Notification note)
	{
		// Reverses LoaderBeginUnloadMission and the clear step: control returns, the shovel
		// empties, truck transfer turns off and tip 7 shows.
		uiCtrl.ToggleControlRoot(true);
		loaderSnowClearer.shovelFull = false;
		userLoader.canControl = true;

		ShowLevelTip(1, 7, 1f);
		userDumpArea.ToggleTransfer(false);
		uiCtrl.ChangeToCrank();
	}

	/// <summary>
	/// Dumps the truck begin unload mission.      卡车卸货开始任务
	/// </summary>
	/// <param name="note">Note.</param>
	public void DumpTruckBeginUnloadMission(NotificationCenter.Notification note)
	{
		UnloadThings();
	}

	/// <summary>
	/// Dumps the truck unload mission over.       卡车装卸货要求完成
	/// </summary>
	/// <param name="note">Note.</param>
	public void DumpTruckUnloadMissionOver(NotificationCenter.Notification note)
	{
		// Each finished truck unload adds one to missionCount and refreshes the mission display.
		unLoadOver = true;
		missionCount++;
		uiCtrl.missionInfo.FreshInfo(missionCount);
	}




	/// <summary>
	/// Changes the vehicle.     改变目前控制的车辆 
	/// </summary>
	/// <param name="note">Note.</param>
	public void ChangeVehicle(NotificationCenter.Notification note)
	{
		// null is truck, not null is loader

		bool isTruck = note == null;
		// A null note selects the truck. Any posted notification, such as the one from
		// ChangeToLoader, selects the loader.
		uiCtrl.ChangeVehicle(isTruck);
		userCar.canControl = isTruck;
		userLoader.canControl = !isTruck;
		SetCameraTarget(isTruck ? userCar : userLoader);
		uiCtrl.ToggleLoaderSliderControl(!isTruck);
		if (isTruck)
			SetCameraTarget(userCar);
		else
			SetCameraTarget(userLoader);

		// Posted after control and camera have switched.
		NotificationCenter.DefaultCenter.PostNotification(this, "FreshAirCollider");
	}
	public void ChangeToLoader()
	{
		NotificationCenter.DefaultCenter.PostNotification(this, "ChangeVehicle");
	}
	public void ChangeToTruck()
	{
		// Calls the handler directly with null, which selects the truck.
		this.ChangeVehicle(null);
	}

	/// <summary>
	/// Raises the mission complete event.
	/// </summary>
	/// <param name="note">Note.</param>
	void MissionComplete(NotificationCenter.Notification note)
	{
		// Sets hasWin, halves speed and plays the win sound. After 2 s, mission mode opens
		// ShowWinUI and any other mode runs ExitMission.
		if (ModeInfo.GetSington().IsInMissionMode)
		{
			SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		}
		hasWin = true;
		TimeManager.scale = 0.5f;
		DarkTonic.MasterAudio.MasterAudio.StopAllPlaylists();
		DarkTonic.MasterAudio.MasterAudio.PlaySound("LevelComplete");
		if (ModeInfo.GetSington().IsInMissionMode)
		{
			DOVirtual.DelayedCall(2f, ShowWinUI);
		}
		else
		{
			DOVirtual.DelayedCall(2f, ExitMission);
		}
	}

	void TransmissionMove()
	{
		TransmissionControl.GetInstance().inMoving = true;
		userCar.canControl = false;
		// Both objects are looked up by name, so the scene must hold active objects named
		// "ArrowCube" and "GoodTriger".
		GameObject.Find("ArrowCube").GetComponent<ArrowTriger>().ChangeTargetToExit();
		GameObject.Find("GoodTriger").GetComponent<GoodTriger>().FenLi();
	}

	void UnloadThings()
	{
		CheckGoodsCount();
		// With a button, unloading waits for the player; without one, it starts at once.
		if (unloadBtn != null)
		{
			unloadBtn.gameObject.SetActive(true);
		}
		else
		{
			PressUnloadBtn();
		}
	}

	void CheckGoodsCount()
	{
		userCar.canControl = false;
	}
	#endregion

	#region UI

	/// <summary>
	/// Awards stars by remaining time. With thresholds of 30, 50 and 70 and 55 s left, the result
	/// is 2 stars and a showWinDelay of 1.6. Money rewards count only stars beyond those already
	/// stored. For example, 1 stored star raised to 2 gives stardiff 1, and nowStars is saved as 2.
	/// </summary>
	void ShowWinUI()
	{
		TimeManager.scale = 0;
		uiCtrl.OpenWin();
		UITween.SetTweenHide("winOver");
		UITween.SetTweenHide("Star1");
		UITween.SetTweenHide("Star2");
		UITween.SetTweenHide("Star3");
		// 在指定时间到始时，提高因素和奖励都会递增
		int stars = 0;
		float showWinDelay = 1;
		GameDataEditor.GDELevelDataData leveldata = Main.Sington().GetNowLevelData(this.level);
		if (time > leveldata.g1st)
		{
			showWinDelay += 0.3f;
			UITween.ShowTween("Star1");
			DarkTonic.MasterAudio.MasterAudio.PlaySound("level_star1", 1f, 1f, 1f);
			stars++;
		}
		if (time > Main.Sington().GetNowLevelData(this.level).g2st)
		{
			UITween.ShowTween("Star2");
			showWinDelay += 0.3f;
			DarkTonic.MasterAudio.MasterAudio.PlaySound("level_star2", 1f, 1f, 1.5f);
			stars++;
		}
		if (time > Main.Sington().GetNowLevelData(this.level).g3st)   
		{
			UITween.ShowTween("Star3");
			showWinDelay += 0.3f;
			DarkTonic.MasterAudio.MasterAudio.PlaySound("level_star3", 1f, 1f, 2f);
			stars++;
		}
		int cmoney = 0;
		int stardiff = 0;
		if (stars > Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars)
		{
			stardiff = stars - Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars;
			// 差异计算加成 
			cmoney = (stars - Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars) * Main.Sington().GetNowLevelData(this.level).money;
			Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars = stars;
		}
		currentLevelGoodsRation = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).itemBounsRatio;
		// 存储关卡信息
		if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) != null)
			Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).isunlcok = true;
		Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).isCompleted = true;
		// The remaining time is truncated to an int for the reward display.
		uiCtrl.SetRewardInfo(Main.Sington().GetNowLevelData(this.level).money, stardiff, currentLevelGoodsRation, (int)time);

		// 可以做一些1-2s的演出
		DOVirtual.DelayedCall(showWinDelay, () => UITween.ShowTween("winOver"));
		TimeManager.scale = 0;
	}

	public void ShowRateOver()
	{
		// Reports the level number as a string, and the callback reveals the "RateOver" tween.
		RatemeLevelHandler.GetInstance().CompleteLevel(level.ToString(), () => {
			UITween.SetTweenTarget("RateOver");
		});
		SetNextButton();
	}

	public void ExitMission()
	{
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		// The scene is marked passed only on a win. The reward line shows 1 for a win or 0, plus
		// the scene reward and the eaten-cash values.
		if (hasWin)
			Main.Sington().GetNowScenelData(Main.Sington().GetUserData().nowScene).isPass = true;
		uiCtrl.OpenResult();
		uiCtrl.SetCareerRewardInfo(hasWin ? 1 : 0, Main.Sington().GetNowScenelData(Main.Sington().GetUserData().nowScene).completeReward, eatPrice, eatNum);
	}

	/// <summary>
	/// Next and restart are hidden together in three cases: the level has unclaimed reward items,
	/// no next level exists in the same scene, or the garage tip is unseen while
	/// FirstPurchaseSingleton reports its button state.
	/// </summary>
	public void SetNextButton()
	{
		bool hasNextButton = true;
		GameDataEditor.GDELevelDataData playerData = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel);
		if (playerData.levelRewardItems.Count > 0 && !playerData.hadRewarded)
		{
			hasNextButton = false;
		}
		if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null || Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).belongscene != Main.Sington().GetUserData().nowScene)
		{
			hasNextButton = false;
		}
		if (PlayerPrefs.GetInt("ShowGarageTip1", 0) < 1 && FirstPurchaseSingleton.instance.CheckButtonState())
		{
			hasNextButton = false;
		}
		uiCtrl.nextlevelButton.SetActive(hasNextButton);
		uiCtrl.restartButton.SetActive(hasNextButton);
	}

	/// <summary>
	/// Editor context-menu helper that reports a random level id to the rating handler.
	/// </summary>
	[ContextMenu("AddLevelId")]
	public void AddLevelId()
	{
		RatemeLevelHandler.GetInstance().CompleteLevel(UnityEngine.Random.Range(int.MinValue, int.MaxValue).ToString(), () => {
			MessageBox.ShowTip("Show Button", "OK", null);
		});
	}

	void HitSomeThing(NotificationCenter.Notification note)
	{
	}
	#endregion



	/// <summary>
	/// Ignored while neither vehicle is controlled. Otherwise it steps to the next view, and
	/// SetCameraView wraps it, so with 4 cameras index 3 becomes 4 and then 0.
	/// </summary>
	public void CameraNextChange()
	{
		if (!userCar.canControl && !userLoader.canControl) // not controling
			return;

		nowCameraIndex++;
		SetCameraView(nowCameraIndex);
	}
	/// <summary>
	/// Works on nowCameraIndex, wrapping it to 0 when it reaches cameraList.Length.
	/// </summary>
	void SetCameraView(int targetViewIndex)
	{
		if (nowCameraIndex == cameraList.Length)
		{
			nowCameraIndex = 0;
		}
		SmoothFollowData viewData = followCamera.ReturnCamera(cameraList[nowCameraIndex]);
		// A name with no matching view is skipped by advancing to the next entry.
		if (viewData == null)
		{ // 没有相关摄像机
			CameraNextChange(); // 直接跳到下一个
			return;
		}
		// First-person views whose names contain "Truck" or "Loader" are skipped while that
		// vehicle cannot be controlled.
		if (viewData.isFirstPerson)
		{ // 如果是是第一人称 同时是否对应载具可控
			if (!userCar.canControl && viewData.name.Contains("Truck"))
			{ // 如果不是卡车控制 则 
				CameraNextChange();
			}

			if (!userLoader.canControl && viewData.name.Contains("Loader"))
			{
				CameraNextChange();
			}
		}

		followCamera.ChangeCameraByName(cameraList[nowCameraIndex]);
	}

	public void ChangeToNoraml()
	{
		followCamera.ChangeCameraByName(cameraList[nowCameraIndex]);
	}
	#endregion



	/// <summary>
	/// Pause is refused while neither vehicle is controlled and after a win.
	/// </summary>
	public void ShowPause()
	{
		if (!userCar.canControl && !userLoader.canControl)
			return;
		if (hasWin)
		{
			return;
		}
		SDKManager.Instance().ShowInterstitialAds(SDKManager.InterstitialAdsType.InterstitialAd);
		TimeManager.scale = 0;
		uiCtrl.OpenPause();
	}
	public void HidePause()
	{
		TimeManager.scale = 1;
		uiCtrl.ClosePause();
	}
	public void OnMenu()
	{
		// Each scene change restores the scale to 1 first, so a paused or slowed state does not
		// carry into the next scene.
		TimeManager.scale = 1;
        Loading.LoadScene("Garage");
	}

	public void OnLevelSelect()
	{
		TimeManager.scale = 1;
        Loading.LoadScene("Garage");
	}

	public void OnReset()
	{
		TimeManager.scale = 1;
		Loading.LoadScene(Application.loadedLevelName);
	}

	public void OnNextLevel()
	{
		TimeManager.scale = 1;
		// Uses the same next-level test as SetNextButton and falls back to the garage. Otherwise
		// it advances nowlevel and reloads the in-game scene.
		if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null || Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1).belongscene != Main.Sington().GetUserData().nowScene)
		{
            Loading.LoadScene("Garage");
            return;
		}

		Main.Sington().GetUserData().nowlevel = Main.Sington().GetUserData().nowlevel + 1;
        Loading.LoadScene("ingame");
	}
	public void OnGarage()
	{
		TimeManager.scale = 1;
        Loading.LoadScene("Garage");
	}


	public void PressUnloadBtn()
	{
        UITween.SetTweenHide("UnLoadff");
		// The truck needs a TruckAni component. The button is disabled so it cannot be pressed a
		// second time.
		userCar.GetComponent<TruckAni>().Open();
		if (unloadBtn != null)
			unloadBtn.interactable = false;
		followCamera.ChangeCameraByName("Camera5");
	}

	public void ToggleActionCameraView(ActionFlags actionViewFlag)
	{
	}

	public void EndLoaderUnload(NotificationCenter.Notification note)
	{

	}

	public void EndLoaderLoad(NotificationCenter.Notification note)
	{
		// Hands control back to the loader and points the arrow from the loader to the truck.
		// Update is called by hand so the arrow moves to its new position at once.
		userLoader.canControl = true;
		userCar.canControl = false;
		SetCameraTarget(userLoader);
		arrowTrigger.GetArrowComponent.followtarget = userLoader.transform;
		arrowTrigger.GetArrowComponent.target = userCar.transform;
		arrowTrigger.GetArrowComponent.isloaderTarget = true;
		NotificationCenter.DefaultCenter.PostNotification(this, "FreshAirCollider");
		arrowTrigger.GetArrowComponent.Update(); // fresh arrow pos
	}

	public void UnloadOres(NotificationCenter.Notification note) // 卸载土石的时候
	{
		// Ore copies are cleared after 0.4 s and "Show" follows at 0.5 s, both alongside a 0.5 s
		// fade.
		DOVirtual.DelayedCall(0.4f, () =>
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "DestroyOreInstances"); // 卸完了土石，清除copy
		});
		DOVirtual.DelayedCall(0.5f, () =>
		{
			NotificationCenter.DefaultCenter.PostNotification(this, "Show"); // 准备点亮checkBox
		});
		FadeEffect.DoFade(0.5f);
	}

	public void HideArrow(NotificationCenter.Notification note)
	{
		// Clearing both targets and the loader flag detaches the arrow.
		arrowTrigger.GetArrowComponent.followtarget = null;
		arrowTrigger.GetArrowComponent.target = null;
		arrowTrigger.GetArrowComponent.isloaderTarget = false;
	}
	public void AddGoodMass()
	{
		// Adds 0.1 per notification, so ten notifications give about 1.0 in floating point.
		nowGoodsMass += 0.1f;
	}

	public void ResetPosition()
	{

	}

	public bool CanResetPosition()
	{
		if (!userCar.canControl) // not user car
			return false;
		// A zero vector means no reset point is set, so a point recorded exactly at the world
		// origin also counts as unset.
		if (resetPosition == Vector3.zero) // not set data
			return false;
		return true;
	}
	public void ResetButtonState()
	{
	}

	public float roadSnowClearMaxHeighOffset = 0.2f;

	/// <summary>
	/// Stops music and leaves 0.1 s before the death camera and fail flow start.
	/// </summary>
	public void CarDead()
	{
		DarkTonic.MasterAudio.MasterAudio.StopAllPlaylists();
		Invoke("DeadAndSetCameraFix", 0.1f);

	}
	/// <summary>
	/// Like OutSide, but it locks and lifts the center of mass on both the truck and the loader.
	/// </summary>
	void DeadAndSetCameraFix()
	{
		followCamera.ChangeCameraByName("Dead");
		userCar.canControl = false;
		userLoader.canControl = false;
		if (!isFail)
			Invoke("ShowOutSideOver", 1.5f);
		TimeManager.scale = 0.5f;
		userCar.GetComponent<Rigidbody>().centerOfMass = new Vector3(0, 5, 0);
		userLoader.GetComponent<Rigidbody>().centerOfMass = new Vector3(0, 5, 0);
		isFail = true;
	}

	public void EatGuide(bool isMoney)
	{
		// Each cash pickup raises eatNum, which ExitMission reports. An oil pickup shows
		// addOIlPerCent.
		if (isMoney)
		{
			eatNum = eatNum + 1;
			uiCtrl.ShowCashReward(100);
		}
		else
		{
			uiCtrl.ShowOilReward(addOIlPerCent);
		}
	}
}
