// Stand-in for the Unity engine's player loop: not a Unity API, but the host's side of it. The host
// (the example) names the scene builder, loads a scene and runs frames; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static Action<string> BuildScene;
		public static string Scene;
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<IEnumerator> coroutines = new List<IEnumerator> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		// Destroys every object (OnDestroy runs on started scripts) and builds the named scene.
		public static void Load (string name)
		{
			foreach (var b in objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().Where (b => b.started).ToArray ())
				Call (b, "OnDestroy", null, out _);
			objects.Clear ();
			coroutines.Clear ();
			Scene = name;
			BuildScene (name);
		}

		public static void Press (KeyCode key)
		{
			Input.down = key;
		}

		// One frame: Start where due, Update, coroutines, LateUpdate, then a requested scene load.
		// Start, Update and LateUpdate reach enabled scripts only; coroutines run on.
		public static void Frame (float deltaTime)
		{
			Time.deltaTime = deltaTime;
			var live = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (var b in live)
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					if (Call (b, "Start", null, out object r) && r is IEnumerator e)
						b.StartCoroutine (e);
				}
			foreach (var b in live)
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call (b, "Update", null, out _);
			foreach (var c in coroutines.ToArray ())
				if (!c.MoveNext ())
					coroutines.Remove (c);
			foreach (var b in live)
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call (b, "LateUpdate", null, out _);
			Input.down = null;
			if (Application.level != null) {
				string name = Application.level;
				Application.level = null;
				Load (name);
			}
		}

		// Calls a script's method by name, with arg when it takes one; false when it has none.
		// An exception is printed and the frame goes on, as in the engine.
		internal static bool Call (object b, string name, object arg, out object result)
		{
			result = null;
			if (!methods.TryGetValue ((b.GetType (), name), out MethodInfo m))
				methods [(b.GetType (), name)] = m = b.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
				return false;
			try {
				result = m.Invoke (b, m.GetParameters ().Length == 1 ? new [] { arg } : null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
			return true;
		}
	}
}
