/*
 * Builds and drives a row of page-indicator dots for a PageSelect. Start schedules Creat 0.1 s
 * later, which makes one Image child per selector.maxPage and positions them; Update then marks
 * every dot unselected and the one at selector.nowPage selected, each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class PagePoint1 : MonoBehaviour {
	public Sprite choosePoint;
	public Sprite noChoosePoint;
	public float xDistance=10;
	public float yDistance;
	public Vector2 positionOffset;
	public PageSelect selector;
	public List<Image> points = new List<Image>();
	public bool freashPositionInRuntime;
	// Use this for initialization
	void Start () {
		points.Clear ();
		Invoke ("Creat", 0.1f);
	}
	
	public void Creat(){
		for(int i=0;i<points.Count;i++){
			if(points[i] != null) {
				Destroy (points [i].gameObject);
			}
		}
		for (int i = 0; i < selector.maxPage; i++) {
			GameObject dot = new GameObject();
			dot.AddComponent<Image>().rectTransform.sizeDelta = Vector2.zero;
			dot.name = "point" + i;
			dot.transform.SetParent(transform);
			dot.transform.localScale = Vector3.one;
			points.Add(dot.GetComponent<Image>());
		}
		FreashPosition ();
	}

	void FreashPosition(){
		for(int e=0;e<points.Count;e++)
		{
			// Dot e sits at (e*xDistance, e*yDistance) + positionOffset; with xDistance 10,
			// yDistance 0 and offset (5,0), dot 3 lands at (35,0).
			points[e].GetComponent<RectTransform>().anchoredPosition=new Vector2(e*xDistance,e*yDistance)+positionOffset;
		}
	}

	void FreashPoint(){
		if (points.Count == 0) {
			return;
		}
		for(int e=0;e<points.Count;e++){
			points[e].sprite=noChoosePoint;
			points[e].SetNativeSize();
		}
		// selector.nowPage must lie in 0..points.Count-1 or this indexing throws.
		points[selector.nowPage].sprite=choosePoint;
		points[selector.nowPage].SetNativeSize();
	}

	// Update is called once per frame
	void Update () {
		if (freashPositionInRuntime) {
			FreashPosition();	
		}
		FreashPoint ();
	}	
}
