using UnityEngine;

/// <summary>
/// Idle effect of a menu or end button, added once it has slid in: a slow, gentle scale pulse.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.05f, "y", 1.05f, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "looptype", "pingPong"));
	}
}
