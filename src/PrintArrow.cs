/*
 * Runs a four-step printing sequence on one sheet in a Unity scene, then loads scene 4. Start
 * hides the UI, spins every object tagged "wheels" and slides SheetParts in. When that slide ends,
 * iTween's completion message calls ind1, which stops the wheels and enables the red button. Each
 * colour button starts a coroutine that lowers its printer, stamps an arrow sprite onto its sheet
 * and raises the printer again. Only then does it show the next indicator and enable the next
 * button, in the order red, green, blue, yellow. After yellow the sheet slides out, stars and a
 * sound play, and the next button appears four seconds later.
 */
using UnityEngine;
using System.Collections;

public class PrintArrow : MonoBehaviour
{

    /// <summary>
    /// Filled again by a fresh tag lookup in each wheel method, so it always holds the most recent
    /// result rather than a set cached at start.
    /// </summary>
    GameObject[] wheels;

    void Start()
    {
        // The next button stays disabled and fully transparent until shownextButton runs at the
        // end of the yellow stage.
        GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        // Alpha 0 hides all four step indicators; each one becomes visible only when its step is
        // ready.
        GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f); 

        // All four colour buttons start disabled so that they can only be enabled one at a time,
        // in sequence.
        GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = false;

        rotatewheels();

        // With oncompletetarget set to this object, iTween sends the "ind1" message here rather
        // than to SheetParts when the 4-second move ends. Renaming ind1 without changing this
        // string silently breaks the sequence.
        iTween.MoveTo(GameObject.Find("SheetParts"),
        iTween.Hash("x", -0.02f,
        "time", 4f,
        "easetype", iTween.EaseType.linear,
        "oncomplete", "ind1",
        "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Starts the chain sound and tweens every object tagged "wheels" toward z = -1500 degrees. It
    /// is used once, from Start.
    /// </summary>
    void rotatewheels()
    {
        GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
        wheels = GameObject.FindGameObjectsWithTag("wheels");
        foreach (GameObject wheel in wheels)
        {
            // The duration comes from "speed" rather than "time", so how long the spin lasts
            // depends on how far each wheel has to turn.
            iTween.RotateTo(wheel, iTween.Hash("z", -1500f, "speed", 70f, "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Stops the chain sound and freezes the wheel tweens in place, so resumeWheels can continue
    /// them later.
    /// </summary>
    void pauseWheels()
    {
        GameObject.Find("dragingChain").GetComponent<AudioSource>().Stop();
        wheels = GameObject.FindGameObjectsWithTag("wheels");
        foreach (GameObject wheel in wheels)
        {
            iTween.Pause(wheel);
        }
    }

    /// <summary>
    /// Only continues tweens that are still on the wheels. It assumes rotatewheels ran and
    /// pauseWheels paused the wheels before they finished turning.
    /// </summary>
    void resumeWheels()
    {
        GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
        wheels = GameObject.FindGameObjectsWithTag("wheels");
        foreach (GameObject wheel in wheels)
        {
            iTween.Resume(wheel);
        }
    }
    /// <summary>
    /// Called by iTween when the sheet reaches its stop position, not by a button.
    /// </summary>
    void ind1()
    {
        pauseWheels();
        GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Disabling the button before starting the coroutine keeps a second press from starting a
    /// second overlapping print.
    /// </summary>
    void btnRed()
    {
        GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = false;
        // The coroutine is started by name, so the string must match the method name exactly.
        StartCoroutine("printRedSheet");
    }
    /// <summary>
    /// Timeline from the press: the printer reaches local y -1.35 at 1.5 s and the stamp fires at
    /// 1.8 s. It rises from 2.8 s to 3.8 s, and the green step opens at 3.8 s.
    /// </summary>
    IEnumerator printRedSheet()
    {
        iTween.MoveTo(GameObject.Find("printerRed"),
        iTween.Hash("y", -1.35f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        // This 1.8 s wait is longer than the 1.5 s descent, so the sound and sprite swap happen
        // after the printer has landed.
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        // The sprite is looked up by name in the sheet's own sprite collection, so that collection
        // must contain "red_arrow".
        GameObject.Find("sheetRed").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetRed").GetComponent<tk2dSprite>().GetSpriteIdByName("red_arrow"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerRed"),
        iTween.Hash("y", 0.28f,
                     "time", 1f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        // This wait matches the 1-second rise, so the next step opens only once the printer is
        // back up.
        yield return new WaitForSeconds(1f);
        GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = true;
    }

    void btnGreen()
    {
        GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine("printGreenSheet");
    }
    /// <summary>
    /// Follows the same timing as the red step: printerGreen and sheetGreen are used, and the step
    /// hands off to ind3 and the blue button.
    /// </summary>
    IEnumerator printGreenSheet()
    {
        iTween.MoveTo(GameObject.Find("printerGreen"),
        iTween.Hash("y", -1.35f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sheetGreen").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetGreen").GetComponent<tk2dSprite>().GetSpriteIdByName("green_arrow"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerGreen"),
        iTween.Hash("y", 0.28f,
                     "time", 1f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = true;
    }

    void btnBlue()
    {
        GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine("printBlueSheet");
    }
    /// <summary>
    /// Follows the same timing again, using printerBlue and sheetBlue, then hands off to ind4 and
    /// the yellow button.
    /// </summary>
    IEnumerator printBlueSheet()
    {
        iTween.MoveTo(GameObject.Find("printerBlue"),
        iTween.Hash("y", -1.35f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sheetBlue").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetBlue").GetComponent<tk2dSprite>().GetSpriteIdByName("blue_arrow"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerBlue"),
        iTween.Hash("y", 0.28f,
                     "time", 1f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = true;
    }

    void btnYellow()
    {
        GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine("printYellowSheet");
    }
    /// <summary>
    /// The last step does the same stamp cycle, then also plays the exit and ending effects instead
    /// of enabling another colour button.
    /// </summary>
    IEnumerator printYellowSheet()
    {
        iTween.MoveTo(GameObject.Find("printerYellow"),
        iTween.Hash("y", -1.35f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sheetYellow").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetYellow").GetComponent<tk2dSprite>().GetSpriteIdByName("yellow_arrow"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerYellow"),
        iTween.Hash("y", 0.28f,
                     "time", 1f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        // There is no oncomplete here, so nothing waits on the sheet reaching x = 9.5; the
        // coroutine's own 4-second wait matches it.
        iTween.MoveTo(GameObject.Find("SheetParts"),
        iTween.Hash("x", 9.5f,
        "time", 4f,
        "easetype", iTween.EaseType.linear));

        // The wheels turn while the sheet slides out and are paused again after the same 4 seconds
        // as the slide.
        resumeWheels();
        finalCelebrations2();
        yield return new WaitForSeconds(4f);
        pauseWheels();
    }

    void finalCelebrations()
    {
        GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Plays the four star effects and the final sound, then schedules the next button. At 4
    /// seconds it appears together with the end of the slide-out and the wheel pause.
    /// </summary>
    void finalCelebrations2()
    {
        GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
        
        // Invoke calls the method by name, so "shownextButton" must match exactly.
        Invoke("shownextButton", 4);
    }
    /// <summary>
    /// Makes the next button both clickable and visible again, the reverse of what Start did.
    /// </summary>
    void shownextButton()
    {
        GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
    }
    void nextButton()
    {
        next();
    }

    void next()
    {
        // Loads the scene at index 4 in the build settings, so it depends on the scene order
        // there.
        Application.LoadLevel(4);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
