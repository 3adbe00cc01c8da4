/*
 * Runs one scripted crafting scene as a chain of timed steps. Each handler starts a coroutine that
 * moves one object into place with iTween and waits out the tween's time. It then slides the next
 * object in and adds Drag and ScaleBtnEffect to it so the player can act on it. Start hides or
 * disables everything that appears later and starts cutMsg, and from there the coroutines lead
 * through the scale buttons, the left and right cuts, four glue lines, paper, stamp, four sheets,
 * four arrows and sixteen chips (green, yellow, blue, red). The GameManager flags line1–line4 and
 * cutLeft and the four chip counters are the shared state moved forward as steps finish. The last
 * chip plays the celebration and later shows the button that loads scene index 11.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every scene object is looked up by name with GameObject.Find at each use, so renaming a scene
/// object breaks the step that uses it. Find also returns null for an object that is inactive or
/// missing, and the chained GetComponent call would then throw.
/// </summary>
public class MakingBoard : MonoBehaviour
{

	/// <summary>
	/// Start sets sorting order and layer through these inspector references, while enabling and
	/// reparenting the trails go through GameObject.Find by the names line1 to line4.
	/// </summary>
	public TrailRenderer line1;
	public TrailRenderer line2;
	public TrailRenderer line3;
	public TrailRenderer line4;

	/// <summary>
	/// Count of chips placed per colour. Each chip handler increments its count and uses the new
	/// value, 1 to 4, to pick which chip to place. Start zeroes them and nothing in this class
	/// resets them afterwards.
	/// </summary>
	int countRed;
	int countBlue;
	int countYellow;
	int countGreen;

	void Start()
	{

		// A zero scale keeps the animation invisible without deactivating it, so GameObject.Find
		// can still locate it when placeStamp sets the scale back to 1 and plays it.
		GameObject.Find ("magicAnimation").transform.localScale = new Vector2 (0, 0);

		// The next button starts unclickable and fully transparent (alpha 0). shownextButton
		// reverses both at the end of the scene.
		GameObject.Find ("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);


		// Zeroed here so the first call to each chip handler sees 1 and places chip number 1.
		countRed= countBlue= countYellow= countGreen = 0;


		// Exactly one of the four glue flags is true at a time: line1 now, and each applyGlueN
		// coroutine clears its own flag and sets the next. After applyGlue4 all four are false.
		GameManager.Instance.line1 = true;
		GameManager.Instance.line2 = GameManager.Instance.line3 = GameManager.Instance.line4 = false;


		// Trails stay disabled so no trail is drawn while the glue machine is dragged around. Each
		// is enabled only during its own glue pass.
		GameObject.Find ("line1").GetComponent<TrailRenderer> ().enabled = false;
		GameObject.Find ("line2").GetComponent<TrailRenderer> ().enabled = false;
		GameObject.Find ("line3").GetComponent<TrailRenderer> ().enabled = false;
		GameObject.Find ("line4").GetComponent<TrailRenderer> ().enabled = false;


		line1.sortingOrder = 20;
		line1.sortingLayerName = "Background";

		line2.sortingOrder = 20;
		line2.sortingLayerName = "Background";

		line3.sortingOrder = 21;
		line3.sortingLayerName = "Background";

		line4.sortingOrder = 22;
		line4.sortingLayerName = "Background";




		// Alpha 0 hides ind1 to ind12 while leaving them active. Nothing in this class raises
		// their alpha again.
		GameObject.Find ("ind1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind6").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind7").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind8").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind9").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind10").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind11").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find ("ind12").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);




		// Both scale buttons stay disabled until their slide-in has finished. cutMsg enables
		// scaleLeft and scaleLeftAction enables scaleRight.
		GameObject.Find ("scaleLeft").GetComponent<tk2dButton> ().enabled=false;
		GameObject.Find ("scaleRight").GetComponent<tk2dButton> ().enabled=false;



		// Cleared at scene start. cuttingLeftSide sets it true once the left piece starts moving
		// away.
		GameManager.Instance.cutLeft = false;



		// Started by string name, so Unity finds the coroutine by name at runtime. Renaming cutMsg
		// without updating this string stops the whole opening sequence. The same holds for every
		// StartCoroutine call in this class.
		StartCoroutine("cutMsg");

	}

	/// <summary>
	/// Opening sequence, about 5.5 s in total: the board slides in, the cut message drops, its sound
	/// plays and it rises again, then scaleLeft slides in. Each wait matches the tween time before
	/// it, so every move finishes before the next one starts.
	/// </summary>
	IEnumerator cutMsg()
	{

		iTween.MoveTo (GameObject.Find ("board"), iTween.Hash (
			"x", -0.04f,
			"time", 1.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds(1.5f);

		iTween.MoveTo (GameObject.Find ("cutMsg"), iTween.Hash (
			"y", 0.82f,
			"time", 1.5f,
			"easetype", iTween.EaseType.easeInOutSine));

		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("cutMsgSound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds(1f);

		iTween.MoveTo (GameObject.Find ("cutMsg"), iTween.Hash (
			"y", 3.62f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutSine));


		yield return new WaitForSeconds(1f);

		iTween.MoveTo (GameObject.Find ("scaleLeft"), iTween.Hash (
			"x", -5.17f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds(0.5f);



		// The button gains its ScaleBtnEffect and becomes clickable only after its 0.5 s slide-in,
		// so it cannot be pressed mid-move.
		GameObject.Find ("scaleLeft").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("scaleLeft").GetComponent<tk2dButton> ().enabled=true;




	}

	/// <summary>
	/// Handler for the scaleLeft button. It disables the button before anything else so a repeated
	/// press cannot start a second scaleLeftAction on top of the first.
	/// </summary>
	void scaleLeft()
	{
		GameObject.Find ("scaleLeft").GetComponent<tk2dButton> ().enabled=false;

		// Stops any iTween still running on the button, then forces its scale back to 1. This way
		// it moves at normal size whatever scale a stopped tween left behind.
		iTween.Stop (GameObject.Find ("scaleLeft"));
		GameObject.Find ("scaleLeft").transform.localScale = new Vector2 (1, 1);

		StartCoroutine("scaleLeftAction");

	}

	/// <summary>
	/// Moves scaleLeft to x -3.62 over 1 s and waits 1.1 s, a 0.1 s margin past the tween. It then
	/// slides scaleRight in over 0.5 s and enables it, handing the next step to scaleRight.
	/// </summary>
	IEnumerator scaleLeftAction()
	{
		iTween.MoveTo (GameObject.Find ("scaleLeft"), iTween.Hash (
			"x", -3.62f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds(1.1f);

		iTween.MoveTo (GameObject.Find ("scaleRight"), iTween.Hash (
			"x", 5.2f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds(0.5f);



		GameObject.Find ("scaleRight").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("scaleRight").GetComponent<tk2dButton> ().enabled=true;


	}




	/// <summary>
	/// Handler for the scaleRight button. It follows the same disable, stop and reset-scale order
	/// as scaleLeft for the same reasons.
	/// </summary>
	void scaleRight()
	{
		GameObject.Find ("scaleRight").GetComponent<tk2dButton> ().enabled=false;

		iTween.Stop (GameObject.Find ("scaleRight"));
		GameObject.Find ("scaleRight").transform.localScale = new Vector2 (1, 1);

		StartCoroutine("scaleRightAction");

	}

	IEnumerator scaleRightAction()
	{
		// Unlike most moves here, this one uses local coordinates, so x 3.55 is measured in the
		// parent's space, not the world's.
		iTween.MoveTo (GameObject.Find ("scaleRight"), iTween.Hash (
			"x", 3.55f,
			"time", 1f,
			"islocal",true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds(1.1f);

		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash (
			"x", -4.00f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds(0.5f);



		// The cutter gets Drag but no button. The cut itself begins when cutLeft or cutRight is
		// called, which happens from outside this class.
		GameObject.Find ("cutter").AddComponent<ScaleBtnEffect>();
		GameObject.Find ("cutter").AddComponent<Drag>();




	}

	/// <summary>
	/// Public entry for the left cut. No caller appears in this class.
	/// </summary>
	public void cutLeft()
	{
		StartCoroutine ("cuttingLeftSide");
	}
	/// <summary>
	/// Timeline: the cutter follows path1 for 4 s. The cutting sound starts at 0.5 s and stops at
	/// 4.5 s, half a second after the path ends. After that the pieces are reattached, the cutter
	/// and scaleLeft move apart, and the cutter is made draggable again for the right cut.
	/// </summary>
	IEnumerator cuttingLeftSide()
	{

		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash (
			"path", iTweenPath.GetPath("path1"),
			"time", 4f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("cutterSound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (4f);

		GameObject.Find ("cutterSound").GetComponent<AudioSource> ().Stop ();

		// Parenting each piece to a scale object makes it follow that object's later moves. The
		// left piece then leaves with scaleLeft and the right piece with scaleRight.
		GameObject left = GameObject.Find ("leftPiece");
		GameObject right = GameObject.Find ("rightPiece");

		left.transform.parent = GameObject.Find ("scaleLeft").transform;
		right.transform.parent = GameObject.Find ("scaleRight").transform;

		// Setting transform.parent keeps the world scale by adjusting localScale. Forcing
		// localScale back to 1 makes each piece take on its new parent's scale instead.
		left.transform.localScale = new Vector2 (1, 1);
		right.transform.localScale = new Vector2 (1, 1);

		// Moves the cutter out of the way to (-6.79, 1.04) before scaleLeft slides off to x -6.75
		// over 2 s.
		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash (
			"x", -6.79f,
			"y", 1.04f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("scaleLeft"), iTween.Hash (
			"x", -6.75f,
			"time", 2f,
			"easetype", iTween.EaseType.easeOutCubic));

		// Set as soon as the 2 s move of scaleLeft starts, not when it ends.
		GameManager.Instance.cutLeft = true;

		yield return new WaitForSeconds (2f);

		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash (
			"x", -4.00f,
			"y", 1.31f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		// Resumes any paused iTween on the cutter before it is made draggable for the second cut.
		iTween.Resume (GameObject.Find ("cutter"));

		// Re-adds Drag so the player can drag the cutter again, which leads to cutRight.
		GameObject.Find ("cutter").AddComponent<Drag>();

	}

	public void cutRight()
	{
		// An x scale of -1 mirrors the cutter horizontally so it faces the other way for the
		// right-hand pass along path2.
		GameObject.Find ("cutter").transform.localScale = new Vector2 (-1, 1);
		StartCoroutine ("cuttingRightSide");
	}
	/// <summary>
	/// Same 4 s path and 0.5 s to 4.5 s sound window as the left cut, using path2. It ends by
	/// clearing the scale and bringing in the glue machine instead of reattaching pieces.
	/// </summary>
	IEnumerator cuttingRightSide()
	{

		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash (
			"path", iTweenPath.GetPath("path2"),
			"time", 4f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("cutterSound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (4f);

		GameObject.Find ("cutterSound").GetComponent<AudioSource> ().Stop ();




		iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash (
			"x", -6.75f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		// Waits only 0.5 s of the cutter's 1 s move, so scaleRight starts its 2 s exit while the
		// cutter is still moving.
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("scaleRight"), iTween.Hash (
			"x", 6.42f,
			"time", 2f,
			"easetype", iTween.EaseType.easeOutCubic));




		// Stars and the final sound play while scaleRight is still leaving. This version schedules
		// no next button.
		finalCelebrations ();

		yield return new WaitForSeconds (2f);

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"x", 2.37f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		// The glue machine becomes draggable only after its 1 s slide to x 2.37 has finished. The
		// glue passes start from glue1.
		GameObject.Find ("glueMachine").AddComponent<Drag>();
		GameObject.Find ("glueMachine").AddComponent<ScaleBtnEffect> ();



	}

	/// <summary>
	/// Public entry for the first glue pass. No caller appears in this class.
	/// </summary>
	public void glue1()
	{
		
		StartCoroutine("applyGlue1");

	}

	/// <summary>
	/// The glue machine follows path3 for 4 s. Particles, sound and the line1 trail start 0.4 s in
	/// and the effects stop at 4.4 s, so the trail records the machine's path from 0.4 s until it
	/// is reparented. After a 0.2 s pause the machine returns to (2.37, 0.80) and the flags move on
	/// to line2.
	/// </summary>
	IEnumerator applyGlue1()
	{

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"path", iTweenPath.GetPath("path3"),
			"time", 4f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Play ();

		// Enabling the trail here, not in Start, means it only records movement from this point
		// on.
		GameObject.Find ("line1").GetComponent<TrailRenderer> ().enabled = true;

		yield return new WaitForSeconds (4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Stop ();


		// Parenting the finished line to the board keeps it attached to the board from now on.
		GameObject.Find ("line1").transform.parent = GameObject.Find ("board").transform;





		yield return new WaitForSeconds(0.2f);



		// Returns the machine to its rest position, the same x as its slide-in and y 0.80, ready
		// for the next pass.
		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"x", 2.37f,
			"y", 0.80f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		// Moves the active glue flag from line1 to line2 only after the machine is back at rest.
		// Drag and ScaleBtnEffect are re-added after this.
		GameManager.Instance.line1 = false;
		GameManager.Instance.line2 = true;

		GameObject.Find ("glueMachine").AddComponent<Drag> ();
		GameObject.Find ("glueMachine").AddComponent<ScaleBtnEffect> ();
	}

	public void glue2()
	{
		StartCoroutine("applyGlue2");

	}

	/// <summary>
	/// Same sequence as applyGlue1 with path4 and line2. It ends by moving the flag from line2 to
	/// line3.
	/// </summary>
	IEnumerator applyGlue2()
	{

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"path", iTweenPath.GetPath("path4"),
			"time", 4f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("line2").GetComponent<TrailRenderer> ().enabled = true;

		yield return new WaitForSeconds (4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Stop ();


		GameObject.Find ("line2").transform.parent = GameObject.Find ("board").transform;


		yield return new WaitForSeconds(0.2f);

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"x", 2.37f,
			"y", 0.80f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		GameManager.Instance.line2 = false;
		GameManager.Instance.line3 = true;


		GameObject.Find ("glueMachine").AddComponent<Drag> ();
		GameObject.Find ("glueMachine").AddComponent<ScaleBtnEffect> ();
	}

	public void glue3()
	{
		StartCoroutine("applyGlue3");
	}

	/// <summary>
	/// Same sequence with path5 and line3. It ends by moving the flag from line3 to line4.
	/// </summary>
	IEnumerator applyGlue3()
	{

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"path", iTweenPath.GetPath("path5"),
			"time", 4f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("line3").GetComponent<TrailRenderer> ().enabled = true;

		yield return new WaitForSeconds (4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Stop ();


		GameObject.Find ("line3").transform.parent = GameObject.Find ("board").transform;



		yield return new WaitForSeconds(0.2f);

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"x", 2.37f,
			"y", 0.80f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		GameManager.Instance.line3 = false;
		GameManager.Instance.line4 = true;


		GameObject.Find ("glueMachine").AddComponent<Drag> ();
		GameObject.Find ("glueMachine").AddComponent<ScaleBtnEffect> ();
	}

	public void glue4()
	{
		StartCoroutine("applyGlue4");
	}

	/// <summary>
	/// Last glue pass, using path6 and line4. Unlike the first three, it parks the machine further
	/// right at x 5.37, leaves it without Drag, clears the last flag and moves on to the paper
	/// step.
	/// </summary>
	IEnumerator applyGlue4()
	{

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"path", iTweenPath.GetPath("path6"),
			"time", 4f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("line4").GetComponent<TrailRenderer> ().enabled = true;

		yield return new WaitForSeconds (4f);

		GameObject.Find ("glueParticles").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("glueSound").GetComponent<AudioSource> ().Stop ();


		GameObject.Find ("line4").transform.parent = GameObject.Find ("board").transform;


		yield return new WaitForSeconds(0.2f);

		iTween.MoveTo (GameObject.Find ("glueMachine"), iTween.Hash (
			"x", 5.37f,
			"y", 0.80f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);


		// With line4 cleared, all four glue flags are now false.
		GameManager.Instance.line4 = false;


		// Same drop, sound and rise timing as the cut message in cutMsg: 1.5 s down, sound, 1 s
		// hold, 1 s back up to y 3.62.
		iTween.MoveTo (GameObject.Find ("paperMsg"), iTween.Hash (
			"y", 0.82f,
			"time", 1.5f,
			"easetype", iTween.EaseType.easeInOutSine));

		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("paperMsgSound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds(1f);



		iTween.MoveTo (GameObject.Find ("paperMsg"), iTween.Hash (
			"y", 3.62f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutSine));





		yield return new WaitForSeconds (1f);

		iTween.MoveTo (GameObject.Find ("paper"), iTween.Hash (
			"x", -5.85f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		// The paper becomes draggable only after its 1 s slide to x -5.85. Dragging it leads to
		// paper.
		GameObject.Find ("paper").AddComponent<Drag>();
		GameObject.Find ("paper").AddComponent<ScaleBtnEffect>();



	}

	public void paper()
	{
		StartCoroutine ("placePaper");
	}

	/// <summary>
	/// Centres the paper on the board at (-0.04, -0.365), then slides the stamp in and makes it
	/// draggable.
	/// </summary>
	IEnumerator placePaper()
	{


		iTween.MoveTo (GameObject.Find ("paper"), iTween.Hash (
			"x", -0.04f,
			"y", -0.365f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);


		iTween.MoveTo (GameObject.Find ("stamp"), iTween.Hash (
			"x", -5.85f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		GameObject.Find ("stamp").AddComponent<Drag>();
		GameObject.Find ("stamp").AddComponent<ScaleBtnEffect>();




	}

	public void stamp()
	{
		StartCoroutine ("placeStamp");
	}

	/// <summary>
	/// Moves the stamp to the same point as the paper, (-0.04, -0.365). Then it plays the sounds,
	/// shows the print and runs the effect for 1 s, sends the stamp off to x -7.50 and slides in
	/// the green sheet.
	/// </summary>
	IEnumerator placeStamp()
	{


		iTween.MoveTo (GameObject.Find ("stamp"), iTween.Hash (
			"x", -0.04f,
			"y", -0.365f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		// The wait is 1.5 s against a 1 s move, so the stamp rests for 0.5 s on the paper before
		// the print appears.
		yield return new WaitForSeconds (1.5f);

		//stamping sound play!!!

		GameObject.Find("animationSound").GetComponent<AudioSource>().Play();

		GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();

		// stampPrint is revealed by scaling it to 1, in the same way that magicAnimation is hidden
		// and shown.
		GameObject.Find ("stampPrint").transform.localScale = new Vector2(1,1);

		// The animator is played first and the object is then scaled from 0 to 1, undoing the zero
		// scale set in Start.
		GameObject.Find ("magicAnimation").GetComponent<tk2dSpriteAnimator> ().Play ();

		GameObject.Find ("magicAnimation").transform.localScale = new Vector2 (1, 1);


		yield return new WaitForSeconds(1f);

		// After 1 s the animation is hidden again with a zero scale and stopped.
		GameObject.Find ("magicAnimation").transform.localScale = new Vector2 (0, 0);

		GameObject.Find ("magicAnimation").GetComponent<tk2dSpriteAnimator> ().Stop ();



		iTween.MoveTo (GameObject.Find ("stamp"), iTween.Hash (
			"x", -7.50f,
			"time", 1f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (1f);

		iTween.MoveTo (GameObject.Find ("greenSheet"), iTween.Hash (
			"x", -3.71f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("greenSheet").AddComponent<Drag> ();
		GameObject.Find ("greenSheet").AddComponent<ScaleBtnEffect> ();


	}

	public void greenSheet()
	{
		StartCoroutine("placeGreenSheet");
	}

	/// <summary>
	/// From here each step follows one pattern: move the dropped item to its fixed board position
	/// over 0.5 s, wait 0.5 s, slide the next item to the left tray over 0.5 s, wait 0.5 s, then
	/// make that item draggable. Sheets go green, red, yellow, blue, and then the arrows begin.
	/// </summary>
	IEnumerator placeGreenSheet()
	{
		iTween.MoveTo (GameObject.Find ("greenSheet"), iTween.Hash (
			"x", 1.31f,
			"y", 1.001f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("redSheet"), iTween.Hash (
			"x", -3.71f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("redSheet").AddComponent<Drag> ();
		GameObject.Find ("redSheet").AddComponent<ScaleBtnEffect> ();

	}

	public void redSheet()
	{
		StartCoroutine ("placeRedSheet");
	}

	IEnumerator placeRedSheet()
	{
		iTween.MoveTo (GameObject.Find ("redSheet"), iTween.Hash (
			"x", -1.42f,
			"y", 1.006f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("yellowSheet"), iTween.Hash (
			"x", -3.71f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("yellowSheet").AddComponent<Drag> ();
		GameObject.Find ("yellowSheet").AddComponent<ScaleBtnEffect> ();

	}

	public void yellowSheet()
	{
		StartCoroutine("placeYellowSheet");
	}

	IEnumerator placeYellowSheet()
	{
		iTween.MoveTo (GameObject.Find ("yellowSheet"), iTween.Hash (
			"x", 1.32f,
			"y", -1.739f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("blueSheet"), iTween.Hash (
			"x", -3.71f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("blueSheet").AddComponent<Drag> ();
		GameObject.Find ("blueSheet").AddComponent<ScaleBtnEffect> ();

	}

	public void blueSheet()
	{
		StartCoroutine("placeBlueSheet");
	}

	IEnumerator placeBlueSheet()
	{
		iTween.MoveTo (GameObject.Find ("blueSheet"), iTween.Hash (
			"x", -1.42f,
			"y", -1.743f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		// The last sheet brings in the first arrow. Arrows go green, red, blue, yellow, and the
		// yellow arrow then brings in chipGreen1.
		iTween.MoveTo (GameObject.Find ("greenArrow"), iTween.Hash (
			"x", -3.92f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("greenArrow").AddComponent<Drag> ();
		GameObject.Find ("greenArrow").AddComponent<ScaleBtnEffect> ();

	}

	public void greenArrow()
	{
		StartCoroutine("placeGreenArrow");
	}

	IEnumerator placeGreenArrow()
	{
		iTween.MoveTo (GameObject.Find ("greenArrow"), iTween.Hash (
			"x", -0.037f,
			"y", 0.6257375f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("redArrow"), iTween.Hash (
			"x", -3.92f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("redArrow").AddComponent<Drag> ();
		GameObject.Find ("redArrow").AddComponent<ScaleBtnEffect> ();

	}

	public void redArrow()
	{
		StartCoroutine("placeRedArrow");
	}

	IEnumerator placeRedArrow()
	{
		iTween.MoveTo (GameObject.Find ("redArrow"), iTween.Hash (
			"x", -1.057f,
			"y", -0.3713619f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("blueArrow"), iTween.Hash (
			"x", -3.92f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("blueArrow").AddComponent<Drag> ();
		GameObject.Find ("blueArrow").AddComponent<ScaleBtnEffect> ();

	}

	public void blueArrow()
	{
		StartCoroutine("placeBlueArrow");
	}

	IEnumerator placeBlueArrow()
	{
		iTween.MoveTo (GameObject.Find ("blueArrow"), iTween.Hash (
			"x", -0.037f,
			"y", -1.372172f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("yellowArrow"), iTween.Hash (
			"x", -3.92f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("yellowArrow").AddComponent<Drag> ();
		GameObject.Find ("yellowArrow").AddComponent<ScaleBtnEffect> ();

	}

	public void yellowArrow()
	{
		StartCoroutine("placeYellowArrow");
	}

	IEnumerator placeYellowArrow()
	{
		iTween.MoveTo (GameObject.Find ("yellowArrow"), iTween.Hash (
			"x", 0.9579653f,
			"y", -0.3654505f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		// Chips arrive one at a time at x -4.0325, starting with chipGreen1.
		iTween.MoveTo (GameObject.Find ("chipGreen1"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipGreen1").AddComponent<Drag> ();
		GameObject.Find ("chipGreen1").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// Picks the green chip by the new count. For example, on the first call countGreen goes from 0
	/// to 1, placeChipGreen1 starts and chipGreen1 gets sortingOrder 33. The fourth call gives 4,
	/// places chipGreen4 at order 36. A fifth call matches no branch and does nothing.
	/// </summary>
	public void chipGreen()
	{
		countGreen++;

		if(countGreen == 1)
		{
			StartCoroutine("placeChipGreen1");
			// Sorting orders 33 to 36 make each later chip of a colour draw above the earlier
			// ones.
			GameObject.Find ("chipGreen1").GetComponent<Renderer> ().sortingOrder = 33;

		}
		if(countGreen == 2)
		{
			StartCoroutine("placeChipGreen2");
			GameObject.Find ("chipGreen2").GetComponent<Renderer> ().sortingOrder = 34;

		}
		if(countGreen == 3)
		{
			StartCoroutine("placeChipGreen3");
			GameObject.Find ("chipGreen3").GetComponent<Renderer> ().sortingOrder = 35;
		}
		if(countGreen == 4)
		{
			StartCoroutine("placeChipGreen4");
			GameObject.Find ("chipGreen4").GetComponent<Renderer> ().sortingOrder = 36;
		}
	}

	/// <summary>
	/// Chip targets use local coordinates relative to the chip's parent. After placing chipGreen1
	/// it brings in chipGreen2, and each coroutine in this chain prepares the chip that the next
	/// handler call will place.
	/// </summary>
	IEnumerator placeChipGreen1()
	{
		iTween.MoveTo (GameObject.Find ("chipGreen1"), iTween.Hash (
			"x", 1.667834f,
			"y", 0.3487667f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipGreen2"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipGreen2").AddComponent<Drag> ();
		GameObject.Find ("chipGreen2").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipGreen2()
	{
		iTween.MoveTo (GameObject.Find ("chipGreen2"), iTween.Hash (
			"x", 1.667834f,
			"y", -0.262696f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipGreen3"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipGreen3").AddComponent<Drag> ();
		GameObject.Find ("chipGreen3").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipGreen3()
	{
		iTween.MoveTo (GameObject.Find ("chipGreen3"), iTween.Hash (
			"x", 1.051654f,
			"y", -0.2590541f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipGreen4"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipGreen4").AddComponent<Drag> ();
		GameObject.Find ("chipGreen4").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// The last green chip hands over to the first yellow chip, so the colours run green, yellow,
	/// blue, red.
	/// </summary>
	IEnumerator placeChipGreen4()
	{
		iTween.MoveTo (GameObject.Find ("chipGreen4"), iTween.Hash (
			"x", 1.05533f,
			"y", 0.353834f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipYellow1"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipYellow1").AddComponent<Drag> ();
		GameObject.Find ("chipYellow1").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// Same count-to-chip choice as chipGreen, for yellow chips 1 to 4 with orders 33 to 36.
	/// </summary>
	public void chipYellow()
	{
		countYellow++;

		if (countYellow==1) {
			StartCoroutine ("placeChipYellow1");	
			GameObject.Find ("chipYellow1").GetComponent<Renderer> ().sortingOrder = 33;
		}

		if (countYellow==2) {
			StartCoroutine ("placeChipYellow2");
			GameObject.Find ("chipYellow2").GetComponent<Renderer> ().sortingOrder = 34;
		}

		if (countYellow==3) {
			StartCoroutine ("placeChipYellow3");
			GameObject.Find ("chipYellow3").GetComponent<Renderer> ().sortingOrder = 35;
		}

		if (countYellow==4) {
			StartCoroutine ("placeChipYellow4");
			GameObject.Find ("chipYellow4").GetComponent<Renderer> ().sortingOrder = 36;
		}

	}

	IEnumerator placeChipYellow1()
	{
		iTween.MoveTo (GameObject.Find ("chipYellow1"), iTween.Hash (
			"x", 1.666775f,
			"y", -2.389309f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipYellow2"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipYellow2").AddComponent<Drag> ();
		GameObject.Find ("chipYellow2").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipYellow2()
	{
		iTween.MoveTo (GameObject.Find ("chipYellow2"), iTween.Hash (
			"x", 1.670553f,
			"y", -2.998378f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipYellow3"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipYellow3").AddComponent<Drag> ();
		GameObject.Find ("chipYellow3").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipYellow3()
	{
		iTween.MoveTo (GameObject.Find ("chipYellow3"), iTween.Hash (
			"x", 1.056131f,
			"y", -2.999785f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipYellow4"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipYellow4").AddComponent<Drag> ();
		GameObject.Find ("chipYellow4").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// The last yellow chip hands over to chipBlue1.
	/// </summary>
	IEnumerator placeChipYellow4()
	{
		iTween.MoveTo (GameObject.Find ("chipYellow4"), iTween.Hash (
			"x", 1.057612f,
			"y", -2.388193f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipBlue1"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipBlue1").AddComponent<Drag> ();
		GameObject.Find ("chipBlue1").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// Same count-to-chip choice for blue chips 1 to 4.
	/// </summary>
	public void chipBlue()
	{
		countBlue++;

		if (countBlue==1) {
			StartCoroutine ("placeChipBlue1");
			GameObject.Find ("chipBlue1").GetComponent<Renderer> ().sortingOrder = 33;
		}

		if (countBlue==2) {
			StartCoroutine ("placeChipBlue2");
			GameObject.Find ("chipBlue2").GetComponent<Renderer> ().sortingOrder = 34;
		}

		if (countBlue==3) {
			StartCoroutine ("placeChipBlue3");
			GameObject.Find ("chipBlue3").GetComponent<Renderer> ().sortingOrder = 35;
		}

		if (countBlue==4) {
			StartCoroutine ("placeChipBlue4");
			GameObject.Find ("chipBlue4").GetComponent<Renderer> ().sortingOrder = 36;
		}

	}

	IEnumerator placeChipBlue1()
	{
		iTween.MoveTo (GameObject.Find ("chipBlue1"), iTween.Hash (
			"x", -1.080223f,
			"y", -2.391753f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipBlue2"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipBlue2").AddComponent<Drag> ();
		GameObject.Find ("chipBlue2").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipBlue2()
	{
		iTween.MoveTo (GameObject.Find ("chipBlue2"), iTween.Hash (
			"x", -1.078208f,
			"y", -3.000825f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipBlue3"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipBlue3").AddComponent<Drag> ();
		GameObject.Find ("chipBlue3").AddComponent<ScaleBtnEffect> ();


	}

	IEnumerator placeChipBlue3()
	{
		iTween.MoveTo (GameObject.Find ("chipBlue3"), iTween.Hash (
			"x", -1.695712f,
			"y", -3.00041f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipBlue4"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipBlue4").AddComponent<Drag> ();
		GameObject.Find ("chipBlue4").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// The last blue chip hands over to chipRed1.
	/// </summary>
	IEnumerator placeChipBlue4()
	{
		iTween.MoveTo (GameObject.Find ("chipBlue4"), iTween.Hash (
			"x", -1.688825f,
			"y", -2.390472f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipRed1"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipRed1").AddComponent<Drag> ();
		GameObject.Find ("chipRed1").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// Same count-to-chip choice for red chips 1 to 4. The fourth call places the final chip of the
	/// scene.
	/// </summary>
	public void chipRed()
	{
		countRed++;

		if (countRed==1) {
			StartCoroutine ("placeChipRed1");	
			GameObject.Find ("chipRed1").GetComponent<Renderer> ().sortingOrder = 33;
		}

		if (countRed==2) {
			StartCoroutine ("placeChipRed2");
			GameObject.Find ("chipRed2").GetComponent<Renderer> ().sortingOrder = 34;
		}

		if (countRed==3) {
			StartCoroutine ("placeChipRed3");
			GameObject.Find ("chipRed3").GetComponent<Renderer> ().sortingOrder = 35;
		}

		if (countRed==4) {
			StartCoroutine ("placeChipRed4");
			GameObject.Find ("chipRed4").GetComponent<Renderer> ().sortingOrder = 36;
		}

	}

	IEnumerator placeChipRed1()
	{
		iTween.MoveTo (GameObject.Find ("chipRed1"), iTween.Hash (
			"x", -1.081202f,
			"y", 0.3591943f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipRed2"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipRed2").AddComponent<Drag> ();
		GameObject.Find ("chipRed2").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipRed2()
	{
		iTween.MoveTo (GameObject.Find ("chipRed2"), iTween.Hash (
			"x", -1.077597f,
			"y", -0.2469645f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipRed3"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipRed3").AddComponent<Drag> ();
		GameObject.Find ("chipRed3").AddComponent<ScaleBtnEffect> ();

	}

	IEnumerator placeChipRed3()
	{
		iTween.MoveTo (GameObject.Find ("chipRed3"), iTween.Hash (
			"x", -1.69189f,
			"y", 0.3591943f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("chipRed4"), iTween.Hash (
			"x", -4.0325f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("chipRed4").AddComponent<Drag> ();
		GameObject.Find ("chipRed4").AddComponent<ScaleBtnEffect> ();

	}

	/// <summary>
	/// Places the sixteenth and last chip. No next item is brought in; instead the ending
	/// celebration runs.
	/// </summary>
	IEnumerator placeChipRed4()
	{
		iTween.MoveTo (GameObject.Find ("chipRed4"), iTween.Hash (
			"x", -1.691588f,
			"y", -0.254247f,
			"time", 0.5f,
			"islocal", true,
			"easetype", iTween.EaseType.easeOutCubic));

		yield return new WaitForSeconds (0.5f);




		finalCelebrations2 ();
	}

	/// <summary>
	/// Plays the four star particle systems and the final sound. It is called from cuttingRightSide
	/// midway through the scene.
	/// </summary>
	void finalCelebrations()
	{
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();

		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Same effects as finalCelebrations, and it also schedules the next button. It is called only
	/// from placeChipRed4.
	/// </summary>
	void finalCelebrations2()
	{
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();

		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();


		// Invoke finds the method by name after 3 s, so renaming shownextButton without updating
		// this string leaves the button hidden.
		Invoke("shownextButton" , 3f);
	}

	/// <summary>
	/// Undoes what Start did to the next button: it is enabled again and its alpha goes back to 1.
	/// </summary>
	void shownextButton()
	{
		GameObject.Find ("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("nextButton").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
	}

	/// <summary>
	/// Handler for the next button. It has no caller in this class.
	/// </summary>
	void nextButton()
	{
		next ();
	}

	void next()
	{
		// Loads the scene at build index 11. Application.LoadLevel loads by the index in the build
		// settings, so reordering scenes there changes which scene this opens.
		Application.LoadLevel (11);
	}


	// Update is called once per frame
	void Update ()
	{


	}
}
