using UnityEngine;

/// <summary>
/// Fill level of a load bed (the loader's shovel or the truck's pit), 0 = empty and 1 = full; the
/// object's height shows it.
/// </summary>
public class PitArea : MonoBehaviour
{
	public float value;

	public void FreshValue(float newValue)
	{
		value = newValue;
		FreshView();
	}

	/// <summary>
	/// Moves the level by speed per second; it stops at exactly 0 or 1, since the unload step waits
	/// for value == 0.
	/// </summary>
	public void MoveStep(float speed)
	{
		value = Mathf.Clamp(value + speed * Time.deltaTime, 0, 1);
		FreshView();
	}

	void FreshView()
	{
		transform.localScale = new Vector3(1, value, 1);
	}
}
