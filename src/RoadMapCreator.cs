/*
 * Builds a road track from prefab pieces on a grid of 130-unit cells, all parented under this
 * object. CrearWorld and CreateCareerMap generate a chain in which each piece enters along the
 * previous piece's outMapVec. They record each piece's name, position and angle in the parallel
 * lists mapsName, mapsPosition and mapsAnlge. CreatLevel rebuilds the track from those saved
 * lists. Clear must run before generating, since nowIndex, nowVec and the lists otherwise carry
 * over.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class RoadMapCreator : MonoBehaviour
{
	public RoadLoader loader;
	List<GameObject> maps;
	public int easyCount;
	public int mediumCount;
	public int hardCount;
	private int easyCountSave;
	private int mediumCountSave;
	private int hardCountSave;
	public GameObject startMap;
	public GameObject endMap;
	public List<Vector2> mapIndex = new List<Vector2>();
	public List<Map> loadmap = new List<Map>();
	/// <summary>
	/// Current grid cell; a cell (x, y) sits at world position (x*130, 0, y*130).
	/// </summary>
	public Vector2 nowVec = Vector2.zero;
	public int roadNumber = 10;
	public int nowIndex;
	/// <summary>
	/// Entry i of mapsName, mapsPosition and mapsAnlge describes the same piece, so the three lists
	/// are filled and cleared together.
	/// </summary>
	public List<string> mapsName;
	public List<Vector3> mapsPosition;
	public List<Vector3> mapsAnlge;
	public Vector3 startMapPosition;
	public Vector3 endMapPosition;
	public Vector3 startMapAngle;
	public Vector3 endMapAngle;
	public float BestTime;
	public bool autoCreat = true;
	public int weather;
	public string scenename = "scene1";

	private void Start()
	{
		if (autoCreat)
		{
			CreatLevel();
			if (gameObject.GetComponent<EasyPrefabNode>() != null)
				gameObject.GetComponent<EasyPrefabNode>().LoadAsset();
		}
	}

	[ContextMenu("加载关卡")]
	public void LoadLevel()
	{
		CreatLevel();
	}

	/// <summary>
	/// Play mode takes the level from the user's nowlevel. The editor parses it from this object's
	/// name after dropping five characters, so a name like Level7 gives 7, and a non-integer
	/// remainder throws. Existing children are not removed first.
	/// </summary>
	public void CreatLevel()
	{
		RoadGroup roadGroup = default(RoadGroup);
		if (Application.isPlaying)
		{
			roadGroup = loader.GetMap(Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).belongscene);
		}
		else
		{
			roadGroup = loader.GetMap(Main.Sington().GetNowLevelData(int.Parse(base.gameObject.name.Remove(0, 5))).belongscene);
		}
		maps = roadGroup.roads;
		startMap = roadGroup.startRoad;
		endMap = roadGroup.endRoad;
		// Each prefab whose name matches a saved entry is placed there, so a shared name places
		// several pieces and an unmatched name places none.
		for (int i = 0; i < mapsName.Count; i++)
		{
			for (int j = 0; j < maps.Count; j++)
			{
				if (mapsName[i] == maps[j].name)
				{
					GameObject piece = Instantiate(maps[j], mapsPosition[i], Quaternion.Euler(mapsAnlge[i]));
					piece.transform.parent = base.transform;
				}
			}
		}
		GameObject startPiece = Instantiate(startMap, startMapPosition, Quaternion.Euler(startMapAngle));
		startPiece.transform.parent = base.transform;
		GameObject endPiece = Instantiate(endMap, endMapPosition, Quaternion.Euler(endMapAngle));
		endPiece.transform.parent = base.transform;
	}

	[ContextMenu("清空关卡")]
	public void ClearAllChild()
	{
		// Inactive children are not collected by this call.
		Transform[] children = base.transform.GetComponentsInChildren<Transform>();
		for (int i = 0; i < children.Length; i++)
		{
			// Children already destroyed along with their parent compare equal to null here and
			// are skipped.
			if (children[i] != null && children[i] != base.transform)
			{
				DestroyImmediate(children[i].gameObject);
			}
		}
	}

	[ContextMenu("创建随机地图")]
	private void CrearWorld()
	{
		Clear();
		easyCountSave = easyCount;
		mediumCountSave = mediumCount;
		hardCountSave = hardCount;
		int attemptsLeft = 20;
		// Each CreatOne call places one piece or none, and the 20-call cap bounds the loop, so the
		// track can hold fewer pieces than the quotas allow.
		while (easyCountSave >= 0 && mediumCountSave >= 0 && hardCountSave >= 0)
		{
			CreatOne();
			attemptsLeft--;
			if (attemptsLeft <= 0)
			{
				break;
			}
		}
		Map piece = Instantiate(loader.GetMap(Main.Sington().GetNowLevelData(int.Parse(base.gameObject.name.Remove(0, 5))).belongscene).startRoad, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		// If no piece was placed, the start piece is also the last entry, so its own outMapVec
		// places the end piece.
		loadmap.Insert(0, piece);
		piece.transform.parent = base.transform;
		startMapPosition = piece.transform.position;
		startMapAngle = piece.transform.eulerAngles;
		// The end piece takes the cell one step past the last exit: cell (2,3) with outMapVec
		// (1,0) gives cell (3,3), at (390,0,390), turned 270 degrees.
		nowVec += loadmap[loadmap.Count - 1].outMapVec;
		piece = Instantiate(loader.GetMap(Main.Sington().GetNowLevelData(int.Parse(base.gameObject.name.Remove(0, 5))).belongscene).endRoad, new Vector3(nowVec.x * 130f, 0f, nowVec.y * 130f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		if (loadmap[loadmap.Count - 1].outMapVec.x == 1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 270f, 0f);
		}
		if (loadmap[loadmap.Count - 1].outMapVec.x == -1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		}
		if (loadmap[loadmap.Count - 1].outMapVec.y == 1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		}
		if (loadmap[loadmap.Count - 1].outMapVec.y == -1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
		loadmap.Add(piece);
		piece.transform.parent = base.transform;
		endMapPosition = piece.transform.position;
		endMapAngle = piece.transform.eulerAngles;
		// Five generated pieces give 65.
		BestTime = mapsName.Count * 13;
	}

	private void Clear()
	{
		nowIndex = 0;
		nowVec = Vector2.zero;
		for (int i = 0; i < loadmap.Count; i++)
		{
			if (loadmap[i] != null)
			{
				DestroyImmediate(loadmap[i].gameObject);
			}
		}
		mapIndex.Clear();
		loadmap.Clear();
		mapsName.Clear();
		mapsPosition.Clear();
		mapsAnlge.Clear();
	}

	/// <summary>
	/// Editor mode draws from the level named by this object, play mode from scenename. Quota is
	/// spent per flag: an unflagged piece costs nothing, and one flagged easy and hard costs one of
	/// each.
	/// </summary>
	private void CreatOne()
	{
		maps = new List<GameObject>();
		if (!Application.isPlaying)
		{
			maps = loader.GetMap(Main.Sington().GetNowLevelData(int.Parse(base.gameObject.name.Remove(0, 5))).belongscene).roads;
		}
		else
		{
			maps = loader.GetMap(scenename).roads;
		}
		int index = Random.Range(0, maps.Count);
		// Nothing is spent on a piece unless every quota it is flagged for has room.
		if (maps[index].GetComponent<Map>().easy && easyCountSave <= 0 || maps[index].GetComponent<Map>().medium && mediumCountSave <= 0 || maps[index].GetComponent<Map>().hard && hardCountSave <= 0)
		{
			return;
		}
		if (maps[index].GetComponent<Map>().easy)
		{
			if (easyCountSave <= 0)
			{
				return;
			}
			easyCountSave--;
		}
		if (maps[index].GetComponent<Map>().medium)
		{
			if (mediumCountSave <= 0)
			{
				return;
			}
			mediumCountSave--;
		}
		if (maps[index].GetComponent<Map>().hard)
		{
			if (hardCountSave <= 0)
			{
				return;
			}
			hardCountSave--;
		}
		Vector2 inVec;
		// The first piece enters along +y, landing in cell (0,1) at (0,0,130), one cell ahead of
		// the start piece at the origin.
		if (nowIndex == 0)
		{
			inVec = new Vector2(0f, 1f);
		}
		else
		{
			inVec = loadmap[loadmap.Count - 1].outMapVec;
		}
		nowVec += inVec;
		Map piece = Instantiate(maps[index], new Vector3(nowVec.x * 130f, 0f, nowVec.y * 130f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		piece.gameObject.name = maps[index].name;
		// Transform values are saved after this call, so they reflect whatever it changes, and
		// this piece's outMapVec becomes the next piece's entry.
		piece.ChooseRotateRandom(inVec);
		piece.transform.parent = base.transform;
		loadmap.Add(piece);
		mapIndex.Add(nowVec);
		mapsName.Add(piece.gameObject.name);
		mapsPosition.Add(piece.transform.position);
		mapsAnlge.Add(piece.transform.eulerAngles);
		nowIndex++;
	}

	/// <summary>
	/// Places every road prefab once: the loop runs the original count of times and CreateCareerOne
	/// removes each prefab it uses. BestTime is not updated here.
	/// </summary>
	public void CreateCareerMap(string scenename)
	{
		Clear();
		maps = null;
		// A separate list, so removals leave the loader's roads list intact.
		maps = new List<GameObject>();
		if (maps == null || maps.Count == 0)
		{
			maps.AddRange(loader.GetMap(scenename).roads);
		}
		int i = 0;
		for (int count = maps.Count; i < count; i++)
		{
			CreateCareerOne();
		}
		Map piece = Instantiate(loader.GetMap(scenename).startRoad, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		loadmap.Insert(0, piece);
		piece.transform.parent = base.transform;
		startMapPosition = piece.transform.position;
		startMapAngle = piece.transform.eulerAngles;
		nowVec += loadmap[loadmap.Count - 1].outMapVec;
		piece = Instantiate(loader.GetMap(scenename).endRoad, new Vector3(nowVec.x * 130f, 0f, nowVec.y * 130f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		if (loadmap[loadmap.Count - 1].outMapVec.x == 1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 270f, 0f);
		}
		if (loadmap[loadmap.Count - 1].outMapVec.x == -1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
		}
		if (loadmap[loadmap.Count - 1].outMapVec.y == 1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		}
		if (loadmap[loadmap.Count - 1].outMapVec.y == -1f)
		{
			piece.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
		loadmap.Add(piece);
		piece.transform.parent = base.transform;
		endMapPosition = piece.transform.position;
		endMapAngle = piece.transform.eulerAngles;
	}

	public void CreateCareerOne()
	{
		int index = Random.Range(0, maps.Count);
		Vector2 inVec;
		if (nowIndex == 0)
		{
			inVec = new Vector2(0f, 1f);
			// The first career piece is always the list's first prefab; later pieces are random
			// among those left.
			index = 0;
		}
		else
		{
			inVec = loadmap[loadmap.Count - 1].outMapVec;
		}
		nowVec += inVec;
		Map piece = Instantiate(maps[index], new Vector3(nowVec.x * 130f, 0f, nowVec.y * 130f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		piece.gameObject.name = maps[index].name;
		piece.ChooseRotateRandom(inVec);
		piece.transform.parent = base.transform;
		loadmap.Add(piece);
		mapIndex.Add(nowVec);
		mapsName.Add(piece.gameObject.name);
		mapsPosition.Add(piece.transform.position);
		mapsAnlge.Add(piece.transform.eulerAngles);
		nowIndex++;
		maps.RemoveAt(index);
	}
}
