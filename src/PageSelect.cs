using UnityEngine;

/// <summary>
/// A paged scroller: counts its pages from the active children of content, itemsPerPage to a
/// page, keeps nowPage within 0..maxPage-1 and slides content to that page.
/// </summary>
public class PageSelect : MonoBehaviour
{
	public RectTransform content;
	public int itemsPerPage = 1;
	public float pageWidth;
	public int nowPage;
	public int maxPage = 1;

	void Update()
	{
		int items = 0;
		for (int i = 0; i < content.childCount; i++)
		{
			if (content.GetChild(i).gameObject.activeSelf)
			{
				items++;
			}
		}
		maxPage = System.Math.Max(1, (items + itemsPerPage - 1) / itemsPerPage);
		nowPage = System.Math.Min(System.Math.Max(nowPage, 0), maxPage - 1);
		content.anchoredPosition = new Vector2(-nowPage * pageWidth, content.anchoredPosition.y);
	}
}
