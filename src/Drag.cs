/*
 * Lets a scene object be dragged with the pointer and reacts when it reaches a target rect.
 * OnMouseDown stores the grip offset and start position and, for the names and tags it knows,
 * pauses iTween motion and shows the matching ind sprite; OnMouseDrag moves the object each frame
 * and, in scenes 8, 9 and 10, tests it against rects and hands a hit to MakeBuckets, PaintBucket
 * or MakingBoard. OnMouseUp undoes the press setup and snaps the object back. A hit destroys this
 * component, or the whole object in scene 9, so no snap-back follows. The start position is one
 * static field shared by all instances.
 */
using UnityEngine;
using System;


/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire for objects with a collider, so the required
/// BoxCollider2D is what makes the object pickable; its shape, not the sprite, decides where a
/// press lands.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour{

	#region Public properties

	/// <summary>
	/// Raised at the end of OnMouseDown, after the per-object pausing and highlighting, so handlers
	/// see the object already set up for dragging.
	/// </summary>
	public  event Action ActionDownEvent;   
	
	/// <summary>
	/// Raised on every drag frame after the drop tests, including the frame in which a drop
	/// succeeds.
	/// </summary>
	public  event Action ActionMoveEvent;   
	
	/// <summary>
	/// Raised last in OnMouseUp, after the object has been moved back to setPosOnUP. It does not
	/// fire after a successful drop, because the component is gone by then.
	/// </summary>
	public  event Action ActionUpEvent;  

public GameObject Rect1;

	#endregion


	#region Private properties

	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
	/// it, so that depth stays at the default of zero.
	/// </summary>
	private Vector3 screenPoint;  

	/// <summary>
	/// World-space vector from the pointer to the object, taken at press time and added back on
	/// every drag frame so the object keeps its grip point instead of jumping its pivot under the
	/// pointer. Example: object at (2, 1), pointer at world (1.5, 1.2) gives offset (0.5, -0.2);
	/// moving the pointer to (3, 0) places the object at (3.5, -0.2).
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Position at press time, restored by OnMouseUp. Being static it is shared by all Drag
	/// instances, so it holds the start of the most recent press on any of them.
	/// </summary>
	public  static Vector2 setPosOnUP;

	#endregion



	#region IDragable

	//Mouse Down will be called once if above script any object
	void OnMouseDown ()
	{
		//Disable mutiTouch when Drag
		Input.multiTouchEnabled = false;

	
		//offset between object position and pointer in world space
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint( new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));

		//object position will be unchange after drag it to another Place
		setPosOnUP = gameObject.transform.position;
		// The same pick sound plays on press and on release. Multi-touch was turned off just above
		// and nothing in this class turns it back on.
		GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
		// Each branch below tests the name or tag with its own if, not else-if, so an object whose
		// name and tag both match would run both branches. Branches pause the object's iTween
		// motion, reset its scale to 1 and show an ind sprite by setting its alpha to 1; OnMouseUp
		// reverses these.
		if (transform.name == "plasticMaterial") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		// The cutter shows ind1 before the left cut and ind2 after it, following
		// GameManager.Instance.cutLeft; OnMouseDrag accepts the cutter only in the rect that
		// matches the same flag.
		if (transform.name == "cutter") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				if(!GameManager.Instance.cutLeft){
				GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
				}
			if(GameManager.Instance.cutLeft){
				GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
			}
		}
		// The four line flags are tested independently, so every line currently set shows its
		// sprite at once, ind3 to ind6 for line1 to line4.
		if (transform.name == "glueMachine") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
			if(GameManager.Instance.line1){
				GameObject.Find ("ind3").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
			}
			if(GameManager.Instance.line2){
				GameObject.Find ("ind4").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
			}
			if(GameManager.Instance.line3){
				GameObject.Find ("ind5").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
			}
			if(GameManager.Instance.line4){
				GameObject.Find ("ind6").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
			}
		}
		// Paper and stamp share ind7 and, in OnMouseDrag, the same target rect7.
		if (transform.name == "paper"|| transform.name == "stamp") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind7").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "greenSheet") {
				iTween.Pause(gameObject);
            // Sorting order 100 draws the dragged piece above the orders 32 to 36 that this class
            // gives to released or placed pieces.
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
				gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind8").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "redSheet") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind9").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "yellowSheet") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind10").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "blueSheet") {
				iTween.Pause(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind11").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		// All four arrows share ind12 and, in OnMouseDrag, the target rect7.
		if (transform.name == "blueArrow") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "redArrow") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "greenArrow") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
		if (transform.name == "yellowArrow") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
        // Chips are matched by tag, not name, and light the same ind sprite as the sheet of their
        // colour: green ind8, red ind9, yellow ind10, blue ind11.
        if (transform.tag == "chipsgreen") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind8").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
        if (transform.tag == "chipsyellow") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind10").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
        if (transform.tag == "chipsblue") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind11").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}
        if (transform.tag == "chipsred") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("ind9").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}

        // The tag here is lower-case bucketsmall, while the scene 9 drop test matches the names
        // bucketSmall1 to bucketSmall3.
        if (transform.tag == "bucketsmall") {
			iTween.Pause(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("indBucket").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 1f);
		}

		// The null check skips the call when no handler is subscribed; invoking a null event
		// delegate would throw.
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
				
	}


	//first call and when loading dragging it will keep
	void OnMouseDrag ()
	{
		//translate into coordinates
		Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		// The drop tests below use this object position, not the pointer position, so it is the
		// object's pivot that must enter a rect.
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		gameObject.transform.position = currentPosition;
		// Application.loadedLevel is the build index of the loaded scene; only indexes 8, 9 and 10
		// have drop targets, and in any other scene the object just follows the pointer and snaps
		// back on release. The tests run on every drag frame, so a drop fires the moment the
		// position enters a rect, while the button is still held, not on release.
		if(Application.loadedLevel == 8){
			// Each rect test is strict on all four sides against the world-space bounds of the
			// rect's Renderer, so a position exactly on an edge counts as outside. Example: bounds
			// from x -1 to 1 accept x 0.99 but not x 1. The rect is looked up again for every
			// comparison.
			if (currentPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
				if (currentPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (currentPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (currentPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							// In scene 8 any dragged object is accepted here, whatever its name.
							// Destroying only the Drag component leaves the object where it was
							// dropped: once the component is gone Unity sends it no more mouse
							// messages, so OnMouseUp never snaps it back or resumes its tween. The
							// destroy takes effect at the end of the frame, so the rest of this
							// call still runs.
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakeBuckets").GetComponent<MakeBuckets> ().plasticMaterial ();		
					}
				}
			}
		}
    }

// In scene 9 only the three bucket names react; any other object inside rect1 is ignored and snaps
// back on release. Here the whole object is destroyed, not just this component.
if(Application.loadedLevel == 9){
	if (currentPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
		if (currentPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
			if (currentPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
				if (currentPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
					if(transform.name == "bucketSmall1"){
						// The PaintBucket call below still runs after Destroy, because Unity
						// removes the object only at the end of the frame.
						Destroy (gameObject);
						GameObject.Find ("indBucket").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
						GameObject.Find ("PaintBucket").GetComponent<PaintBucket> ().bucketSmall1 ();		
					}
					if(transform.name == "bucketSmall2"){
						Destroy (gameObject);
						GameObject.Find ("indBucket").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
						GameObject.Find ("PaintBucket").GetComponent<PaintBucket> ().bucketSmall2 ();		
					}
					if(transform.name == "bucketSmall3"){
						Destroy (gameObject);
						GameObject.Find ("indBucket").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
						GameObject.Find ("PaintBucket").GetComponent<PaintBucket> ().bucketSmall3 ();		
					}
				}
			}
		}
	}
}

		// Scene 10 routes each piece to MakingBoard. The cutter, glue machine and paper tests are
		// gated by name, but the rect7 to rect11 tests run for every dragged object, so those five
		// rects must exist in this scene whatever is being dragged.
		if(Application.loadedLevel == 10){
			if(transform.name == "cutter"){
			if (currentPosition.x > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.x) {
				if (currentPosition.x < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.x) {
					if (currentPosition.y > GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.min.y) {
						if (currentPosition.y < GameObject.Find ("rect1").GetComponent<Renderer> ().bounds.max.y) {
							// The flag sets the order: rect1 accepts the cutter only while cutLeft
							// is false, rect2 only once it is true. This class only reads cutLeft
							// and never sets it.
							if(!GameManager.Instance.cutLeft){
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().cutLeft ();		
							}
						}
					}
				}
			}
			if (currentPosition.x > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.x) {
				if (currentPosition.x < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.x) {
					if (currentPosition.y > GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.min.y) {
						if (currentPosition.y < GameObject.Find ("rect2").GetComponent<Renderer> ().bounds.max.y) {
							if(GameManager.Instance.cutLeft){
								Destroy (gameObject.GetComponent<Drag> ());
								GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
								GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().cutRight ();		
							}
						}
					}
				}
			}
			}
			// Each glue rect accepts the machine only while its own flag is set, rect3 with line1
			// through rect6 with line4. iTween.Stop ends the paused tween, since OnMouseUp, which
			// would resume it, no longer runs once this component is gone.
			if(transform.name == "glueMachine"){
				if (currentPosition.x > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.x) {
					if (currentPosition.x < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.x) {
						if (currentPosition.y > GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.min.y) {
							if (currentPosition.y < GameObject.Find ("rect3").GetComponent<Renderer> ().bounds.max.y) {
							if(GameManager.Instance.line1){
									Destroy (gameObject.GetComponent<Drag> ());
									iTween.Stop(gameObject);
									GameObject.Find ("ind3").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
									GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().glue1 ();		
								}
							}
						}
					}
				}
				if (currentPosition.x > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.x) {
					if (currentPosition.x < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.x) {
						if (currentPosition.y > GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.min.y) {
							if (currentPosition.y < GameObject.Find ("rect4").GetComponent<Renderer> ().bounds.max.y) {
							if(GameManager.Instance.line2){
									Destroy (gameObject.GetComponent<Drag> ());
									iTween.Stop(gameObject);
									GameObject.Find ("ind4").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
									GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().glue2 ();		
								}
							}
						}
					}
				}
				if (currentPosition.x > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.x) {
					if (currentPosition.x < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.x) {
						if (currentPosition.y > GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.min.y) {
							if (currentPosition.y < GameObject.Find ("rect5").GetComponent<Renderer> ().bounds.max.y) {
							if(GameManager.Instance.line3){
									Destroy (gameObject.GetComponent<Drag> ());
									iTween.Stop(gameObject);
									GameObject.Find ("ind5").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
									GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().glue3 ();		
								}
							}
						}
					}
				}
				if (currentPosition.x > GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.min.x) {
					if (currentPosition.x < GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.max.x) {
						if (currentPosition.y > GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.min.y) {
							if (currentPosition.y < GameObject.Find ("rect6").GetComponent<Renderer> ().bounds.max.y) {
							if(GameManager.Instance.line4){
									Destroy (gameObject.GetComponent<Drag> ());
									iTween.Stop(gameObject);
									GameObject.Find ("ind6").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
									GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().glue4 ();		
								}
							}
						}
					}
				}
			}
			if (transform.name == "paper") {
				if (currentPosition.x > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.x) {
					if (currentPosition.x < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.x) {
						if (currentPosition.y > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.y) {
							if (currentPosition.y < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.y) {
									Destroy (gameObject.GetComponent<Drag> ());
									GameObject.Find ("ind7").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
									GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().paper ();		
							}
						}
					}
				}
			}
		// This rect7 test is not gated by name; the checks inside pick out the stamp or one of the
		// four arrows. Paper is handled by its own rect7 test above and matches no branch here.
		if (currentPosition.x > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.x) {
			if (currentPosition.x < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.x) {
				if (currentPosition.y > GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.min.y) {
					if (currentPosition.y < GameObject.Find ("rect7").GetComponent<Renderer> ().bounds.max.y) {
						if (transform.name == "stamp") {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind7").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().stamp ();		
						}
						if (transform.name == "greenArrow") {
							Destroy (gameObject.GetComponent<Drag> ());
                            // Each arrow gets its own order, green 33, red 34, blue 35, yellow 36,
                            // so placed arrows never tie: yellow draws on top and green lowest.
                            gameObject.GetComponent<Renderer> ().sortingOrder = 33;
							GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().greenArrow ();		
						}
						if (transform.name == "redArrow") {
							Destroy (gameObject.GetComponent<Drag> ());
                            gameObject.GetComponent<Renderer> ().sortingOrder = 34;
							GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().redArrow ();		
						}
						if (transform.name == "blueArrow") {
							Destroy (gameObject.GetComponent<Drag> ());
                            gameObject.GetComponent<Renderer> ().sortingOrder = 35;
							GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().blueArrow ();		
						}
						if (transform.name == "yellowArrow") {
							Destroy (gameObject.GetComponent<Drag> ());
                            gameObject.GetComponent<Renderer> ().sortingOrder = 36;
							GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().yellowArrow ();		
						}
					}
				}
			}
		}
		// Rect8 to rect11 each take one colour, green, red, yellow and blue in that order: the
		// sheet by name and the chip of that colour by tag. Placed sheets get order 32, below the
		// arrows' 33 to 36.
		if (currentPosition.x > GameObject.Find ("rect8").GetComponent<Renderer> ().bounds.min.x) {
			if (currentPosition.x < GameObject.Find ("rect8").GetComponent<Renderer> ().bounds.max.x) {
				if (currentPosition.y > GameObject.Find ("rect8").GetComponent<Renderer> ().bounds.min.y) {
					if (currentPosition.y < GameObject.Find ("rect8").GetComponent<Renderer> ().bounds.max.y) {
						if (transform.name == "greenSheet") {
							Destroy (gameObject.GetComponent<Drag> ());
                            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
							GameObject.Find ("ind8").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().greenSheet ();		
						}
						// A dropped chip gets its layer (33 to 36) from MakingBoard's chip handler,
						// not here.
						if (transform.tag == "chipsgreen") {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind8").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().chipGreen ();		
						}
					}
				}
			}
		}
		if (currentPosition.x > GameObject.Find ("rect9").GetComponent<Renderer> ().bounds.min.x) {
			if (currentPosition.x < GameObject.Find ("rect9").GetComponent<Renderer> ().bounds.max.x) {
				if (currentPosition.y > GameObject.Find ("rect9").GetComponent<Renderer> ().bounds.min.y) {
					if (currentPosition.y < GameObject.Find ("rect9").GetComponent<Renderer> ().bounds.max.y) {
						if (transform.name == "redSheet") {
                            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind9").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().redSheet ();		
						}
						if (transform.tag == "chipsred") {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind9").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().chipRed ();		
						}
					}
				}
			}
		}
		if (currentPosition.x > GameObject.Find ("rect10").GetComponent<Renderer> ().bounds.min.x) {
			if (currentPosition.x < GameObject.Find ("rect10").GetComponent<Renderer> ().bounds.max.x) {
				if (currentPosition.y > GameObject.Find ("rect10").GetComponent<Renderer> ().bounds.min.y) {
					if (currentPosition.y < GameObject.Find ("rect10").GetComponent<Renderer> ().bounds.max.y) {
						if (transform.name == "yellowSheet") {
                            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind10").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().yellowSheet ();		
						}
						if (transform.tag == "chipsyellow") {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind10").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().chipYellow ();		
						}
					}
				}
			}
		}
		if (currentPosition.x > GameObject.Find ("rect11").GetComponent<Renderer> ().bounds.min.x) {
			if (currentPosition.x < GameObject.Find ("rect11").GetComponent<Renderer> ().bounds.max.x) {
				if (currentPosition.y > GameObject.Find ("rect11").GetComponent<Renderer> ().bounds.min.y) {
					if (currentPosition.y < GameObject.Find ("rect11").GetComponent<Renderer> ().bounds.max.y) {
						if (transform.name == "blueSheet") {
                            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind11").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().blueSheet ();		
						}
						if (transform.tag == "chipsblue") {
							Destroy (gameObject.GetComponent<Drag> ());
							GameObject.Find ("ind11").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
							GameObject.Find ("MakingBoard").GetComponent<MakingBoard> ().chipBlue ();		
						}
					}
				}
			}
		}
	}
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}	
	}


	//Call when release pressed key
	void OnMouseUp()
	{
		// Release mirrors the press branches: it resumes the paused tween and hides the ind sprite
		// by setting its alpha to 0. It only runs for drags that did not end in a drop.
		GameObject.Find ("pick").GetComponent<AudioSource> ().Play ();
		// Unlike the other pieces, plasticMaterial gets no scale reset here; its scale was already
		// set to 1 on press.
		if (transform.name == "plasticMaterial") {
				iTween.Resume(gameObject);
			GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "cutter") {
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
				if(!GameManager.Instance.cutLeft){
				GameObject.Find ("ind1").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
				}
			if(GameManager.Instance.cutLeft){
				GameObject.Find ("ind2").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
			}
		}
		// Hides each sprite whose line flag is set, which matches what the press showed as long as
		// the flags did not change during the drag.
		if (transform.name == "glueMachine") {
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
			if(GameManager.Instance.line1){
				GameObject.Find ("ind3").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
			}
			if(GameManager.Instance.line2){
				GameObject.Find ("ind4").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
			}
			if(GameManager.Instance.line3){
				GameObject.Find ("ind5").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
			}
			if(GameManager.Instance.line4){
				GameObject.Find ("ind6").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
			}
		}
		if (transform.name == "paper"|| transform.name == "stamp") {
			iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind7").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		// On release sheets go back to order 32, arrows and chips to 33, and the small bucket
		// stays at 100, the same order it had while dragged.
		if (transform.name == "greenSheet") {
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
			GameObject.Find ("ind8").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "redSheet") {
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
			GameObject.Find ("ind9").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "yellowSheet") {
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
			GameObject.Find ("ind10").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "blueSheet") {
				iTween.Resume(gameObject);
				gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 32;
			GameObject.Find ("ind11").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		// All arrows return to 33 on release, while a drop gives each its own order from 33 to 36.
		if (transform.name == "blueArrow") {
			iTween.Resume(gameObject);
            gameObject.GetComponent<Renderer> ().sortingOrder = 33;
			gameObject.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "redArrow") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "greenArrow") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
		if (transform.name == "yellowArrow") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            gameObject.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind12").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
        if (transform.tag == "chipsgreen") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind8").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
        if (transform.tag == "chipsyellow") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind10").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
        if (transform.tag == "chipsblue") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind11").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
        if (transform.tag == "chipsred") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 33;
			GameObject.Find ("ind9").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}
        if (transform.tag == "bucketsmall") {
			iTween.Resume(gameObject);
			gameObject.transform.localScale = new Vector2 (1f, 1f);
            transform.GetComponent<Renderer> ().sortingOrder = 100;
			GameObject.Find ("indBucket").GetComponent<tk2dSprite> ().color = new Color (1f,1f,1f, 0f);
		}

           

        // The cursor is made visible on every release; nothing in this class hides it.
        Cursor.visible = true; 

		// Snaps the object back to where the press began. Because setPosOnUP is static, this
		// restores the start of the most recent press by any Drag, which is this object's own only
		// if no other Drag was pressed in between; with multi-touch off, only one touch is
		// reported at a time.
		gameObject.transform.position = setPosOnUP;

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

	#endregion

}
