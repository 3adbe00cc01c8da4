/*
 * Each test loads a level through Play.Start, which resets the captured log, then feeds typed
 * moves in sequence and checks the resulting state: GameManager.Instance flags, object scales and
 * sprite alpha, and the printed log. Because the game state and log live in shared statics, each
 * check reads whatever the moves so far have left behind.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: Drag's drop zones, and the cutter's and glue machine's turns.</summary>
public class RuleTests {
	/// <summary>
	/// Opening moves shared by the level 10 tests, played before the cutter is touched.
	/// </summary>
	static readonly string[] toTheCutter = { "wait 6", "tap scaleLeft", "wait 2", "tap scaleRight", "wait 2" };

	static float Alpha (string name) {
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	[Fact]
	public void ADropCountsOnlyStrictlyInsideTheZoneAndEndsTheDrag () {
		Host host = Play.Start (8);
		Play.Moves (host, new[] { "wait 6", "drag plasticMaterial 0.5 0" });
		// A drop at x 0.5 lies on the zone's edge, not strictly inside, so ind1 stays at alpha 0.
		Assert.Equal (0f, Alpha ("ind1"));
		// The edge drop sends the material back; the inside drop places it, after which further
		// drags are refused.
		Play.Moves (host, new[] { "drag plasticMaterial 0.49 -0.49", "drag plasticMaterial 0 0" });
		Play.InOrder (Engine.Out.ToString (), "plasticMaterial back at (-3.30, 0.00)", "plasticMaterial placed", "plasticMaterial can't be dragged now");
	}

	[Fact]
	public void TheCutterCutsLeftFirstAndRightOnlyOnceTheLeftCutIsDone () {
		Host host = Play.Start (10);
		Play.Moves (host, toTheCutter);
		// The second drag comes before the cut finishes, so it is refused and the cutter keeps
		// facing left.
		Play.Moves (host, new[] { "drag cutter 0 0", "drag cutter 0 0" });
		Assert.False (GameManager.Instance.cutLeft);
		Assert.Equal (1f, GameObject.Find ("cutter").transform.localScale.x);
		Assert.Contains ("cutter can't be dragged now", Engine.Out.ToString ());
		Play.Moves (host, new[] { "wait 9", "drag cutter 0 0" });
		Assert.True (GameManager.Instance.cutLeft);
		Assert.Equal (-1f, GameObject.Find ("cutter").transform.localScale.x);
	}

	[Fact]
	public void TheGlueLinesAreTakenInOrderAndNoneAfterTheFourth () {
		Host host = Play.Start (10);
		Play.Moves (host, toTheCutter);
		Play.Moves (host, new[] { "drag cutter 0 0", "wait 9", "drag cutter 0 0", "wait 9" });
		GameManager flags = GameManager.Instance;
		// After both cuts only line1 is set.
		Assert.Equal (new[] { true, false, false, false }, new[] { flags.line1, flags.line2, flags.line3, flags.line4 });
		Play.Moves (host, new[] { "drag glueMachine 0 0", "wait 6" });
		Assert.Equal (new[] { false, true, false, false }, new[] { flags.line1, flags.line2, flags.line3, flags.line4 });
		Assert.True (GameObject.Find ("line1").GetComponent<TrailRenderer> ().enabled);
		Assert.False (GameObject.Find ("line2").GetComponent<TrailRenderer> ().enabled);
		// Three more rounds walk through lines two to four and clear them all.
		Play.Moves (host, Play.Repeat (3, "drag glueMachine 0 0", "wait 6"));
		Assert.Equal (new[] { false, false, false, false }, new[] { flags.line1, flags.line2, flags.line3, flags.line4 });
		Play.Moves (host, new[] { "drag glueMachine 0 0" });
		Assert.Contains ("glueMachine can't be dragged now", Engine.Out.ToString ());
	}
}
