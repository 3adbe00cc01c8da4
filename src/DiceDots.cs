/*
 * Runs a four-step stamping scene: a belt of spinning wheels carries the "Dice" object to a stop,
 * the player presses the machine button, a coroutine lowers the machine, swaps one dice sprite to
 * "dice_doted" and raises it again, and the belt carries on to the next stop. The order is
 * enforced because ind1 is the only place that re-enables btnMachine. btnMachine disables it again
 * at once and picks the coroutine from the shared press counter. After the fourth stamp, particles
 * and a sound play, and the next button appears before loading another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DiceDots : MonoBehaviour {
	/// <summary>
	/// Each wheel helper refills this array from the objects tagged "wheels" on every call, rather
	/// than caching it once in Start.
	/// </summary>
	private GameObject[] wheels;
	/// <summary>
	/// Counts machine presses so far; btnMachine increments it before choosing a coroutine, so the
	/// first press gives 1 and stamps dice1.
	/// </summary>
	private int count;
	// Use this for initialization
	void Start () {
		
			ShowAds.Instance.ShowUnityAd ();

		// The next button stays disabled and fully transparent until shownextButton runs, near the
		// end of the fourth stamp.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		count = 0;
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = false;
		rotatewheels ();

		// The first stop takes 4 s to reach x = -3.27; its oncomplete calls ind1 on this object,
		// which pauses the belt and unlocks the machine button.
		iTween.MoveTo (GameObject.Find ("Dice"), iTween.Hash ("x", -3.27f, "time", 4.0f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", gameObject));

	
		
	}
	void rotatewheels(){
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag ("wheels");
		foreach (GameObject pulley in wheels) {
			// Each pulley turns to z = -1500 at a set speed rather than over a set time;
			// pauseWheels and resumeWheels halt and continue these same tweens.
			iTween.RotateTo (pulley, iTween.Hash ("z", -1500f, "speed", 70.0f, "easetype", iTween.EaseType.linear));
		}
	}
	void pauseWheels(){
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Stop();
		wheels = GameObject.FindGameObjectsWithTag ("wheels");
		foreach (GameObject pulley in wheels) {
			iTween.Pause(pulley);
		}
	}
	void resumeWheels(){
		GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
		wheels = GameObject.FindGameObjectsWithTag ("wheels");
		foreach (GameObject pulley in wheels) {
			iTween.Resume(pulley);
		}
	}
	/// <summary>
	/// Serves as the shared oncomplete target for the first four Dice slides, and it is the only
	/// method that enables btnMachine.
	/// </summary>
	void ind1(){
		pauseWheels ();
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = true;
	}

	void btnMachine(){
		count++;
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Disabling the button before starting a coroutine keeps one press from overlapping a
		// stamp already running; a count above 4 starts nothing.
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = false;

		if (count == 1) {
			StartCoroutine ("makeDice1");
		}
		if (count == 2) {
			StartCoroutine("makeDice2");
		}
		if (count == 3) {
			StartCoroutine("makeDice3");
		}
		if (count == 4) {
			StartCoroutine("makeDice4");
		}
	}
	 
	/// <summary>
	/// Each makeDice coroutine runs the same timeline and differs only in which dice sprite it
	/// changes and where the Dice slides next.
	/// </summary>
	IEnumerator makeDice1(){
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", -.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		// This 1.8 s wait outlasts the 1.5 s descent by 0.3 s, so the stamp sound and sprite swap
		// come after the machine reaches local y = -0.57.
		yield return new WaitForSeconds(1.8f); 
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_doted"));
		yield return new WaitForSeconds(1.0f); 
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", 1.28f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		// The belt waits out the full 1 s rise back to y = 1.28 before it restarts.
		yield return new WaitForSeconds(1.0f); 
		resumeWheels ();
		// Next stop at x = -1.14; the later stops are 1.06 and 3.17.
		iTween.MoveTo (GameObject.Find ("Dice"), iTween.Hash ("x", -1.14f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", gameObject));
	}
	
	IEnumerator makeDice2(){
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", -.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f); 
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_doted"));
		yield return new WaitForSeconds(1.0f); 
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", 1.28f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.0f); 
		resumeWheels ();
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", 1.06f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", gameObject));
	}

	IEnumerator makeDice3(){
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", -.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f); 
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_doted"));
		yield return new WaitForSeconds(1.0f); 
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", 1.28f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.0f); 
		resumeWheels ();
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", 3.17f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", gameObject));
	}

	IEnumerator makeDice4(){
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", -.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f); 
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_doted"));
		yield return new WaitForSeconds(1.0f); 
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash( "y", 1.28f, "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.0f); 
		resumeWheels ();
		// The last slide carries the Dice to x = 8.75 over 4 s with no oncomplete, so ind1 never
		// runs again and the machine button stays off.
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", 8.75f, "time", 4.0f, "easetype", iTween.EaseType.linear));
		finalCelebrations2(); 
		// This wait equals the slide's 4 s, so the wheels stop as the Dice arrives, at about the
		// same time as the delayed shownextButton call.
		yield return new WaitForSeconds(4.0f);
		pauseWheels ();
	}
	void finalCelebrations(){
		GameObject.Find("stars1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("stars2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("stars3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("stars4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();

	}
	void finalCelebrations2(){
		GameObject.Find("stars1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("stars2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("stars3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("stars4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		// The 4 s delay lines the button's appearance up with the end of the final slide.
		Invoke("shownextButton" , 4.0f);
	}
	void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Receives the next button's press and hands it to next.
	/// </summary>
	void nextButton(){
		
		next ();
	}

	void next(){
		// Build index 6 must be the colour scene in the build settings.
		Application.LoadLevel (6);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
