using UnityEngine;

/// <summary>
/// Idle effect of the title, added once it has dropped in: it bobs up and down where it landed.
/// </summary>
public class ArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("y", transform.position.y + 0.15f, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "looptype", "pingPong"));
	}
}
