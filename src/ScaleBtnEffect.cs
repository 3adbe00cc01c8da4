using UnityEngine;

/// <summary>
/// Idle pulse of an item that can now be used: a looping scale tween begun in Start. MakingBoard and
/// Drag cancel or hold it with iTween.Stop, Pause and Resume, and set the scale back to 1.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutSine, "looptype", "pingPong"));
	}
}
