// Stand-in for the Unity 4 engine API (UnityEngine), which is not here: only the members the game's
// scripts call, with the old names they use. No renderer and no collision physics; a body moves by
// its velocity and drag only. The host's part (frames, scenes, input) is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	/// <summary>What GameObject and Component share: the component shortcuts of Unity 4.</summary>
	public abstract class HasComponents : Object
	{
		public abstract GameObject gameObject { get; }
		public Transform transform { get { return gameObject.GetComponent<Transform>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class GameObject : HasComponents
	{
		/// <summary>
		/// Any tag is accepted here, unlike Unity, which throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Host.objects.Add(this);
			AddComponent(typeof(Transform));
			foreach (Type type in components) AddComponent(type);
		}

		public override GameObject gameObject { get { return this; } }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.owner = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components) if (component is T) return (T)component;
			return null;
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name);
		}

		/// <summary>Calls the method, private ones too, on every script of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A message no script handles is silently dropped here, while Unity's SendMessage by
			// default logs an error when there is no receiver.
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour) ((MonoBehaviour)component).Call(methodName, value);
		}
	}

	public class Component : HasComponents
	{
		internal GameObject owner;
		public override GameObject gameObject { get { return owner; } }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(new Host.Routine { steps = routine });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Rigidbody : Component
	{
		public float mass = 1, drag, angularDrag = 0.05f;
		public Vector3 velocity;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * (Host.step / mass);
		}

		public void AddForce(float x, float y, float z)
		{
			AddForce(new Vector3(x, y, z));
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object
	{
		public Color color = Color.white;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; offsets.TryGetValue(propertyName, out v); return v; }
		/// <summary>
		/// The scale is ignored in this stub, whereas Unity stores it on the material.
		/// </summary>
		public void SetTextureScale(string propertyName, Vector2 scale) { }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		/// <summary>True when the screen point lies inside pixelInset, moved by the position in screen sizes.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// This stub always returns true and marks the animation as playing, while Unity returns
		/// false when there is no clip to play.
		/// </summary>
		public bool Play() { isPlaying = true; return true; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// No sound is played in this stub.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public struct Vector2
	{
		public float x, y;
		public static readonly Vector2 zero = new Vector2(0, 0);
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>Rotation about z, then x, then y (degrees), as Unity composes it.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double h = Math.PI / 360;
			double sx = Math.Sin(x * h), cx = Math.Cos(x * h), sy = Math.Sin(y * h), cy = Math.Cos(y * h), sz = Math.Sin(z * h), cz = Math.Cos(z * h);
			return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}

		/// <summary>Blends along the shorter way and normalizes the result.</summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -t : t;
			Quaternion q = new Quaternion(a.x * (1 - t) + b.x * s, a.y * (1 - t) + b.y * s, a.z * (1 - t) + b.z * s, a.w * (1 - t) + b.w * s);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x <= x + width && point.y >= y && point.y <= y + height; }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>What the host set for this frame (Host.cs); axes hold until changed.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		internal static bool mouseUp;
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		/// <summary>
		/// An axis that was never set reads 0 here, while Unity throws for an axis that is not set
		/// up. GetKeyDown likewise gives false where Unity throws for an unknown key name.
		/// </summary>
		public static float GetAxis(string axisName) { float v; axes.TryGetValue(axisName, out v); return v; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 800 here, whereas Unity reports the real screen or window
		/// size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		public static int levelCount { get { return Host.scenes.Count; } }

		/// <summary>Loads scene number index at the end of this frame.</summary>
		public static void LoadLevel(int index) { Host.levelToLoad = index; }
		public static void Quit() { Host.quit = true; }
	}

	/// <summary>Saved values; they last across scene loads, for as long as the program runs.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return store.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static float GetFloat(string key) { object v; return store.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		/// <summary>
		/// Nothing is written to disk by this Save, while Unity's Save writes the prefs out.
		/// </summary>
		public static void Save() { }
		public static void DeleteAll() { store.Clear(); }
	}

	public static class Resources
	{
		/// <summary>The art is not here: a blank asset of the type, named name.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle(), box = new GUIStyle(), label = new GUIStyle();
	}

	/// <summary>Immediate-mode GUI with nothing drawn; rects count y from the top of the screen.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		static bool Released(Rect position)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Box(Rect position, string text) { }
		public static void Label(Rect position, string text) { }
		public static bool Button(Rect position, string text) { return Released(position); }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			// The value jumps only on a mouse release over the slider, while Unity's slider
			// follows a press and drag.
			if (Released(position)) value = leftValue + (rightValue - leftValue) * (Input.mousePosition.x - position.x) / position.width;
			return Math.Clamp(value, leftValue, rightValue);
		}
	}
}
