/*
 * Acts as a page tile linked to a SceneButton: Topage moves the selector to this tile's page and
 * clicks the button, and ToogleHighelight swaps the background sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneButtonShow : MonoBehaviour
{
	public Text mapName;
	public Image unlockImg;
	public int indexPage;
	public SceneButton sceneButton;
	public Image bg;
	public Sprite choosedBg;
	public Sprite unchoosedBg;
	public SelectType1 selectType;

	public void Topage()
	{
		selectType.nowPage = indexPage;
		sceneButton.OnClick();
	}

	public void ToogleHighelight(bool show)
	{
		bg.sprite = (show ? choosedBg : unchoosedBg);
	}
}
