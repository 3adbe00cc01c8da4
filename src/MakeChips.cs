/*
 * Drives a click-by-click animation in which four coloured sheets, red, green, blue and yellow in
 * fixed order, are each stamped by four lifters in turn. Start hides every indicator and turns off
 * every button, then drops a message; once it rises again the red button is offered. Each colour
 * button slides its sheet in and offers lifter 1. Each lifter handler reads the shared count,
 * which only lifter 1 increments, to choose which colour's stamping coroutine to run. Each
 * coroutine ends by offering the next lifter or, after lifter 4, the next colour, and after yellow
 * the celebration plays and a next button appears that loads another scene. Every object is looked
 * up by name with GameObject.Find at the moment it is needed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MakeChips : MonoBehaviour {

	GameObject[] wheels;
	/// <summary>
	/// Round number shared by all four lifter handlers: 0 before any stamping, then 1 for red, 2
	/// for green, 3 for blue and 4 for yellow. Only btnLifter1 increments it, so lifters 2 to 4
	/// stamp whichever colour lifter 1 started.
	/// </summary>
	int count;

	/// <summary>
	/// Puts the scene into its idle state before the first frame. Sprites are hidden with alpha 0
	/// instead of being deactivated, so they stay active and the later GameObject.Find lookups,
	/// which only return active objects, can still reach them.
	/// </summary>
	void Start () {
		count = 0;
		// Disable the next button until needed
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		// The next button stays both disabled and invisible until shownextButton restores it at
		// the very end.
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
	
		// Step indicators for the four lifters; each one is shown again only when its lifter
		// button is enabled.
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

		// Colour indicators; each one becomes visible together with its colour button.
		GameObject.Find("indRed").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("indGreen").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("indBlue").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("indYellow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
	
		// No colour button responds until the opening message has finished. playMsgSound enables
		// red, and each colour's final coroutine enables the next one.
		GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = false;
		
		// Lifter buttons stay off until a sheet is in place: showInd1 turns on lifter 1, and each
		// stamp turns on the following lifter.
		GameObject.Find("btnLifter1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnLifter2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnLifter3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnLifter4").GetComponent<tk2dButton>().enabled = false;
		
		// Drops the message to y -0.03 over 1.5 s with an elastic overshoot. iTween then calls
		// playMsgSound by name on this object, so renaming that method breaks the chain without
		// any compile error.
		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("y", -0.03f , "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "playMsgSound", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Runs after the message lands: it plays the sound, holds for 1 s, then starts a 1.5 s elastic
	/// rise back to y 3.66. The 1.5 s wait matches that tween, so red is offered only after the
	/// message has left, about 2.5 s after it landed.
	/// </summary>
	IEnumerator playMsgSound(){
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("y", 3.66f, "time", 1.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds(1.5f);
		// Red is the only colour enabled from here; green, blue and yellow are each enabled by the
		// previous colour's final coroutine.
		GameObject.Find("indRed").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// All four colour handlers follow one pattern. Each first hides its own indicator and turns
	/// off its own button, so a second press cannot start a second slide. It then moves its sheet
	/// to x 0 over 3 s in world space, which is iTween's default, and calls showInd1 when the sheet
	/// arrives. All four therefore lead into the same lifter 1 step.
	/// </summary>
	void btnRed(){
		GameObject.Find("indRed").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("rubberSheetRed"), iTween.Hash("x", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "showInd1", "oncompletetarget", this.gameObject));
	}
	void btnGreen(){
		GameObject.Find("indGreen").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("rubberSheetGreen"), iTween.Hash("x", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "showInd1", "oncompletetarget", this.gameObject));
	}
	void btnBlue(){
		GameObject.Find("indBlue").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("rubberSheetBlue"), iTween.Hash("x", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "showInd1", "oncompletetarget", this.gameObject));
	}
	void btnYellow(){
		GameObject.Find("indYellow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = false; 
		iTween.MoveTo(GameObject.Find("rubberSheetYellow"), iTween.Hash("x", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "showInd1", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Runs once per colour, when a sheet finishes sliding in, so lifter 1 is offered exactly once
	/// per round.
	/// </summary>
	void showInd1(){
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter1").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// This is the only place count changes. Lifter 1 is enabled once per colour, and colours are
	/// offered in the order red, green, blue, yellow. For example, the press after the green sheet
	/// arrives takes count from 1 to 2 and starts makeChipGreen1. Coroutines are started by string
	/// name, so a misspelled name only fails when it runs. A count outside 1 to 4 starts nothing.
	/// </summary>
	void btnLifter1(){
		count++;
		
		// Turned off before the stamp starts, so the press cannot be repeated while the lifter is
		// moving.
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("btnLifter1").GetComponent<tk2dButton>().enabled = false;
		
		if(count == 1){
			StartCoroutine("makeChipRed1");
		}
		if(count == 2){
			StartCoroutine("makeChipGreen1");
		}
		if(count == 3){
			StartCoroutine("makeChipBlue1");
		}
		if(count == 4){
			StartCoroutine("makeChipYellow1");
		}
	}
	/// <summary>
	/// Stamps the first chip of the red round. The lifter takes 2 s to reach y -0.051, and the 2.2
	/// s wait leaves a 0.2 s margin before the chip appears. The chip then gets unit x and y scale
	/// (the Vector2 converts with z 0), the stamp sound plays, and the chip falls to y -2.05 over 1
	/// s. Lifter 2 is offered after only 0.5 s of that fall, so about 3.2 s after the press. The
	/// lifter is left down and is raised only when the round closes.
	/// </summary>
	IEnumerator makeChipRed1(){
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipRed1").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipRed1"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter2").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Same steps and timing as makeChipRed1; only the chip that is grown and dropped differs.
	/// </summary>
	IEnumerator makeChipGreen1(){
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipGreen1").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipGreen1"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter2").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Same steps and timing as makeChipRed1, applied to the blue round's first chip.
	/// </summary>
	IEnumerator makeChipBlue1(){
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipBlue1").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipBlue1"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter2").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Same steps and timing as makeChipRed1, applied to the yellow round's first chip.
	/// </summary>
	IEnumerator makeChipYellow1(){
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipYellow1").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipYellow1"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter2").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Reads count without changing it, so the colour is the one lifter 1 chose. This relies on
	/// lifter 2 being enabled only by the first-stage coroutine of the same round.
	/// </summary>
	void btnLifter2(){
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("btnLifter2").GetComponent<tk2dButton>().enabled = false;
		
		if(count == 1){
			StartCoroutine("makeChipRed2");
		}
		if(count == 2){
			StartCoroutine("makeChipGreen2");
		}
		if(count == 3){
			StartCoroutine("makeChipBlue2");
		}
		if(count == 4){
			StartCoroutine("makeChipYellow2");
		}
	}
	/// <summary>
	/// Second-chip stamp: it has the same 2.2 + 0.5 + 0.5 s timing as the first stage, drives
	/// lifter2, and ends by offering lifter 3.
	/// </summary>
	IEnumerator makeChipRed2(){
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipRed2").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipRed2"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter3").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator makeChipGreen2(){
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipGreen2").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipGreen2"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter3").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator makeChipBlue2(){
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipBlue2").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipBlue2"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter3").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator makeChipYellow2(){
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipYellow2").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipYellow2"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter3").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Third stage, with the same dispatch on count as btnLifter2.
	/// </summary>
	void btnLifter3(){
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("btnLifter3").GetComponent<tk2dButton>().enabled = false;
		
		if(count == 1){
			StartCoroutine("makeChipRed3");
		}
		if(count == 2){
			StartCoroutine("makeChipGreen3");
		}
		if(count == 3){
			StartCoroutine("makeChipBlue3");
		}
		if(count == 4){
			StartCoroutine("makeChipYellow3");
		}
	}
	/// <summary>
	/// Third-chip stamp on lifter3; it offers lifter 4 when done.
	/// </summary>
	IEnumerator makeChipRed3(){
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipRed3").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipRed3"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter4").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator makeChipGreen3(){
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipGreen3").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipGreen3"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter4").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator makeChipBlue3(){
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipBlue3").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipBlue3"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter4").GetComponent<tk2dButton>().enabled = true;
	}
	IEnumerator makeChipYellow3(){
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipYellow3").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipYellow3"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnLifter4").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Final stage of a round; the coroutine it picks also raises the lifters and moves the sheet
	/// out.
	/// </summary>
	void btnLifter4(){
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
		GameObject.Find("btnLifter4").GetComponent<tk2dButton>().enabled = false;
		
		if(count == 1){
			StartCoroutine("makeChipRed4");
		}
		if(count == 2){
			StartCoroutine("makeChipGreen4");
		}
		if(count == 3){
			StartCoroutine("makeChipBlue4");
		}
		if(count == 4){
			StartCoroutine("makeChipYellow4");
		}
	}
	/// <summary>
	/// Closes the red round. After the fourth stamp, the sheet switches to the sprite named
	/// redCutting. All four lifters, still down from their stamps, then rise together to y 1.72 in
	/// 1 s. Next the sheet slides to local x 20 over 5.5 s while the ChipsRed group moves to world
	/// x 9 over 5 s. Green is offered after the full 5.5 s, about 9.7 s after the press (2.2 + 0.5
	/// + 0.5 + 1 + 5.5).
	/// </summary>
	IEnumerator makeChipRed4(){
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipRed4").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipRed4"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("rubberSheetRed").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rubberSheetRed").GetComponent<tk2dSprite>().GetSpriteIdByName ("redCutting"));
		yield return new WaitForSeconds(0.5f);
		// All four lifters must be raised here, because no earlier stage lifts them after
		// stamping.
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		// This slide uses local space, unlike the world-space slide-in from btnRed, so x 20 is
		// measured in the parent's coordinates.
		iTween.MoveTo(GameObject.Find("rubberSheetRed"), iTween.Hash("x", 20f, "time", 5.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChipsRed"), iTween.Hash("x", 9f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5.5f);
		GameObject.Find("indGreen").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Same as makeChipRed4 for the green sheet and the ChipsGreen group, ending by offering blue.
	/// </summary>
	IEnumerator makeChipGreen4(){
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipGreen4").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipGreen4"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("rubberSheetGreen").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rubberSheetGreen").GetComponent<tk2dSprite>().GetSpriteIdByName ("greenCutting"));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("rubberSheetGreen"), iTween.Hash("x", 20f, "time", 5.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChipsGreen"), iTween.Hash("x", 9f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5.5f);
		GameObject.Find("indBlue").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Same as makeChipRed4 for the blue sheet and the ChipsBlue group, ending by offering yellow.
	/// </summary>
	IEnumerator makeChipBlue4(){
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipBlue4").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipBlue4"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("rubberSheetBlue").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rubberSheetBlue").GetComponent<tk2dSprite>().GetSpriteIdByName ("blueCutting"));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("rubberSheetBlue"), iTween.Hash("x", 20f, "time", 5.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChipsBlue"), iTween.Hash("x", 9f, "time", 5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(5.5f);
		GameObject.Find("indYellow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Last round. Instead of offering another colour, it starts the celebration as soon as the
	/// sheet and chips begin moving out.
	/// </summary>
	IEnumerator makeChipYellow4(){
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", -0.051f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(2.2f);
		GameObject.Find("chipYellow4").transform.localScale = new Vector2(1f, 1f);
		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("chipYellow4"), iTween.Hash("y", -2.05f, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find("rubberSheetYellow").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("rubberSheetYellow").GetComponent<tk2dSprite>().GetSpriteIdByName ("yellowCutting"));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("lifter1"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter2"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter3"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("lifter4"), iTween.Hash("y", 1.72f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find("rubberSheetYellow"), iTween.Hash("x", 20f, "time", 5.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("ChipsYellow"), iTween.Hash("x", 9f, "time", 5f, "easetype", iTween.EaseType.linear));
	
		// Called while the slide-out is still running, so the stars and sound overlap it. The next
		// button appears 5 s later, through the Invoke inside.
		finalCelebrations2();

		// No step follows this wait, so it only delays the end of the coroutine.
		yield return new WaitForSeconds(5.5f);
	}
	/// <summary>
	/// Plays the same stars and sound as finalCelebrations2, but schedules no next button.
	/// </summary>
	void finalCelebrations(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
	}
	void finalCelebrations2(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		// Invoke finds shownextButton by name and runs it after 5 s of scaled game time, so a
		// changed Time.timeScale stretches or shrinks the delay.
		Invoke("shownextButton", 5f);
	}
	/// <summary>
	/// Undoes Start's hiding of the next button by turning the component back on and restoring full
	/// alpha.
	/// </summary>
	void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
	}
	void nextButton(){
		next();
	}
	/// <summary>
	/// Loads the scene at build index 8, replacing this one. Which scene that is depends on the
	/// scene order in the build settings.
	/// </summary>
	void next(){
		Application.LoadLevel(8);	
	}
	void Update () {
		
	}
}
