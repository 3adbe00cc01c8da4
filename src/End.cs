/*
 * Plays the closing scene on a fixed timeline. An ad is requested, then the bucket animation and
 * then the board animation play. The "winner" object grows from zero scale, and the home and
 * reload buttons slide in. The buttons are only enabled at the end, about 10.9 s after Start (2.9
 * + 1 + 3 + 1 + 1 + 1 + 1), so they cannot be pressed before everything has arrived.
 */
using UnityEngine;
using System.Collections;

public class End : MonoBehaviour {

	// Use this for initialization
	void Start () {

		ShowAds.Instance.ShowChartboost ();
	

		GameObject.Find ("homeButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("reloadButton").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("bucketAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();

		// Starting at zero scale lets the bounce tween in showButtons pop the winner to full size.
		GameObject.Find ("winner").transform.localScale = new Vector2 (0, 0);
	
		StartCoroutine ("showButtons");
	}

	IEnumerator showButtons(){
			yield return new WaitForSeconds(2.9f); 
			GameObject.Find ("bucketAnimation").GetComponent<tk2dSpriteAnimator> ().Stop ();
	        yield return new WaitForSeconds(1f); 
			GameObject.Find ("boardAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();
			yield return new WaitForSeconds(3f); 
			GameObject.Find ("boardAnimation").GetComponent<tk2dSpriteAnimator> ().Stop ();
		iTween.ScaleTo (GameObject.Find ("winner"), iTween.Hash ("x", 1f, "y", 1.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds(1f); 
			iTween.MoveTo (GameObject.Find ("homeButton"), iTween.Hash ("x", -3.627294f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds(1f); 
			// The effect is added only after the 1 s slide has finished.
			GameObject.Find("homeButton").AddComponent<ButtonEffect> ();

			iTween.MoveTo (GameObject.Find ("reloadButton"), iTween.Hash ("x", -3.627294f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
			yield return new WaitForSeconds(1f); 
			GameObject.Find("reloadButton").AddComponent<ButtonEffect> ();
			yield return new WaitForSeconds(1f); 
			GameObject.Find ("homeButton").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("reloadButton").GetComponent<tk2dButton> ().enabled = true;

	}

	void btnHome(){
		// Returns to build index 0.
		Application.LoadLevel (0);
	}
	void btnReload(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.ludo.factory");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
