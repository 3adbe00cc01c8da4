/*
 * Builds the opening menu while two coroutines run side by side. mainMenu slides in the title and
 * then the two buttons, each with a sound and an added effect component. The buttons are enabled
 * only after all three slides, about 5 s in. blinkEffect toggles four overlay sprites between
 * hidden and shown at random intervals, for as long as the object lives.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	/// <summary>
	/// Holds the random wait most recently chosen by blinkEffect.
	/// </summary>
	float time;
	// Use this for initialization
	void Start () {
		GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("btnLikeus").GetComponent<tk2dButton> ().enabled = false;

		StartCoroutine ("mainMenu");
		// Both coroutines start in the same frame, so the blinking runs during the intro instead
		// of after it.
		StartCoroutine(blinkEffect());
	}
	IEnumerator mainMenu(){
		GameObject.Find ("titleArrival").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("diceAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();

		iTween.MoveTo (GameObject.Find ("title"), iTween.Hash ("y", -1.49f, "time", 2.0f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(2.0f); 
		// The effect is added only after the 2 s title slide has ended.
		GameObject.Find ("title").AddComponent<ArrowEffect> ();
		GameObject.Find ("btnArrival").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("btnLikeus"), iTween.Hash ("x", -3.683602f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1.0f); 
		GameObject.Find ("btnLikeus").AddComponent<ButtonEffect> ();
		GameObject.Find ("btnArrival").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("btnPlay"), iTween.Hash ("y", -.4514704f, "time", 2.0f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("btnPlay").AddComponent<ButtonEffect> ();
		GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btnLikeus").GetComponent<tk2dButton> ().enabled = true;
	}

	void btnPlay(){
		// Loads build index 2.
		Application.LoadLevel (2);
	}
	void btnLikeus(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.ludo.factory");
	}

	IEnumerator blinkEffect(){
		GameObject.Find ("boyBlink1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("boyBlink2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("girlBlink1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("girlBlink2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Random.Range on floats returns a value from 0 to 1 inclusive, so a wait can be zero
		// seconds.
		time = Random.Range (0f, 1f);
		yield return new WaitForSeconds (time);
		
		GameObject.Find ("boyBlink1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("boyBlink2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("girlBlink1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("girlBlink2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		time = Random.Range (0f, 1f);
		yield return new WaitForSeconds (time);
		// Each run starts a fresh copy of itself and then ends, so only one blink loop is active
		// at a time.
		StartCoroutine (blinkEffect ());
	}
	// Update is called once per frame
	void Update () {
	
	}
}
