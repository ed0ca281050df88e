// Stand-in for the Unity engine (not Unity's API): the host's side of it. The example and the
// tests use it to do what the Unity player does: run frames, pass input and clicks, build the
// objects of a level that Application.LoadLevel asks for, and read what the game drew and played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Builds a level's objects; it gets the int or string given to LoadLevel.</summary>
		public static Action<object> Builder;
		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>Buttons ("Jump", "Fire3") and keys ("Escape") held down.</summary>
		public static readonly HashSet<string> Held = new HashSet<string>();
		public static Touch[] Touches = new Touch[0];
		/// <summary>What the last frame's OnGUI pass drew: kind (Label, Box, Button), where, and its text or texture name.</summary>
		public static readonly List<(string kind, Rect rect, string text)> Drawn = new List<(string, Rect, string)>();
		public static readonly List<string> Log = new List<string>();
		public static readonly List<(AudioClip clip, Vector3 position, float volume)> Sounds = new List<(AudioClip, Vector3, float)>();
		public static readonly List<(Vector3 position, string icon)> Icons = new List<(Vector3, string)>();
		public static bool QuitRequested;

		internal static double time;
		internal static object levelToLoad;
		internal static string click;
		internal static readonly List<(MonoBehaviour behaviour, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
		static readonly Dictionary<string, Type> tipos = new Dictionary<string, Type>();

		/// <summary>Clicks the drawn button with this text during the next frame, and runs that frame.</summary>
		public static bool Click(string text)
		{
			if (!Drawn.Exists(d => d.kind == "Button" && d.text == text)) return false;
			click = text;
			Frame();
			click = null;
			return true;
		}

		public static void Frame(int count = 1)
		{
			for (int i = 0; i < count; i++)
			{
				time += Time.deltaTime;
				DestroyDue();
				foreach (MonoBehaviour b in Behaviours())
					if (!b.started && !b.destroyed)
					{
						b.started = true;
						GameObject.Call(b, "Start");
					}
				Each("Update");
				var due = invokes.FindAll(v => v.due <= time + 1e-6);
				invokes.RemoveAll(v => v.due <= time + 1e-6);
				foreach (var v in due) GameObject.Call(v.behaviour, v.method);
				Each("LateUpdate");
				// As in Unity, a click is an event pass of OnGUI of its own; the repaint pass
				// that follows it is what the screen shows.
				if (click != null) Pass();
				Pass();
				if (levelToLoad != null) Load();
			}
		}

		static void Pass()
		{
			Drawn.Clear();
			GUI.Reset();
			foreach (MonoBehaviour b in Behaviours()) GameObject.Call(b, "OnGUI");
			click = null;
			DestroyDue();
		}

		static MonoBehaviour[] Behaviours()
		{
			return Objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>().ToArray();
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started) GameObject.Call(b, message);
		}

		static void DestroyDue()
		{
			var due = destroys.FindAll(d => d.due <= time + 1e-6);
			destroys.RemoveAll(d => d.due <= time + 1e-6);
			foreach (var d in due)
			{
				if (d.target is GameObject o) Remove(o);
				else if (d.target is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
				else d.target.destroyed = true;
			}
		}

		// A GameObject goes with its components and its children.
		static void Remove(GameObject o)
		{
			o.destroyed = o.transform.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
			foreach (Transform hijo in o.transform.children) Remove(hijo.gameObject);
			o.transform.parent = null;
			Objects.Remove(o);
		}

		static void Load()
		{
			object nivel = levelToLoad;
			levelToLoad = null;
			foreach (GameObject o in Objects.ToArray())
				if (!o.keptOnLoad) Remove(o);
			Application.loadedLevel = nivel is int n ? n : -1;
			Application.loadedLevelName = nivel.ToString();
			Builder?.Invoke(nivel);
		}

		internal static Type TypeNamed(string name)
		{
			if (!tipos.TryGetValue(name, out Type t))
			{
				t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
					.First(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				tipos[name] = t;
			}
			return t;
		}

		/// <summary>Ends everything, as a new start of the player would.</summary>
		public static void Reset()
		{
			foreach (GameObject o in Objects.ToArray()) Remove(o);
			invokes.Clear();
			destroys.Clear();
			Held.Clear();
			Touches = new Touch[0];
			Drawn.Clear();
			Log.Clear();
			Sounds.Clear();
			Icons.Clear();
			QuitRequested = false;
			time = 0;
			levelToLoad = null;
			click = null;
			Builder = null;
			Time.timeScale = 1f;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			GUI.Reset();
		}
	}
}
