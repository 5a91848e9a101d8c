// Stand-in for the Unity engine: the player loop that the host drives, one frame at a time (not Unity's code).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pendingLevel;
		internal static Action<string> buildScene;
		static bool focused;

		// Calls a script's message, private too; an exception is printed and the frame goes on.
		internal static void Call(Component c, string method, params object[] args)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
		}

		static List<MonoBehaviour> Scripts() { return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }

		internal static void LoadLevel(string name)
		{
			foreach (GameObject g in objects.Where(g => !g.kept && g.transform.parent == null).ToList()) Remove(g);
			pendingLevel = null;
			Time.timeSinceLevelLoad = 0;
			Console.WriteLine("load " + name);
			buildScene(name);
		}

		// Start for each new script, the input, Update and FixedUpdate, the destroys, then a pending level load.
		internal static void Frame(Action input)
		{
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started && b.enabled))
			{
				b.started = true;
				Call(b, "Start");
			}
			input?.Invoke();
			List<MonoBehaviour> running = Scripts().Where(b => b.started).ToList();
			foreach (MonoBehaviour b in running.Where(b => b.enabled && !b.doomed)) Call(b, "Update");
			foreach (MonoBehaviour b in running.Where(b => b.enabled && !b.doomed)) Call(b, "FixedUpdate");
			if (!focused)
			{
				focused = true;
				foreach (MonoBehaviour b in running) Call(b, "OnApplicationFocus", true);
			}
			foreach (Object o in doomed.ToList()) Remove(o);
			doomed.Clear();
			Time.timeSinceLevelLoad += Time.deltaTime;
			if (pendingLevel != null) LoadLevel(pendingLevel);
		}

		// Destroying a game object takes its children and removes it from its parent.
		static void Remove(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
			g.transform.SetParent(null);
			foreach (Component part in g.components) part.destroyed = true;
			objects.Remove(g);
		}
	}
}
