// Stand-in for the Unity host's part, which is not here: it keeps the scene's objects, runs frames
// (Awake and Start once, FixedUpdate while time runs, Update, coroutines, OnGUI), loads scenes
// that the program registers, and takes the input for the next frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>One frame is one fixed step, in seconds.</summary>
		public const float step = 0.02f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int levelToLoad = -1;
		public static bool quit;

		internal class Routine
		{
			public IEnumerator steps;
			public float resumeAt;
		}
		static List<Routine> routines = new List<Routine>();

		/// <summary>Forgets everything, as a new start of the program does.</summary>
		public static void Reset()
		{
			objects.Clear();
			scenes.Clear();
			routines.Clear();
			PlayerPrefs.DeleteAll();
			Input.axes.Clear();
			Clear();
			levelToLoad = -1;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>Destroys the scene's objects and builds scene index.</summary>
		public static void Load(int index)
		{
			objects.Clear();
			routines.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			scenes[index].Value();
		}

		public static void MouseUp(Vector3 position) { Input.mouseUp = true; Input.mousePosition = position; }
		public static void KeyDown(string name) { Input.keysDown.Add(name); }
		public static void TouchBegan(Vector2 position) { Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = position } }; }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components) if (c is MonoBehaviour) all.Add((MonoBehaviour)c);
			return all;
		}

		static void Each(string methodName)
		{
			foreach (MonoBehaviour b in Behaviours()) b.Call(methodName);
		}

		/// <summary>One frame; events (mouse presses, triggers) happen after the physics step.</summary>
		public static void Frame(Action events = null)
		{
			List<MonoBehaviour> fresh = Behaviours().FindAll(b => !b.started);
			foreach (MonoBehaviour b in fresh) { b.started = true; b.Call("Awake"); }
			foreach (MonoBehaviour b in fresh) b.Call("Start");
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			if (Time.timeScale != 0)
			{
				Each("FixedUpdate");
				foreach (GameObject o in objects)
				{
					Rigidbody body = o.rigidbody;
					if (body == null) continue;
					body.position = body.position + body.velocity * step;
					body.velocity = body.velocity * Math.Max(0, 1 - body.drag * step);
				}
			}
			if (events != null) events();
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (Time.time >= r.resumeAt && routines.Remove(r)) Resume(r);
			Each("OnGUI");
			Clear();
			if (levelToLoad >= 0) { Load(levelToLoad); levelToLoad = -1; }
		}

		internal static void Resume(Routine r)
		{
			if (!r.steps.MoveNext()) return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		static void Clear()
		{
			Input.mouseUp = false;
			Input.keysDown.Clear();
			Input.touches = new Touch[0];
		}
	}
}
