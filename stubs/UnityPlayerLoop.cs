// Stand-in for Unity's player loop: not Unity. It keeps the loaded scene and runs it on simulated
// game time in fixed frames: Start before a component's first frame, then tweens, Invoke calls and
// coroutines as they fall due, then the destroys of the frame and a level load that was asked for.
// The host (example/) says how a level is built, and reads what Say prints behind the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float frame = 0.02f;
		public static TextWriter Out = Console.Out;
		/// <summary>Builds the scene at a build index; set by the host.</summary>
		public static Action<int> SceneLoader;
		/// <summary>Runs once a frame, before Invoke calls and coroutines (iTween steps here).</summary>
		public static event Action Ticked;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour> ();
		internal static int loadedLevel;
		internal static int pendingLevel = -1;
		internal static bool loading;

		class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public long wake;
			public bool stopped;
		}

		class Invocation {
			public MonoBehaviour owner;
			public string name;
			public long due;
		}

		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Invocation> invocations = new List<Invocation> ();
		static readonly List<Object> dying = new List<Object> ();
		static long frames;

		public static double time { get { return frames * (double) frame; } }

		public static void Say (string line) {
			Out.WriteLine (string.Format (System.Globalization.CultureInfo.InvariantCulture, "{0,8:0.00}  {1}", time, line));
		}

		/// <summary>Ends the current scene and builds the one at that build index, then starts it.</summary>
		public static void Load (int level) {
			foreach (GameObject obj in objects) {
				obj.destroyed = true;
				obj.components.ForEach (component => component.destroyed = true);
			}
			objects.Clear ();
			starting.Clear ();
			routines.Clear ();
			invocations.Clear ();
			dying.Clear ();
			pendingLevel = -1;
			loadedLevel = level;
			loading = true;
			SceneLoader (level);
			loading = false;
			RunStarts ();
		}

		public static void Wait (double seconds) {
			long end = frames + FramesOf (seconds);
			while (frames < end) {
				Frame ();
			}
		}

		public static void Frame () {
			frames++;
			RunStarts ();
			if (Ticked != null) {
				Ticked ();
			}
			foreach (Invocation invocation in invocations.ToArray ()) {
				if (invocation.due <= frames && invocations.Remove (invocation) && !invocation.owner.destroyed) {
					Call (invocation.owner, invocation.name);
				}
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (routine.wake <= frames) {
					Advance (routine);
				}
			}
			foreach (Object obj in dying) {
				obj.destroyed = true;
				if (obj is GameObject gameObject) {
					objects.Remove (gameObject);
					gameObject.components.ForEach (component => component.destroyed = true);
				} else {
					((Component) obj).gameObject.components.Remove ((Component) obj);
				}
			}
			dying.Clear ();
			if (pendingLevel >= 0) {
				Load (pendingLevel);
			}
		}

		static long FramesOf (double seconds) {
			return Math.Max (1, (long) Math.Ceiling (seconds / frame - 1e-4));
		}

		static void RunStarts () {
			while (starting.Count > 0) {
				MonoBehaviour[] batch = starting.ToArray ();
				starting.Clear ();
				foreach (MonoBehaviour behaviour in batch) {
					if (!behaviour.destroyed) {
						Call (behaviour, "Start");
					}
				}
			}
		}

		internal static bool Call (Component component, string methodName) {
			MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) {
				return false;
			}
			object result = method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
			if (result is IEnumerator body) {
				StartRoutine ((MonoBehaviour) component, methodName, body);
			}
			return true;
		}

		/// <summary>Runs the coroutine at once up to its first yield.</summary>
		internal static void StartRoutine (MonoBehaviour owner, string name, IEnumerator body) {
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add (routine);
			Advance (routine);
		}

		static void Advance (Routine routine) {
			if (routine.stopped || routine.owner.destroyed || !routine.body.MoveNext () || routine.stopped) {
				routines.Remove (routine);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wake = frames + (wait == null ? 1 : FramesOf (wait.seconds));
		}

		internal static void StopRoutines (MonoBehaviour owner, string name) {
			foreach (Routine routine in routines.ToArray ()) {
				if (routine.owner == owner && routine.name == name) {
					routine.stopped = true;
					routines.Remove (routine);
				}
			}
		}

		internal static void Schedule (MonoBehaviour owner, string name, float seconds) {
			invocations.Add (new Invocation { owner = owner, name = name, due = frames + FramesOf (seconds) });
		}

		internal static void Destroy (Object obj) {
			if (!dying.Contains (obj)) {
				dying.Add (obj);
			}
		}
	}
}
