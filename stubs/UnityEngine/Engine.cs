// Stand-in for the Unity engine (not Unity): time, input, screen, application, sound, camera,
// animator and the character controller, driven by Host.cs. No level geometry: a floor at y = 0.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		// One frame is 1/60 s of real time.
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetButton(string buttonName) { return Host.Held.Contains(buttonName); }
		public static bool GetKey(KeyCode key) { return Host.Held.Contains(key.ToString()); }
		public static Touch[] touches { get { return Host.Touches; } }
	}

	public static class Screen
	{
		public static int width { get { return 1000; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		static string datos = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d");

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index) { Host.levelToLoad = index; }
		public static void LoadLevel(string name) { Host.levelToLoad = name; }
		public static void Quit() { Host.QuitRequested = true; }

		public static string persistentDataPath
		{
			get { Directory.CreateDirectory(datos); return datos; }
			set { datos = value; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log.Add(message.ToString());
			Console.WriteLine(message);
		}
	}

	public static class Gizmos
	{
		public static void DrawIcon(Vector3 center, string name) { Host.Icons.Add((center, name)); }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public float volume = 1f;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Host.Sounds.Add((clip, position, volume));
		}
	}

	public class Camera : Component
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main { get { return Host.Objects.Find(o => o.tag == "MainCamera" && o.GetComponent<Camera>() != null)?.GetComponent<Camera>(); } }
	}

	public class Animator : Component
	{
		readonly Dictionary<string, int> enteros = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { enteros[name] = value; }
		public int GetInteger(string name) { return enteros.TryGetValue(name, out int v) ? v : 0; }
	}

	public class Collider : Component
	{
	}

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		// Moves the transform; the floor at y = 0 stops a fall.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 destino = transform.position + motion;
			isGrounded = destino.y <= 0;
			if (isGrounded) destino.y = 0;
			transform.position = destino;
			return isGrounded ? CollisionFlags.Below : CollisionFlags.None;
		}
	}

	public class GUIText : Component
	{
		public string text;
	}
}
