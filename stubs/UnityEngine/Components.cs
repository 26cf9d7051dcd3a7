// Stand-in for Unity's engine: the built-in components that the scripts use. They keep their state;
// nothing is drawn, simulated or heard.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}

	public class AudioListener : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public bool loop;
		public bool isPlaying { get; private set; }
		internal int played;

		public void Play()
		{
			isPlaying = true;
			played = Engine.frame;
			Engine.sounding.Add(this);
		}

		public void Stop() { isPlaying = false; }
	}

	// Remembers which animation it plays: "" for its default one.
	public class Animation : Behaviour
	{
		private string playing;

		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }

		public bool Play() { return Play(""); }

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void Stop() { playing = null; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		public float steerAngle;
		public float rpm;
		// The collider that the Player stands the wheel on.
		public Collider ground;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit { collider = ground };
			return ground && !ground.gameObject.marked;
		}
	}

	public struct WheelHit
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Texture : Object
	{
	}
}
