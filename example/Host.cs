using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part, which Unity and the scene files do around the scripts: the build order, a
/// scene as one object named after its script and carrying it, what the scene files hold that the
/// scripts read, and the player's taps and drags, typed as commands.
/// </summary>
public class Host {
	static readonly Type[] buildOrder = {
		typeof (MainMenu), typeof (PrintArrow), typeof (GameLoading), typeof (MakeDice),
		typeof (End), typeof (DiceDots), typeof (ColorDice), typeof (MakeChips),
		typeof (MakeBuckets), typeof (PaintBucket), typeof (MakingBoard), typeof (PrintSheet)
	};

	GameObject scene;

	public Host () {
		Engine.SceneLoader = Build;
	}

	public void Start (int level) {
		Engine.Load (level);
	}

	void Build (int level) {
		Type script = buildOrder [level];
		Engine.Say ("level " + level + " " + script.Name);
		if (script == typeof (ColorDice)) {
			Tag ("button", "btnSkyBlue", "btnPink", "btnYellow", "btnRed", "btnBlue", "btnGreen", "btnOrange", "btnPurple");
		}
		if (script == typeof (PaintBucket)) {
			Tag ("button", "btnOrange", "btnPurple", "btnRed", "btnPink", "btnYellow", "btnGreen", "btnSky", "btnBlue", "btnBlack");
			Tag ("bucketsmall", "bucketSmall1", "bucketSmall2", "bucketSmall3");
			GameObject.Find ("pipe").GetComponent<tk2dButton> ().enabled = false;
		}
		if (script == typeof (MakingBoard)) {
			Tag ("chipsgreen", "chipGreen1", "chipGreen2", "chipGreen3", "chipGreen4");
			Tag ("chipsyellow", "chipYellow1", "chipYellow2", "chipYellow3", "chipYellow4");
			Tag ("chipsblue", "chipBlue1", "chipBlue2", "chipBlue3", "chipBlue4");
			Tag ("chipsred", "chipRed1", "chipRed2", "chipRed3", "chipRed4");
		}
		scene = new GameObject (script.Name);
		if (scene.AddComponent (script) is MakingBoard board) {
			board.line1 = GameObject.Find ("line1").GetComponent<TrailRenderer> ();
			board.line2 = GameObject.Find ("line2").GetComponent<TrailRenderer> ();
			board.line3 = GameObject.Find ("line3").GetComponent<TrailRenderer> ();
			board.line4 = GameObject.Find ("line4").GetComponent<TrailRenderer> ();
		}
	}

	static void Tag (string tag, params string[] names) {
		foreach (string name in names) {
			GameObject.Find (name).tag = tag;
		}
	}

	/// <summary>Plays one typed command: wait S, tap NAME or drag NAME X Y.</summary>
	public void Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words [0] == "wait") {
			Engine.Wait (double.Parse (words [1], CultureInfo.InvariantCulture));
		} else if (words.Length == 2 && words [0] == "tap") {
			Tap (words [1]);
		} else if (words.Length == 4 && words [0] == "drag") {
			DragTo (words [1], float.Parse (words [2], CultureInfo.InvariantCulture), float.Parse (words [3], CultureInfo.InvariantCulture));
		} else if (words.Length > 0) {
			Engine.Say ("unknown command: " + line);
		}
	}

	/// <summary>The button's message goes to the scene's script while its tk2dButton is enabled.</summary>
	void Tap (string name) {
		if (!GameObject.Find (name).GetComponent<tk2dButton> ().enabled) {
			Engine.Say (name + " can't be tapped now");
			return;
		}
		scene.SendMessage (name == "homeButton" ? "btnHome" : name == "reloadButton" ? "btnReload" : name);
		Engine.Frame ();
	}

	/// <summary>
	/// Presses on the item, moves it to the world point and releases it, a frame apart: OnMouseDown,
	/// OnMouseDrag and OnMouseUp, each only while its component is still there.
	/// </summary>
	void DragTo (string name, float x, float y) {
		GameObject item = GameObject.Find (name);
		Input.mousePosition = item.transform.position;
		if (!item.SendMessage ("OnMouseDown")) {
			Engine.Say (name + " can't be dragged now");
			return;
		}
		Engine.Frame ();
		Input.mousePosition = new Vector3 (x, y, 0);
		item.SendMessage ("OnMouseDrag");
		Engine.Frame ();
		if (item.SendMessage ("OnMouseUp")) {
			Engine.Say (name + " back at " + item.transform.position);
		} else {
			Engine.Say (name + " placed");
		}
		Engine.Frame ();
	}
}
