/*
 * Drives a timed animation in which the "Dice" object slides past spinning wheels and stops at
 * four stations, where a machine press stamps one dice sprite each. Start hides the next button,
 * starts the wheels and moves Dice, and every iTween arrival calls ind1 by name, which pauses the
 * wheels and enables the machine button. btnMachine advances a shared counter that picks which
 * makeDice coroutine runs. Each coroutine lowers and raises the machine, swaps a sprite, resumes
 * the wheels and sends Dice onward. After the fourth, effects play and the next button appears
 * four seconds later, loading scene 5.
 */
using UnityEngine;
using System.Collections;

public class MakeDice : MonoBehaviour {

	/// <summary>
	/// Refilled by tag on every wheel call, so it only holds the latest lookup.
	/// </summary>
	GameObject[] wheels;

	/// <summary>
	/// Machine presses so far, reset in Start; values 1 to 4 each select a coroutine, and higher
	/// values start nothing.
	/// </summary>
	int count;

	// Use this for initialization
	void Start () {

		// Disabled and made fully transparent so it cannot be seen or pressed until shownextButton
		// restores both.
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);

		count = 0;
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		// Stays disabled until Dice reaches the first station and ind1 enables it.
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = false;

		rotatewheels ();

		// The oncomplete pair makes iTween call ind1 on this object when the 4-second move ends.
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", -3.27f, "time", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", this.gameObject));
	}

	void rotatewheels()
	{
		GameObject.Find ("dragingChain").GetComponent<AudioSource> ().Play ();
		wheels = GameObject.FindGameObjectsWithTag ("wheels");
		foreach (GameObject wheel in wheels)
			{
				
				
				// Uses a speed instead of a time, so the duration depends on how far each wheel
				// must turn to reach -1500.
				iTween.RotateTo(wheel, iTween.Hash("z",-1500f, "speed",70f, "easetype", iTween.EaseType.linear));
				
				
			}
	}
	void pauseWheels()
	{
		GameObject.Find ("dragingChain").GetComponent<AudioSource> ().Stop ();
		wheels = GameObject.FindGameObjectsWithTag ("wheels");
		foreach (GameObject wheel in wheels)
		{
						
			
			// Pausing keeps each wheel's tween alive, so resumeWheels continues the same rotation
			// instead of starting a new one.
			iTween.Pause(wheel);
			
			
		}
	}
	void resumeWheels()
	{
		GameObject.Find ("dragingChain").GetComponent<AudioSource> ().Play ();
		wheels = GameObject.FindGameObjectsWithTag ("wheels");
		foreach (GameObject wheel in wheels)
		{
			
			
			
			iTween.Resume(wheel);
			
			
		}
	}

	/// <summary>
	/// Runs at every station arrival: the chain sound stops, the indicator shows, and the machine
	/// waits for a press.
	/// </summary>
	void ind1()
	{
		pauseWheels ();
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = true;
	}

	void btnMachine()
	{
		// The button is disabled right after counting, so further presses cannot start a second
		// coroutine while one is running.
		count = count + 1;
		GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("btnMachine").GetComponent<tk2dButton> ().enabled = false;
		
		
		
		if (count == 1) 
		{
			StartCoroutine("makeDice1");
		}
		
		if (count == 2) 
		{
			StartCoroutine("makeDice2");
		}
		
		if (count == 3) 
		{
			StartCoroutine("makeDice3");
		}
		
		if (count == 4) 
		{
			StartCoroutine("makeDice4");
		}
		
	}

	/// <summary>
	/// The 1.8-second wait outlasts the 1.5-second descent, so the stamp sound and sprite swap land
	/// after the machine is down; the last wait lets the 1-second rise finish before the wheels
	/// move again.
	/// </summary>
	IEnumerator makeDice1()
	{
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", -0.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f);
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice1").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice1").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_model"));
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", 1.28f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		resumeWheels ();
		// Arrival calls ind1 again, which closes the station loop.
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", -1.14f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", this.gameObject));
	}

	IEnumerator makeDice2()
	{
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", -0.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f);
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice2").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice2").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_model"));
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", 1.28f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		resumeWheels ();
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", 1.06f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", this.gameObject));
	}

	IEnumerator makeDice3()
	{
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", -0.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f);
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice3").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice3").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_model"));
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", 1.28f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		resumeWheels ();
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", 3.17f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "ind1", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Unlike the others, the final move has no oncomplete, so there is no stop after it; Dice
	/// slides off to x 8.75, and the wheels pause only after the same 4 seconds.
	/// </summary>
	IEnumerator makeDice4()
	{
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", -0.57f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.8f);
		GameObject.Find ("stampingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dice4").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dice4").GetComponent<tk2dSprite> ().GetSpriteIdByName ("dice_model"));
		
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("diceMachine"), iTween.Hash("y", 1.28f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		resumeWheels ();
		finalCelebrations2();
		iTween.MoveTo(GameObject.Find("Dice"), iTween.Hash("x", 8.75f, "time", 4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(4f);
		pauseWheels ();
		
	}

	/// <summary>
	/// Plays the four star particle systems and the final sound.
	/// </summary>
	void finalCelebrations()
	{
		GameObject.Find ("stars1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
	}
	void finalCelebrations2()
	{
		GameObject.Find ("stars1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("stars4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalSound").GetComponent<AudioSource> ().Play ();
		// Calls by name after 4 seconds, about when Dice finishes leaving.
		Invoke ("shownextButton", 4f);
	}

	void shownextButton()
	{
		GameObject.Find ("nextButton").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
	}
	void nextButton()
	{
			next ();
	}

	void next()
	{
		// Loads the scene at build index 5.
		Application.LoadLevel (5);
	}
	
	// Update is called once per frame
	void Update () {
	}

}
