using UnityEngine;

/// <summary>
/// Screen fade. The picture is the engine's; this times it and, after delay, calls the named
/// method (private ones too) on the target.
/// </summary>
public class FadeEffect : MonoBehaviour
{
	GameObject target;
	string method;

	public static void DoFade(float duration)
	{
		DoFade(duration, null, null, duration);
	}

	public static void DoFade(float duration, GameObject target, string method, float delay)
	{
		FadeEffect fade = new GameObject("FadeEffect").AddComponent<FadeEffect>();
		fade.target = target;
		fade.method = method;
		fade.Invoke("FadeOver", delay);
	}

	void FadeOver()
	{
		if (target != null)
		{
			target.SendMessage(method, null, SendMessageOptions.RequireReceiver);
		}
		Destroy(gameObject);
	}
}
