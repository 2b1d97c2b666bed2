// Stand-in for the Unity player's frame loop. Player is the host's side (Unity has no such class):
// it builds levels, runs frames of 0.02 s game time and feeds them the finger and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>Level i is built by levels[i](), as its scene file would be.</summary>
		public static Action[] levels;
		/// <summary>What the last OnGUI pass drew, one line per GUI call.</summary>
		public static List<string> screen = new List<string>();
		/// <summary>Set by Application.Quit(); the host stops on it.</summary>
		public static bool quit;

		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public double wake; public int frame; public bool stopped; }
		internal class Call { public MonoBehaviour owner; public string method; public double due; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static readonly List<Call> invokes = new List<Call>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int pendingLevel = -1;
		internal static int frameCount;

		static bool nextHeld;
		static Vector3 nextPosition;
		static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();

		/// <summary>The finger (left button) as the next frames see it.</summary>
		public static void Mouse(bool held, Vector3 screenPosition)
		{
			nextHeld = held;
			nextPosition = screenPosition;
		}

		/// <summary>The key is pressed during the next frame.</summary>
		public static void Key(KeyCode key) { nextKeys.Add(key); }

		/// <summary>Runs one frame of 0.02 s game time.</summary>
		public static void Frame()
		{
			frameCount++;
			Input.wasHeld = Input.held;
			Input.held = nextHeld;
			Input.mousePosition = nextPosition;
			Input.keys = new HashSet<KeyCode>(nextKeys);
			nextKeys.Clear();

			var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken && Live(b))
				{
					b.awoken = true;
					Send(b, "Awake");
					if (b.enabled && Live(b))
						Send(b, "OnEnable");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.awoken && !b.started && b.enabled && Live(b))
				{
					b.started = true;
					Send(b, "Start");
				}

			if (Time.timeScale > 0)
			{
				// FixedUpdate runs exactly once per frame here, unlike Unity, where it runs as
				// many times as fixed steps fit in the frame's time.
				Each(behaviours, "FixedUpdate");
				foreach (Rigidbody body in objects.SelectMany(o => o.components).OfType<Rigidbody>().ToList())
					if (!body.isKinematic && Live(body))
						body.transform.position = body.transform.position + body.velocity * 0.02f;
				Physics.Step();
			}
			Each(behaviours, "Update");

			foreach (Call call in invokes.Where(c => c.due <= Time.now + 1e-6).ToList())
			{
				invokes.Remove(call);
				if (Live(call.owner))
					Send(call.owner, call.method);
			}
			foreach (Routine r in routines.ToList())
				if (r.stopped || !Live(r.owner))
					r.stopped = true;
				else if (r.frame < frameCount && r.wake <= Time.now + 1e-6)
				{
					routines.Remove(r);
					Resume(r);
				}
			routines.RemoveAll(r => r.stopped);

			GUI.Begin();
			Each(behaviours, "OnGUI");
			screen = GUI.lines;

			foreach (Object o in doomed)
				Object.DestroyNow(o);
			doomed.Clear();
			foreach (GameObject o in objects.Where(o => o.destroyed).ToList())
				if (o.transform.parent != null)
					o.transform.parent.children.Remove(o.transform);
			objects.RemoveAll(o => o.destroyed);
			foreach (GameObject o in objects)
				o.components.RemoveAll(c => c.destroyed);
			Time.now += 0.02 * Time.timeScale;
			foreach (AsyncOperation op in loads)
				if (op.progress < 0.9f)
					op.progress = (float)Math.Min(9, Math.Round(op.progress * 10) + 1) / 10f;
				else if (op.allowSceneActivation)
					pendingLevel = op.level;
			if (pendingLevel >= 0)
				Load();
		}

		static void Load()
		{
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			loads.Clear();
			doomed.Clear();
			Physics.touching.Clear();
			Time.levelStart = Time.now;
			Application.loadedLevel = level;
			levels[level]();
		}

		static bool Live(Component c)
		{
			return !c.destroyed && !c.owner.destroyed && c.owner.activeInHierarchy;
		}

		static void Each(List<MonoBehaviour> behaviours, string message)
		{
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.enabled && Live(b))
					Send(b, message);
		}

		/// <summary>Runs a coroutine up to its next wait.</summary>
		internal static void Resume(Routine r)
		{
			if (!r.steps.MoveNext())
				return;
			var wait = r.steps.Current as WaitForSeconds;
			r.wake = wait == null ? 0 : Time.now + wait.seconds;
			r.frame = frameCount;
			if (!r.stopped)
				routines.Add(r);
		}

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		/// <summary>Calls a message method found by name on any access level.</summary>
		internal static void Send(object target, string name, params object[] args)
		{
			Dictionary<string, MethodInfo> methods;
			if (!messages.TryGetValue(target.GetType(), out methods))
				messages[target.GetType()] = methods = new Dictionary<string, MethodInfo>();
			MethodInfo method;
			if (!methods.TryGetValue(name, out method))
			{
				for (Type t = target.GetType(); method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[name] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { args.Length > 0 ? args[0] : null });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		internal static double now, levelStart;
		public static float timeScale = 1;
		/// <summary>
		/// The frame time is fixed here, unlike Unity, where deltaTime is the measured time of the
		/// last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float timeSinceLevelLoad { get { return (float)(now - levelStart); } }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static bool held, wasHeld;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		/// <summary>Pixels, origin bottom-left.</summary>
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// The button number is ignored here, so every button reads as the one finger, unlike
		/// Unity, which tells buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton(int button) { return held; }
		public static bool GetMouseButtonDown(int button) { return held && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return !held && wasHeld; }
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 480 by 800 here, unlike Unity, where these give the current screen
		/// or window size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}
}
