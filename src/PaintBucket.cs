/*
 * Runs a three-round bucket-painting scene: an intro message slides in and out, then each round a
 * small bucket is brought on, bucketSmallN turns its large counterpart plain, a color button is
 * picked, and pipe paints the large bucket in that color. The handlers share state through the
 * nine color flags, which the color buttons set and the paint coroutines clear, and through count,
 * which pipe increments to choose which large bucket is painted. Color buttons, pipe and the next
 * small bucket are switched on and off in turn, so each step is only reachable once the previous
 * one has finished. After the third bucket, stars play and a next button appears that loads
 * another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class PaintBucket : MonoBehaviour {
	/// <summary>
	/// Every object tagged "button" is cached once in Start. Later objects with that tag are not
	/// included, and the array is reused each time the color buttons are enabled or disabled.
	/// </summary>
	GameObject[] buttons;
	/// <summary>
	/// One flag per paint color. A btn method sets one of them and also disables every color
	/// button, so a round normally ends up with one flag set when pipe runs.
	/// </summary>
	bool orange,purple,red,pink,yellow,green,sky,blue,black;
	/// <summary>
	/// Number of pipe presses so far. The value after the increment picks the bucket: 1, 2 and 3
	/// paint bucketLarge1, 2 and 3, and any higher value paints nothing.
	/// </summary>
	int count;

	/// <summary>
	/// Puts the scene into its locked starting state before anything can be tapped. The next
	/// button, the color buttons and the indicators start disabled or fully transparent (alpha 0),
	/// and the intro tween then drives the rest of the sequence.
	/// </summary>
	void Start () {
		ShowAds.Instance.ShowUnityAd();
		count = 0;
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		orange=purple=red=pink=yellow=green=sky=blue=black=false;
		buttons = GameObject.FindGameObjectsWithTag("button");
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indBucket").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		// When the elastic drop of "msg" finishes, iTween calls playMsgSound on this object by
		// name. Renaming that method would silently break the chain.
		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("y", 0.99f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","playMsgSound","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Sequences the intro. Plays the sound, holds the message 1 s, then slides it off during a 1.5
	/// s wait, so the first small bucket only moves in after the message has left. Drag and
	/// ScaleBtnEffect are added only after its 1 s move, so it is not interactive while moving.
	/// </summary>
	IEnumerator playMsgSound(){
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("x", 8.36f,"time",1.5f,"easetype",iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("bucketSmall1"), iTween.Hash("x", -4f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("bucketSmall1").AddComponent<Drag>();
		GameObject.Find("bucketSmall1").AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Public entry point for the first bucket. The coroutine is started by its string name, so
	/// that name must match the method exactly.
	/// </summary>
	public void bucketSmall1 () {
		StartCoroutine("placeBucketSmall1");
	}

	/// <summary>
	/// Plays the magic effect for 1.1 s over bucketLarge1 and swaps in the "simplelarge" sprite. It
	/// then brings Buttons to x 0 and pipe to x 4.28. The color buttons are enabled only after that
	/// 1 s slide, so none can be tapped in transit.
	/// </summary>
	IEnumerator placeBucketSmall1 (){
		GameObject.Find("magicAnimation").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("animationSound").GetComponent<AudioSource>().Play();
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("bucketLarge1").transform.localScale = new Vector2(1,1);
		yield return new WaitForSeconds(1.1f);
		GameObject.Find("magicAnimation").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("bucketLarge1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bucketLarge1").GetComponent<tk2dSprite>().GetSpriteIdByName("simplelarge"));
		iTween.MoveTo(GameObject.Find("Buttons"), iTween.Hash("x", 0f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("x", 4.28f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = true;
		}
	}

	public void bucketSmall2 () {
		StartCoroutine("placeBucketSmall2");
	}

	/// <summary>
	/// Same as the first placement, except that Buttons and pipe are already on screen from round
	/// one. The color buttons are enabled right after the 1.1 s effect, with no slide or wait.
	/// </summary>
	IEnumerator placeBucketSmall2 (){
		GameObject.Find("magicAnimation").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("animationSound").GetComponent<AudioSource>().Play();
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("bucketLarge2").transform.localScale = new Vector2 (1,1);
		yield return new WaitForSeconds(1.1f);
		GameObject.Find("magicAnimation").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("bucketLarge2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bucketLarge2").GetComponent<tk2dSprite>().GetSpriteIdByName("simplelarge"));
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = true;
		}
	}

	public void bucketSmall3 () {
		StartCoroutine("placeBucketSmall3");
	}

	/// <summary>
	/// Third-round copy of the second placement, applied to bucketLarge3.
	/// </summary>
	IEnumerator placeBucketSmall3 (){
		GameObject.Find("magicAnimation").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("animationSound").GetComponent<AudioSource>().Play();
		GameObject.Find("bucketLarge3").transform.localScale = new Vector2(1,1);
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		yield return new WaitForSeconds(1.1f);
		GameObject.Find("magicAnimation").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("bucketLarge3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bucketLarge3").GetComponent<tk2dSprite>().GetSpriteIdByName("simplelarge"));
		GameObject.Find("magicAnimation").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = true;
		}
	}

	/// <summary>
	/// Each btn method follows one pattern: record the color, move the hint from the buttons to the
	/// pipe, enable the pipe, and lock all color buttons. The lock is what limits each round to a
	/// single color choice.
	/// </summary>
	void btnOrange(){
		orange=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnPurple(){
		purple=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnRed(){
		red=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnPink(){
		pink=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnYellow(){
		yellow=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnGreen(){
		green=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnSky(){
		sky=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnBlue(){
		blue=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	void btnBlack(){
		black=true;
		GameObject.Find("indButtons").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = true;
		foreach (GameObject button in buttons) {
			button.GetComponent<tk2dButton>().enabled = false;
		}
	}

	/// <summary>
	/// Disables the pipe at once, so one press counts as exactly one round. Example: on the first
	/// press count goes 0 to 1, and with orange set, orange_paint plays and paintBucket1 gets
	/// "orangelarge". A flag whose count is above 3 still plays its particles but paints nothing.
	/// </summary>
	void pipe (){
		GameObject.Find("indPipe").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		GameObject.Find("pipe").GetComponent<tk2dButton>().enabled = false;
		count++;
		
		// The nine blocks differ only in particle object and sprite name, formed as color +
		// "_paint" and color + "large". Adding a color means a new flag, a btn method, a block
		// here and matching scene objects and sprites.
		if (orange) {
			GameObject.Find("orange_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("orange_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("orangelarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("orangelarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("orangelarge"));
			}
		}

		if (purple) {
			GameObject.Find("purple_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("purple_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("purplelarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("purplelarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("purplelarge"));
			}
		}

		if (red) {
			GameObject.Find("red_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("red_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("redlarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("redlarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("redlarge"));
			}
		}

		if (pink) {
			GameObject.Find("pink_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("pink_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("pinklarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("pinklarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("pinklarge"));
			}
		}

		if (yellow) {
			GameObject.Find("yellow_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("yellow_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("yellowlarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("yellowlarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("yellowlarge"));
			}
		}

		if (green) {
			GameObject.Find("green_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("green_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("greenlarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("greenlarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("greenlarge"));
			}
		}

		if (sky) {
			GameObject.Find("sky_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("sky_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("skylarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("skylarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("skylarge"));
			}
		}

		if (blue) {
			GameObject.Find("blue_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("blue_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("bluelarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("bluelarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("bluelarge"));
			}
		}

		if (black) {
			GameObject.Find("black_paint").GetComponent<ParticleSystem>().Play();
			StartCoroutine(stopParticles("black_paint"));
			if(count == 1){
				StartCoroutine(paintBucket1("blacklarge"));
			}
			if(count == 2){
				StartCoroutine(paintBucket2("blacklarge"));
			}
			if(count == 3){
				StartCoroutine(paintBucket3("blacklarge"));
			}
		}
		
	}

	/// <summary>
	/// Waits 4 s, the same delay stopParticles uses, so the sprite changes as the stream and paint
	/// sound stop. The sprite is looked up by name, e.g. "redlarge". After 1 s the bucket is shrunk
	/// to 0.41 and parked at x 2.42. The Vector2 position converts to a Vector3 with z 0.
	/// </summary>
	IEnumerator paintBucket1(string color){
		GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4f);
		GameObject.Find("bucketLarge1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bucketLarge1").GetComponent<tk2dSprite>().GetSpriteIdByName(color));
		yield return new WaitForSeconds(1f);
		GameObject.Find("bucketLarge1").transform.localScale = new Vector2(0.41f,0.41f);
		GameObject.Find("bucketLarge1").transform.localPosition = new Vector2(2.42f,-2.28f);
		iTween.MoveTo(GameObject.Find("bucketSmall2"), iTween.Hash("x", -4f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// The flags are cleared before the next small bucket becomes draggable. This way the next
		// round starts with no color selected, and a pipe press cannot reuse the old color.
		orange=purple=red=pink=yellow=green=sky=blue=black=false;
		GameObject.Find("bucketSmall2").AddComponent<Drag>();
		GameObject.Find("bucketSmall2").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Round-two copy of paintBucket1. It parks the bucket at x 1.32, left of the first, and brings
	/// in bucketSmall3.
	/// </summary>
	IEnumerator paintBucket2(string color){
		GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4f);
		GameObject.Find("bucketLarge2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bucketLarge2").GetComponent<tk2dSprite>().GetSpriteIdByName(color));
		yield return new WaitForSeconds(1f);
		GameObject.Find("bucketLarge2").transform.localScale = new Vector2(0.41f,0.41f);
		GameObject.Find("bucketLarge2").transform.localPosition = new Vector2(1.32f,-2.28f);
		iTween.MoveTo(GameObject.Find("bucketSmall3"), iTween.Hash("x", -4f,"time",1f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		orange=purple=red=pink=yellow=green=sky=blue=black=false;
		GameObject.Find("bucketSmall3").AddComponent<Drag>();
		GameObject.Find("bucketSmall3").AddComponent<ScaleBtnEffect>();
	}
	/// <summary>
	/// Final round. Parks bucketLarge3 at x 0.18, which completes the row 2.42, 1.32, 0.18. It then
	/// slides the pipe out to x 6.88 and starts the celebration in the same frame as that tween.
	/// The flags are not cleared here, because no further round follows.
	/// </summary>
	IEnumerator paintBucket3(string color){
		GameObject.Find("paintSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(4f);
		GameObject.Find("bucketLarge3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bucketLarge3").GetComponent<tk2dSprite>().GetSpriteIdByName(color));
		yield return new WaitForSeconds(1f);
		GameObject.Find("bucketLarge3").transform.localScale = new Vector2(0.41f,0.41f);
		GameObject.Find("bucketLarge3").transform.localPosition = new Vector2(0.18f,-2.28f);
		iTween.MoveTo(GameObject.Find("pipe"), iTween.Hash("x", 6.88f,"time",1f,"easetype",iTween.EaseType.linear));
		finalCelebrations2();
	}

	/// <summary>
	/// Started alongside each paint coroutine. After the same 4 s it stops the named particle
	/// system and the shared paint sound.
	/// </summary>
	IEnumerator stopParticles(string parti){
		yield return new WaitForSeconds(4f);
		GameObject.Find(parti).GetComponent<ParticleSystem>().Stop();
		GameObject.Find("paintSound").GetComponent<AudioSource>().Stop();
	}

	/// <summary>
	/// Plays the four star systems and the final sound. It does not schedule the next button.
	/// </summary>
	void finalCelebrations(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Same effects as finalCelebrations, plus a 3 s delay before the next button appears. Invoke
	/// finds shownextButton by name, so renaming it breaks the delay.
	/// </summary>
	void finalCelebrations2(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();

		Invoke("shownextButton",3f);
	}

	/// <summary>
	/// Reverses the hiding done in Start, making nextButton tappable and fully opaque.
	/// </summary>
	void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
	}

	void nextButton(){
		next ();

	}

	/// <summary>
	/// Loads the scene at build index 10, so this depends on the order of scenes in the build
	/// settings.
	/// </summary>
	void next(){
		Application.LoadLevel(10);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
