// Stand-in for the Unity engine, which is not rebuilt: the scene objects that the game's scripts call.
using System.Reflection;

namespace UnityEngine
{
	public class Transform
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }

		// Moves in the object's own space, along its rotation.
		public void Translate (float x, float y, float z)
		{
			position += rotation * new Vector3 (x, y, z);
		}
	}

	public class GameObject
	{
		public Transform transform { get; } = new Transform ();
	}

	public class Animation
	{
		// The clip now playing, for the host to read.
		public string playingClip { get; private set; }

		public void CrossFade (string animation)
		{
			playingClip = animation;
		}
	}

	// The host creates a script with new, and calls its Start, Update and OnMouseOver through SendMessage, as
	// Unity does.
	public class MonoBehaviour
	{
		public Transform transform { get; } = new Transform ();
		public Animation animation { get; } = new Animation ();

		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	// Looks straight down on the floor: screen point (x, y) stands above floor point (x, 0, y), one screen
	// unit to one world unit.
	public class Camera
	{
		public static Camera main { get; } = new Camera ();

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (new Vector3 (position.x, 100, position.y), new Vector3 (0, -1, 0));
		}
	}
}
