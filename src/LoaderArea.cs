using UnityEngine;

/// <summary>
/// The loader's shovel: its load (pitArea, set per scene by SnowClearer) pours out while the shovel
/// tips over the truck's load area, at currentDownSpeed per second, which the truck's pit gains.
/// </summary>
public class LoaderArea : MonoBehaviour
{
	public PitArea pitArea;
	public ParticleSystem[] shovelSnowParticleSystem;
	public bool inDumpArea;
	public float currentDownSpeed;
	/// <summary>
	/// The shovel joint; at 100 % it is tipped fully and pours at downSpeed.
	/// </summary>
	public RotationItem shovel;
	public float downSpeed = 0.5f;
	/// <summary>
	/// Half the shovel's width: it has wholly left the load area once its centre is this far outside.
	/// </summary>
	public float halfWidth = 1f;

	void Update()
	{
		currentDownSpeed = 0;
		if (inDumpArea && pitArea.value > 0)
		{
			currentDownSpeed = downSpeed * shovel.GetCurrentValuePercent() / 100f;
		}
		pitArea.MoveStep(-currentDownSpeed);
		// The falling-snow particles show only while the shovel pours.
		shovelSnowParticleSystem[0].gameObject.SetActive(currentDownSpeed > 0);
	}
}
