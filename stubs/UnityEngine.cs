// Stand-in for the Unity engine's UnityEngine namespace: the types and members that the game's
// scripts call, keeping the rules of Unity's that they rely on. It draws nothing: what a player would
// see or hear goes to the log. The frame loop, level loading and touch input are in Player.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in Unity, the object goes at the end of the frame; null is ignored.
		public static void Destroy(Object obj)
		{
			// The cast means passing a GameObject throws InvalidCastException in this stub, while
			// Unity destroys the object with all its components and children.
			if (obj != null) Player.doomed.Add((Component)obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Player.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.m_Type0.IsInstanceOfType)) AddComponent(required.m_Type0);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name) { return Player.objects.FirstOrDefault(o => o.name == name); }

		public void SendMessage(string methodName) { Player.Send(this, methodName); }
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(System.Collections.IEnumerator routine) { Player.StartCoroutine(this, routine); }

		public void StartCoroutine(string methodName)
		{
			Player.StartCoroutine(this, (System.Collections.IEnumerator)Player.Call(this, methodName));
		}
	}

	// Positions only: a child keeps its offset from its parent, so it follows the parent's moves.
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// A plain field: a value is read back exactly as set, so a spin of 720 stays 720, unlike
		/// Unity's eulerAngles, which reads back in the range 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// Only the parent's position counts here; unlike Unity, the parent's scale and
			// rotation do not scale or turn localPosition.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds
	{
		public Vector3 min, max;
	}

	// Every sprite is a blank 1x1-unit placeholder at its object's position, times its scale.
	public class Renderer : Component
	{
		internal bool shown = true;
		public int sortingOrder;

		public bool enabled
		{
			get { return shown; }
			set { if (value != shown) Player.Log((value ? "shown " : "hidden ") + name); shown = value; }
		}

		public Bounds bounds
		{
			get
			{
				Vector3 half = new Vector3(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y), Math.Abs(transform.localScale.z)) * 0.5f;
				return new Bounds { min = transform.position - half, max = transform.position + half };
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class AudioSource : Component
	{
		bool paused;
		public bool isPlaying;

		// A sound paused and played again goes on; every other Play is heard as a new start.
		public void Play() { if (!paused) Player.Log("sound " + name); isPlaying = true; paused = false; }

		public void Pause() { paused = isPlaying || paused; isPlaying = false; }

		public void Stop() { isPlaying = false; paused = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play() { Player.Log("particles " + name); isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class BoxCollider : Component { }

	public class BoxCollider2D : Component { }

	// The pointer's screen position is its world position.
	public class Camera : Component
	{
		public static Camera main { get { return Player.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }

		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index) { Player.pendingLevel = index; }

		public static void OpenURL(string url) { Player.Log("open URL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Log("debug " + message); }
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 s in this stub; in Unity it is the real length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Player.frameTime; } }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
