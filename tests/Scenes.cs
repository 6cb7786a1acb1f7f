// The engine's state is static: tests run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Scenes
{
	public static T Get<T>(GameObject gameObject) where T : Component { return (T)gameObject.GetComponent(typeof(T)); }

	public static void Run(int frames) { for (int i = 0; i < frames; i++) Scene.Frame(); }

	public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

	// Active bodies that are not units.
	public static List<GameObject> Shots()
	{
		return Scene.objects.FindAll(o => o.active && o.rigidbody != null && o.GetComponent(typeof(JRTSUnitInfo)) == null);
	}

	// What the renderer writes in one GUI pass.
	public static string GUIPass()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { Scene.GUIPass(); } finally { Console.SetOut(console); }
		return output.ToString();
	}
}
