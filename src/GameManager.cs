using UnityEngine;

/// <summary>
/// State that outlives a scene. MakingBoard sets which glue line is next (line1 to line4) and
/// whether the left cut is done (cutLeft); Drag reads them to light the right guide and to accept
/// the cutter and the glue machine only on their current drop zone.
/// </summary>
public class GameManager {
	public static readonly GameManager Instance = new GameManager ();

	public bool line1, line2, line3, line4;
	public bool cutLeft;
}
