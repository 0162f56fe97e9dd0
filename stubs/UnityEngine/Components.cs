// Stand-in for Unity's built-in components the game touches: plain data (the host moves a Rigidbody by its velocity),
// no sound, animation or light.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;

		public float intensity { get; set; } = 1f;
	}

	public class Camera : Behaviour
	{
		public float farClipPlane { get; set; } = 1000f;

		public float[] layerCullDistances { get; set; }
	}

	public class Projector : Behaviour
	{
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
	}

	public class AudioSource : Behaviour
	{
		public bool mute { get; set; }
	}

	public class Animator : Behaviour
	{
		// Host side: the state last asked for by CrossFade or Play.
		public string HostState { get; private set; }

		public float speed { get; set; } = 1f;

		public void CrossFade(string stateName, float transitionDuration)
		{
			HostState = stateName;
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			HostState = stateName;
		}
	}

	public class ParticleSystem : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }

		public bool isKinematic { get; set; }

		public Vector3 centerOfMass { get; set; }

		public RigidbodyConstraints constraints { get; set; }

		// A force over one 0.02 s physics step on a body of mass 1.
		public void AddForce(Vector3 force)
		{
			velocity += force * 0.02f;
		}
	}

	public enum RigidbodyConstraints
	{
		FreezePositionY = 4
	}
}
