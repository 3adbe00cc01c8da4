/*
 * Runs a fixed, button-driven animation sequence: material is loaded onto a lever, pressed by a
 * machine into three buckets, and a lifter carries the buckets away one at a time, followed by a
 * celebration and a button that loads another scene. Each stage is a coroutine that chains iTween
 * moves with waits matched to their durations. Each stage ends by showing one indicator sprite and
 * enabling exactly one button, whose handler hides that indicator, disables the button and starts
 * the next stage. All scene objects are looked up by name with GameObject.Find, so renaming any of
 * them makes the matching lookup return null.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class MakeBuckets : MonoBehaviour {
	
	/// <summary>
	/// Number of lifter presses so far; it is only incremented in btnLifter and selects which
	/// bucket coroutine runs.
	/// </summary>
	int count;	
	/// <summary>
	/// Hides the next button and all indicators (alpha 0) and disables the three machine buttons,
	/// so nothing can be pressed until its stage unlocks it. The message's slide-in then hands
	/// control to playMsgSound through iTween's oncomplete callback on this object.
	/// </summary>
	void Start () {		
		
		count = 0;
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnLifter").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("btnWheel").GetComponent<tk2dButton>().enabled = false;
		
		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("x",0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "playMsgSound", "oncompletetarget", gameObject));
		
	}
	/// <summary>
	/// Waits for the message's 1.5 s exit move to finish before bringing the material in. Drag and
	/// ScaleBtnEffect are added only after its 1 s slide ends, so the player cannot grab it
	/// mid-move.
	/// </summary>
	IEnumerator playMsgSound(){	
		GameObject.Find("msgSound").GetComponent<AudioSource>().Play();	
		yield return new WaitForSeconds(1f);	
		iTween.MoveTo(GameObject.Find("msg"), iTween.Hash("x",8.66f, "time", 1.5f, "easetype", iTween.EaseType.easeInElastic));
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("plasticMaterial"), iTween.Hash("x",-3.3f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("plasticMaterial").AddComponent<Drag>();
		GameObject.Find("plasticMaterial").AddComponent<ScaleBtnEffect>();
		
		yield return new WaitForSeconds(0.05f);
		StopCoroutine("playMsgSound");
	}
	
	public void plasticMaterial(){
		StartCoroutine("placePlasticMaterial");
		
	}
	/// <summary>
	/// The move uses local coordinates relative to the material's current parent. The 0.7 s wait
	/// outlasts the 0.5 s move, so the material is re-parented to the lever only after it has
	/// settled, and it then travels with the lever.
	/// </summary>
	IEnumerator placePlasticMaterial(){
		iTween.MoveTo(GameObject.Find("plasticMaterial"), iTween.Hash("x",-0.159f, "y",0.39f, "islocal",true, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("plasticMaterial").transform.parent = GameObject.Find("lever").transform;

		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);		
		
		GameObject.Find("btnWheel").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Disables its own button first, so a second press cannot restart moverLever while it runs.
	/// </summary>
	void btnWheel(){
		GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
		
		GameObject.Find("btnWheel").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("plasticMaterial").GetComponent<Renderer>().sortingOrder = 1;		
		// The target of -1500 at 100 units per second is never reached; moverLever stops this
		// tween after 1 s, so the wheel turns only about 100 degrees.
		iTween.RotateTo(GameObject.Find("btnWheel"), iTween.Hash("z",-1500f, "speed",100f, "easetype", iTween.EaseType.linear));		
		StartCoroutine("moverLever");
	}
	IEnumerator moverLever(){
		yield return new WaitForSeconds(1f);
		iTween.Stop(GameObject.Find("btnWheel"));
		
		// The 4.5 s wait covers this 4 s move plus 0.5 s before the material, by then a child of
		// the lever, is destroyed.
		iTween.MoveTo(GameObject.Find("lever"), iTween.Hash("x",-0.06f, "time",4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(4.5f);
		Destroy(GameObject.Find("plasticMaterial"));
		iTween.MoveTo(GameObject.Find("lever"), iTween.Hash("x",2.5f, "time", 3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3f);
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = true;
	}
	
	
	void btnMachine(){
		GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find("btnMachine").GetComponent<tk2dButton>().enabled = false;
		StartCoroutine("machineAction");
	}
	/// <summary>
	/// The machine sound plays for 5 s, then bucket1 slides in over 1.5 s and the lifter moves in
	/// over 4 s. Only after that are ind4 and the lifter button made available.
	/// </summary>
	IEnumerator machineAction(){
		
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();


		yield return new WaitForSeconds(5f);
		
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		
		iTween.MoveTo(GameObject.Find("bucket1"), iTween.Hash("x",-0.79f, "time",1.5f, "easetype", iTween.EaseType.linear));
		
		
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x", 2.58f, "time", 4f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(4f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("btnLifter").GetComponent<tk2dButton>().enabled = true;
	}
		
	
	/// <summary>
	/// Each press advances count, so presses 1, 2 and 3 pick buckets 1, 2 and 3. Any later press
	/// matches no branch and starts nothing.
	/// </summary>
	void btnLifter(){
		count ++;
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);	
		GameObject.Find("btnLifter").GetComponent<tk2dButton>().enabled = false;
		
		if(count==1){
			StartCoroutine("pickBucket1");
			
		}
		if(count==2){
			StartCoroutine("pickBucket2");
			
		}
		if(count==3){
			StartCoroutine("pickBucket3");
			
		}
	}
	/// <summary>
	/// The 1.6 s wait outlasts the 1.5 s hook rotation to 0, so the bucket is attached to grip only
	/// once the hook is down. Sorting order 4 keeps it drawn in front while it is carried. The
	/// lifter leaves over 3 s, then the bucket is destroyed, bucket2 is brought in and the lifter
	/// returns before the button is re-enabled.
	/// </summary>
	IEnumerator pickBucket1(){
		
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",0f, "time",1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.6f);
		GameObject.Find("bucket1").transform.parent = GameObject.Find("grip").transform;
		GameObject.Find("bucket1").GetComponent<Renderer>().sortingOrder = 4;
		yield return new WaitForSeconds(0.1f);
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",26.06f, "time",1.5f, "islocal", true,  "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",8.85f, "time",3f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3f);
		Destroy(GameObject.Find("bucket1"));
		
		
		iTween.MoveTo(GameObject.Find("bucket2"), iTween.Hash("x",-0.79f, "time",1f, "easetype", iTween.EaseType.linear));
				
		yield return new WaitForSeconds(1f);
				
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",2.58f, "time",3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("btnLifter").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Same steps as pickBucket1, applied to bucket2, and ends by bringing bucket3 into position.
	/// </summary>
	IEnumerator pickBucket2(){
		
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",0f, "time",1.5f, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.6f);
		GameObject.Find("bucket2").transform.parent = GameObject.Find("grip").transform;
		GameObject.Find("bucket2").GetComponent<Renderer>().sortingOrder = 4;
		
		yield return new WaitForSeconds(0.1f);
		
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",26.06f, "time",1.5f, "islocal",true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",8.85f, "time",3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3f);
		Destroy(GameObject.Find("bucket2"));
		
		
		iTween.MoveTo(GameObject.Find("bucket3"), iTween.Hash("x",-0.79f, "time",1f, "easetype", iTween.EaseType.linear));
				
		yield return new WaitForSeconds(1f);
				
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",2.58f, "time",3f, "easetype", iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3f);
		GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find("btnLifter").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// The last pick does not return the lifter or re-enable its button. The celebration starts as
	/// the lifter begins leaving, and bucket3 is destroyed once the 3 s move ends.
	/// </summary>
	IEnumerator pickBucket3(){
		
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",0f, "time",1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.6f);
		GameObject.Find("bucket3").transform.parent = GameObject.Find("grip").transform;
		GameObject.Find("bucket3").GetComponent<Renderer>().sortingOrder = 4;
		
		yield return new WaitForSeconds(0.1f);
		
		iTween.RotateTo(GameObject.Find("hook"), iTween.Hash("z",26.06f, "time",1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(GameObject.Find("lifter"), iTween.Hash("x",8.85f, "time",3f, "easetype", iTween.EaseType.linear));
		
		finalCelebrations2();
		yield return new WaitForSeconds(3f);
		Destroy(GameObject.Find("bucket3"));
	}
	
	void finalCelebrations(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();

	}
	/// <summary>
	/// Schedules shownextButton 3 s after the celebration starts, which unlocks the only path out
	/// of the sequence.
	/// </summary>
	void finalCelebrations2(){
		GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
		Invoke("shownextButton", 3f);

	}
	
	/// <summary>
	/// Restores full alpha as well as enabling the button, because Start hid it by setting alpha 0.
	/// </summary>
	void shownextButton(){
		GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}	
	void nextButton(){
		next();
	}	
	/// <summary>
	/// Loads the scene at build index 9 in the build settings.
	/// </summary>
	void next(){
		Application.LoadLevel(9);
	}
	void Update () {
	
	}
}
