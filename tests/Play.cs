using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static player loop, so the tests take turns.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Loads a scene through the example's host, as the start does, and plays typed moves.</summary>
static class Play {
	public static Host Start (int level) {
		Engine.Out = new StringWriter ();
		Host host = new Host ();
		host.Start (level);
		return host;
	}

	public static string Scene (int level, IEnumerable<string> moves) {
		Host host = Start (level);
		Moves (host, moves);
		return Engine.Out.ToString ();
	}

	public static void Moves (Host host, IEnumerable<string> moves) {
		foreach (string move in moves) {
			host.Run (move);
		}
	}

	/// <summary>Every line comes out, each after the one before it.</summary>
	public static void InOrder (string output, params string[] lines) {
		int at = 0;
		foreach (string line in lines) {
			int found = output.IndexOf (line, at);
			Assert.True (found >= 0, "missing, or out of order: " + line + "\n" + output);
			at = found + line.Length;
		}
	}

	public static string[] Repeat (int times, params string[] moves) {
		return Enumerable.Repeat (moves, times).SelectMany (m => m).ToArray ();
	}
}
