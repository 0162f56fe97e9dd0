/*
 * Road tile that picks a random exit for a given entry direction, using entry/exit tables read
 * from a straight or 90-degree road prefab in Resources, and combines its children for static
 * batching shortly after Awake.
 */
using UnityEngine;

[System.Serializable]
public class MapData
{
	public Vector2 inMap;
	/// <summary>
	/// outRotate and outMap are parallel arrays, one yaw and one exit direction per possible exit,
	/// so they must have the same length.
	/// </summary>
	public float [] outRotate;
	public Vector2 [] outMap;
	
}

public class Map : MonoBehaviour {
	public bool easy;
	public bool medium;
	public bool hard;
	Renderer [] renderers;
	public MapData[] mapDatas;
	public bool is90;
	public Vector2 outMapVec;
	public GameObject guideGameobject;
	
	// Use this for initialization
	void Awake () {
		renderers = GetComponentsInChildren<Renderer>();
		// The delay lets the tile be positioned before its children are combined, because static
		// batching fixes their placement.
		Invoke("BatchObj",0.1f);
	}
	void Start () {
	}
	
	void BatchObj(){
		StaticBatchingUtility.Combine(gameObject);
	}

	void SetDisVisibal(){
		for(int i =0;i<renderers.Length;i++)
		{
			renderers[i].enabled = false;
		}
	}
	
	public void ChooseRotateRandom(Vector2 mapVec)
	{
		if(!is90)
			mapDatas = Resources.Load<GameObject>("RoadMapData/0Road").GetComponent<Map>().mapDatas;
		else
			mapDatas = Resources.Load<GameObject>("RoadMapData/90Road").GetComponent<Map>().mapDatas;
		for(int i =0;i<mapDatas.Length;i++)
		{
			// Only the first entry matching the incoming direction is used; with no match, the
			// rotation and outMapVec stay as they were.
			if(mapDatas[i].inMap == mapVec){
				int exitIndex = Random.Range(0,mapDatas[i].outMap.Length);
				transform.eulerAngles = new Vector3(0, mapDatas[i].outRotate[exitIndex],0);
				outMapVec = mapDatas[i].outMap[exitIndex];
				return;
			}
		}
	}
	
	void SetVisibal()
	{
		for(int i =0;i<renderers.Length;i++)
		{
			renderers[i].enabled = true;
		}
	}
}
