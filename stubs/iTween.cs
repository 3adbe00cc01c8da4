// Stand-in for iTween, the tweening library: not iTween, a small working replacement with the calls
// that the game makes. A tween moves, turns or scales an object over its time (or at its speed),
// changing only the axes it names, on the curve of its ease type; "islocal" works in the parent's
// space, "path" runs through the path's nodes, "looptype" "pingPong" goes back and forth for good,
// and "oncomplete" is sent to "oncompletetarget" (or the object) when it ends. A new tween of the
// same kind replaces the one on that object. Tweens step in Engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween {

	public enum EaseType {
		linear,
		easeOutCubic,
		easeInOutSine,
		easeOutSine,
		easeOutElastic,
		easeInElastic,
		easeOutBounce
	}

	class Tween {
		public GameObject target;
		public string kind;
		public Hashtable args;
		public Vector3 from, to;
		/// <summary>Where a path tween starts, then the path's nodes; null for other tweens.</summary>
		public List<Vector3> nodes;
		public float duration, elapsed;
		public bool paused;
	}

	static readonly List<Tween> tweens = new List<Tween> ();

	static iTween () {
		Engine.Ticked += Update;
	}

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, "move", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch (target, "scale", args);
	}

	public static void Stop (GameObject target) {
		tweens.RemoveAll (tween => tween.target == target);
	}

	public static void Pause (GameObject target) {
		tweens.FindAll (tween => tween.target == target).ForEach (tween => tween.paused = true);
	}

	public static void Resume (GameObject target) {
		tweens.FindAll (tween => tween.target == target).ForEach (tween => tween.paused = false);
	}

	static void Launch (GameObject target, string kind, Hashtable args) {
		tweens.RemoveAll (tween => tween.target == target && tween.kind == kind);
		Tween added = new Tween { target = target, kind = kind, args = args };
		added.from = Get (added);
		added.to = new Vector3 (Number (args, "x", added.from.x), Number (args, "y", added.from.y), Number (args, "z", added.from.z));
		if (args ["path"] is Vector3[] path) {
			added.nodes = new List<Vector3> { added.from };
			added.nodes.AddRange (path);
		}
		List<Vector3> legs = added.nodes ?? new List<Vector3> { added.from, added.to };
		float distance = 0;
		for (int leg = 1; leg < legs.Count; leg++) {
			Vector3 step = legs [leg] - legs [leg - 1];
			distance += (float) Math.Sqrt (step.x * step.x + step.y * step.y + step.z * step.z);
		}
		added.duration = args.ContainsKey ("speed") ? distance / Number (args, "speed", 1) : Number (args, "time", 1);
		tweens.Add (added);
	}

	static float Number (Hashtable args, string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	static Vector3 Get (Tween tween) {
		Transform transform = tween.target.transform;
		bool local = true.Equals (tween.args ["islocal"]);
		if (tween.kind == "move") {
			return local ? transform.localPosition : transform.position;
		}
		if (tween.kind == "rotate") {
			return local ? transform.localEulerAngles : transform.eulerAngles;
		}
		return transform.localScale;
	}

	static void Set (Tween tween, Vector3 value) {
		Transform transform = tween.target.transform;
		bool local = true.Equals (tween.args ["islocal"]);
		if (tween.kind == "move" && local) {
			transform.localPosition = value;
		} else if (tween.kind == "move") {
			transform.position = value;
		} else if (tween.kind == "rotate" && local) {
			transform.localEulerAngles = value;
		} else if (tween.kind == "rotate") {
			transform.eulerAngles = value;
		} else {
			transform.localScale = value;
		}
	}

	static void Update () {
		foreach (Tween tween in tweens.ToArray ()) {
			if (tween.target.destroyed) {
				tweens.Remove (tween);
			}
			if (tween.paused || !tweens.Contains (tween)) {
				continue;
			}
			tween.elapsed += Engine.frame;
			bool pingPong = "pingPong".Equals (tween.args ["looptype"]);
			bool ended = !pingPong && tween.elapsed >= tween.duration - 1e-4f;
			float progress = ended || tween.duration <= 0 ? 1 : tween.elapsed / tween.duration;
			if (pingPong) {
				progress %= 2;
				progress = progress > 1 ? 2 - progress : progress;
			}
			Set (tween, At (tween, Ease ((EaseType) (tween.args ["easetype"] ?? EaseType.linear), progress)));
			if (ended) {
				tweens.Remove (tween);
				if (tween.args ["oncomplete"] is string message) {
					((tween.args ["oncompletetarget"] as GameObject) ?? tween.target).SendMessage (message);
				}
			}
		}
	}

	/// <summary>Where the tween stands at an eased progress: along the path's nodes, or with only its
	/// named axes moved.</summary>
	static Vector3 At (Tween tween, float eased) {
		List<Vector3> nodes = tween.nodes;
		if (nodes != null) {
			float along = eased * (nodes.Count - 1);
			int leg = Math.Max (0, Math.Min ((int) along, nodes.Count - 2));
			return leg + 1 < nodes.Count ? Lerp (nodes [leg], nodes [leg + 1], along - leg) : tween.from;
		}
		Vector3 value = Get (tween);
		Vector3 moved = Lerp (tween.from, tween.to, eased);
		return new Vector3 (tween.args.ContainsKey ("x") ? moved.x : value.x, tween.args.ContainsKey ("y") ? moved.y : value.y, tween.args.ContainsKey ("z") ? moved.z : value.z);
	}

	static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
		return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	/// <summary>The usual easing curves, from 0 at the start to 1 at the end.</summary>
	static float Ease (EaseType type, float t) {
		const double elastic = 2 * Math.PI / 3;
		switch (type) {
		case EaseType.easeOutCubic:
			return 1 - (1 - t) * (1 - t) * (1 - t);
		case EaseType.easeInOutSine:
			return (float) (1 - Math.Cos (Math.PI * t)) / 2;
		case EaseType.easeOutSine:
			return (float) Math.Sin (t * Math.PI / 2);
		case EaseType.easeOutElastic:
			return t <= 0 || t >= 1 ? t : (float) (Math.Pow (2, -10 * t) * Math.Sin ((t * 10 - 0.75) * elastic) + 1);
		case EaseType.easeInElastic:
			return t <= 0 || t >= 1 ? t : (float) (-Math.Pow (2, 10 * t - 10) * Math.Sin ((t * 10 - 10.75) * elastic));
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) {
				return 7.5625f * t * t;
			}
			if (t < 2 / 2.75f) {
				return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			}
			if (t < 2.5f / 2.75f) {
				return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			}
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		default:
			return t;
		}
	}
}

/// <summary>
/// Stand-in for iTween's path component. Paths are drawn in the scene, and the stand-in's scene holds
/// none, so every path asked for has no nodes and a move along it leaves the object where it is.
/// </summary>
public class iTweenPath {
	public static Vector3[] GetPath (string requestedName) {
		return new Vector3[0];
	}
}
