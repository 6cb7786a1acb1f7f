// A plain stand-in for the Unity engine, written from this project's calls; not the engine.
// The loop and the host's side of it: the scene, time, input, the screen and the GUI renderer.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();

		// Puts an object and its children into the scene; active ones get Awake at once.
		public static void Add(GameObject gameObject)
		{
			objects.Add(gameObject);
			foreach (Transform child in gameObject.transform.children) Add(child.gameObject);
			Awake(gameObject);
		}

		public static void Clear()
		{
			objects.Clear();
			Time.time = 0;
		}

		// One frame: Awake, Start, Update, FixedUpdate and the physics step, then time moves on.
		public static void Frame()
		{
			Input.down = Input.next;
			Input.next = -1;
			foreach (GameObject gameObject in objects.ToArray()) Awake(gameObject);
			foreach (MonoBehaviour behaviour in Active())
				if (!behaviour.started) { behaviour.started = true; Send(behaviour, "Start"); }
			foreach (MonoBehaviour behaviour in Active()) if (behaviour.started) Send(behaviour, "Update");
			foreach (MonoBehaviour behaviour in Active()) if (behaviour.started) Send(behaviour, "FixedUpdate");
			foreach (GameObject gameObject in objects.ToArray())
				if (gameObject.active && gameObject.rigidbody != null) gameObject.rigidbody.Step(Time.deltaTime);
			Time.time += Time.deltaTime;
			Input.down = -1;
		}

		public static void GUIPass()
		{
			foreach (MonoBehaviour behaviour in Active()) if (behaviour.started) Send(behaviour, "OnGUI");
		}

		internal static void Awake(GameObject gameObject)
		{
			if (!gameObject.active) return;
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null && !behaviour.awoken) { behaviour.awoken = true; Send(behaviour, "Awake"); }
			}
		}

		static List<MonoBehaviour> Active()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
				if (gameObject.active) foreach (Component component in gameObject.components) if (component is MonoBehaviour) behaviours.Add((MonoBehaviour)component);
			return behaviours;
		}

		// Messages are found by name, private ones too.
		static void Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null && behaviour.gameObject.active) method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Input
	{
		internal static int next = -1, down = -1;

		public static bool GetMouseButtonDown(int button) { return button == down; }

		// The host's side: the button goes down in the next frame.
		public static void PressMouseButton(int button) { next = button; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 600;
	}

	// Editor gizmos: nothing is drawn here.
	public static class Debug
	{
		public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	// The renderer: each call writes one line to standard output.
	public static class GUI
	{
		public static void Label(Rect position, string text) { Console.WriteLine("Label " + position + " " + text); }
		public static void DrawTexture(Rect position, Texture image) { Console.WriteLine("DrawTexture " + position + " " + image.name); }
	}
}
