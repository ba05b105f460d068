// Stand-in for the Unity engine's own loop, which scripts never see: the loaded scene's objects,
// the order of a frame, and the timers behind Invoke, coroutines and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;

		public static List<GameObject> objects = new List<GameObject>();

		private static List<Timer> timers = new List<Timer>();

		private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		private class Timer
		{
			public float due;

			public MonoBehaviour owner;

			public string method;

			public Action run;
		}

		// A new scene: the old one's objects and timers are gone.
		public static void Clear()
		{
			objects.Clear();
			timers.Clear();
			started.Clear();
		}

		internal static void After(float seconds, MonoBehaviour owner, string method, Action run)
		{
			timers.Add(new Timer { due = Time.time + seconds, owner = owner, method = method, run = run });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			timers.RemoveAll(t => t.owner == owner && t.method == method);
		}

		internal static void Call(MonoBehaviour behaviour, string method)
		{
			Action action = (Action)Delegate.CreateDelegate(typeof(Action), behaviour, method, false, false);
			if (action != null)
			{
				action();
			}
		}

		// One frame. press is a touch and a held mouse button at a screen point counted from the top
		// left, or null; click makes it the frame's input event for OnGUI as well.
		public static void Frame(Vector2? press, bool click)
		{
			Time.frameCount++;
			Time.deltaTime = frameTime;
			Time.time = Time.frameCount * frameTime;
			Input.press = press == null ? (Vector2?)null : new Vector2(press.Value.x, Screen.height - press.Value.y);
			List<MonoBehaviour> behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => started.Add(b)).ToList())
			{
				Call(behaviour, "Start");
			}
			behaviours.ForEach(b => Call(b, "Update"));
			behaviours.ForEach(b => Call(b, "LateUpdate"));
			if (click)
			{
				GUI.click = press;
				GUI.repaint = false;
				behaviours.ForEach(b => Call(b, "OnGUI"));
			}
			GUI.click = null;
			GUI.repaint = true;
			GUI.drawn.Clear();
			behaviours.ForEach(b => Call(b, "OnGUI"));
			for (Timer due; (due = timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).FirstOrDefault()) != null; )
			{
				timers.Remove(due);
				due.run();
			}
		}
	}
}
