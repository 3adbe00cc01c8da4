/*
 * Runs an intro in which a dice object slides in and a message drops down, then lets the player
 * repaint four dice sprites by choosing a colour, and finally reveals a button that loads another
 * scene. Start caches every object tagged "button" into the shared buttons array and disables
 * them. They are re-enabled once the intro finishes. Each btn handler disables them again and
 * starts the matching colour coroutine. That coroutine sprays particles, swaps the dice sprites,
 * calls finalCelebrations2, and hands the buttons back. finalCelebrations2 schedules
 * shownextButton four seconds later, and the next button then leads to next, which changes scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class ColorDice : MonoBehaviour {

	/// <summary>
	/// Filled once in Start and read by every handler and coroutine. Any btn method called before
	/// Start runs would hit a null array in its foreach and throw.
	/// </summary>
	GameObject[] buttons;

	void Start (){

		// The next button starts both unclickable and fully transparent (alpha 0). shownextButton
		// later restores alpha 1 and enables it. GameObject.Find returns null for a missing or
		// inactive object, so the chained GetComponent throws if the name does not match an active
		// scene object.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		// FindGameObjectsWithTag only sees objects that are active at this moment. The array is a
		// snapshot, so buttons tagged or activated later are never toggled by this class.
		buttons = GameObject.FindGameObjectsWithTag ("button");


		// The colour buttons stay locked for the whole intro so a colour cannot be applied while
		// the dice is still moving in.
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		// Moves the Dice object linearly to x = -8.79 over 4 seconds. Only x is given, so y and z
		// are left where they are. When the tween completes, showMsg is triggered on this
		// component by name, so renaming showMsg breaks the chain.
		iTween.MoveTo (GameObject.Find("Dice"), iTween.Hash ("x", -8.79f, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "showMsg", "oncompletetarget", gameObject));
	}


	/// <summary>
	/// Drops the msg object and then unlocks the colour buttons. Counting the 4 second dice slide,
	/// the buttons become usable about 4 + 1.5 + 1 = 6.5 seconds after Start.
	/// </summary>
	IEnumerator showMsg () {
		iTween.MoveTo (GameObject.Find ("msg"), iTween.Hash ("y", 0.8f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic));

		// Waits exactly the 1.5 second tween duration, so the sound plays as the elastic drop
		// settles rather than while it is still moving.
		yield return new WaitForSeconds (1.5f);

		GameObject.Find("msgSound").GetComponent<AudioSource>().Play ();

		// One more second after the sound starts before input is allowed.
		yield return new WaitForSeconds (1);


		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}


	/// <summary>
	/// Every colour handler follows this same pattern: lock all buttons first so a second colour
	/// cannot start while a spray is running, then start the coroutine that does the work. The
	/// buttons are unlocked only at the coroutine's end.
	/// </summary>
	void btnSkyBlue(){
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		// The string must match the coroutine's method name exactly, since nothing checks it at
		// compile time.
		StartCoroutine ("skyBlueDice");
	}

	/// <summary>
	/// Timeline of every colour coroutine: emitters and spray sound start at 0 s, the dice sprites
	/// swap at 4 s, and the emitters stop at 5 s. The celebration then starts and the buttons
	/// unlock, and the next button appears at about 9 s.
	/// </summary>
	IEnumerator skyBlueDice(){

		// Four emitters named with suffixes 1 to 4, one for each die. Any colour added later needs
		// its own four named particle objects in the scene.
		GameObject.Find ("colorSkyBlue1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorSkyBlue2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorSkyBlue3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorSkyBlue4").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();

		// The sprite swap is held back until the spray has played for 4 seconds, so the colour
		// change happens under the particles.
		yield return new WaitForSeconds (4);

		// Looks up the id of the named sprite in the die's own sprite collection and switches to
		// it. All four dice must therefore share a collection that contains the sprite name used
		// here.
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("skybluedice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("skybluedice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("skybluedice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("skybluedice"));

		// Keeps the particles running one second after the swap so the change is covered before
		// they stop.
		yield return new WaitForSeconds(1);

		// Stop halts emission. Particles already alive may still finish their lifetime, so the
		// spray fades rather than vanishing.
		GameObject.Find ("colorSkyBlue1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorSkyBlue2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorSkyBlue3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorSkyBlue4").GetComponent<ParticleSystem> ().Stop ();

		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();


		// Starts stars and sound and schedules the next button for 4 seconds from now.
		finalCelebrations2 ();

		// The colour buttons unlock before the next button appears, so the player can pick another
		// colour. Each pick schedules one more shownextButton call, which repeats the same reveal.
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}

	}



	/// <summary>
	/// Same lock-then-start pattern as btnSkyBlue, for pink.
	/// </summary>
	void btnPink(){
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("pinkDice");
	}

	/// <summary>
	/// Same 4 s spray, sprite swap, 1 s hold and celebration sequence, using the colorPink emitters
	/// and the pinkdice sprite.
	/// </summary>
	IEnumerator pinkDice(){

		GameObject.Find ("colorPink1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorPink2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorPink3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorPink4").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (4);

		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("pinkdice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("pinkdice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("pinkdice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("pinkdice"));

		yield return new WaitForSeconds(1);

		GameObject.Find ("colorPink1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorPink2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorPink3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorPink4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2 ();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}


	/// <summary>
	/// Same lock-then-start pattern, for yellow.
	/// </summary>
	void btnYellow(){

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("yellowDice");

	}

	/// <summary>
	/// Same sequence, using the colorYellow emitters and the yellowdice sprite.
	/// </summary>
	IEnumerator yellowDice(){
		GameObject.Find ("colorYellow1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorYellow2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorYellow3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorYellow4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4);
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("yellowdice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("yellowdice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("yellowdice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("yellowdice"));
		yield return new WaitForSeconds(1);
		GameObject.Find ("colorYellow1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorYellow2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorYellow3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorYellow4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2 ();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}



	/// <summary>
	/// Same lock-then-start pattern, for red.
	/// </summary>
	void btnRed(){

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("redDice");

	}

	/// <summary>
	/// Same sequence, using the colorRed emitters and the reddice sprite.
	/// </summary>
	IEnumerator redDice(){
		GameObject.Find ("colorRed1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorRed2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorRed3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorRed4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4);
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("reddice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("reddice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("reddice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("reddice"));
		yield return new WaitForSeconds(1);
		GameObject.Find ("colorRed1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorRed2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorRed3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorRed4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2 ();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}


	/// <summary>
	/// Same lock-then-start pattern, for blue.
	/// </summary>
	void btnBlue(){

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("blueDice");

	}

	/// <summary>
	/// Same sequence, using the colorBlue emitters and the bluedice sprite.
	/// </summary>
	IEnumerator blueDice(){
		GameObject.Find ("colorBlue1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorBlue2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorBlue3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorBlue4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4);
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("bluedice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("bluedice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("bluedice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("bluedice"));
		yield return new WaitForSeconds(1);
		GameObject.Find ("colorBlue1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorBlue2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorBlue3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorBlue4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2 ();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}



	/// <summary>
	/// Same lock-then-start pattern, for green.
	/// </summary>
	void btnGreen(){

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("greenDice");

	}

	/// <summary>
	/// Same sequence, using the colorGreen emitters and the greendice sprite.
	/// </summary>
	IEnumerator greenDice(){
		GameObject.Find ("colorGreen1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorGreen2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorGreen3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorGreen4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4);
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("greendice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("greendice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("greendice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("greendice"));
		yield return new WaitForSeconds(1);
		GameObject.Find ("colorGreen1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorGreen2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorGreen3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorGreen4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2 ();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}


	/// <summary>
	/// Same lock-then-start pattern, for orange.
	/// </summary>
	void btnOrange(){

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("orangeDice");

	}

	/// <summary>
	/// Same sequence, using the colorOrange emitters and the orangedice sprite.
	/// </summary>
	IEnumerator orangeDice(){
		GameObject.Find ("colorOrange1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorOrange2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorOrange3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorOrange4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4);
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("orangedice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("orangedice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("orangedice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("orangedice"));
		yield return new WaitForSeconds(1);
		GameObject.Find ("colorOrange1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorOrange2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorOrange3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorOrange4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2 ();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}

	/// <summary>
	/// Same lock-then-start pattern, for purple.
	/// </summary>
	void btnPurple(){

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = false;
		}

		StartCoroutine ("purpleDice");

	}

	/// <summary>
	/// Same sequence, using the colorPurple emitters and the purpledice sprite.
	/// </summary>
	IEnumerator purpleDice(){
		GameObject.Find ("colorPurple1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorPurple2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorPurple3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("colorPurple4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4);
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("purpledice"));
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("purpledice"));
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("purpledice"));
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("purpledice"));
		yield return new WaitForSeconds(1);
		GameObject.Find ("colorPurple1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorPurple2").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorPurple3").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("colorPurple4").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("spraySound").GetComponent<AudioSource> ().Stop ();

		finalCelebrations2();

		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton> ().enabled = true;
		}
	}







	/// <summary>
	/// Plays the same four star emitters and final sound as finalCelebrations2. It does not
	/// schedule the next-button reveal.
	/// </summary>
	void finalCelebrations(){
		GameObject.Find ("stars1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();

	}
	/// <summary>
	/// The shared ending of every colour coroutine. The effects start immediately, and the reveal
	/// follows through a timed Invoke instead of a coroutine.
	/// </summary>
	void finalCelebrations2(){
		GameObject.Find ("stars1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		// Invoke calls the method by name after 4 seconds, independently of the coroutine that
		// called this. Renaming shownextButton silently breaks the reveal.
		Invoke ("shownextButton", 4);

	}

	/// <summary>
	/// Reverses the hiding done in Start: it enables the button and restores full opacity.
	/// </summary>
	void shownextButton(){
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	/// <summary>
	/// Delegates to next, so the scene change lives in one place.
	/// </summary>
	void nextButton(){
		next ();
	}

	/// <summary>
	/// Loads the scene at build index 7, so the build's scene order must keep the intended scene at
	/// that index.
	/// </summary>
	void next(){
		Application.LoadLevel(7);

	}
	
	// Update is called once per frame
	void Update () {
	
	}





}
