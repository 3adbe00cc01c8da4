/*
 * Runs the same four-step printing sequence as the arrow scene, but with different positions,
 * sprite names and next scene. SheetParts slides to x = 0, and iTween's completion message calls
 * ind1, which stops the wheels and enables the red button. Each colour step lowers its printer to
 * local y -1.18, swaps the sheet sprite for a "printed_" sprite and raises the printer to 0.36648.
 * Only after that does it enable the next colour. After yellow the sheet slides out to x = 8.78
 * with wheels and celebration, and the next button loads scene 1.
 */
using UnityEngine;
using System.Collections;

public class PrintSheet : MonoBehaviour
{

    /// <summary>
    /// Re-queried by tag in every wheel method; the value is only the result of the latest lookup.
    /// </summary>
    GameObject[] wheels;
    void Start()
    {
        // Keeps the next button hidden and disabled until the final step has played out.
        GameObject.Find("nextButton").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("nextButton").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

        GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ind2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ind3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("ind4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f); 

        // The colour buttons start disabled; each is enabled only by the step before it.
        GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btnGreen").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btnBlue").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btnYellow").GetComponent<tk2dButton>().enabled = false;

        rotatewheels();

        // The 4-second slide ends by sending "ind1" to this object, which is what opens the first
        // step.
        iTween.MoveTo(GameObject.Find("SheetParts"),
        iTween.Hash("x", 0f,
        "time", 4f,
        "easetype", iTween.EaseType.linear,
        "oncomplete", "ind1",
        "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Spins every object tagged "wheels" toward z = -1500 degrees at speed 70, with the chain
    /// sound.
    /// </summary>
    void rotatewheels()
    {
        GameObject.Find("dragingChain").GetComponent<AudioSource>().Play();
        wheels = GameObject.FindGameObjectsWithTag("wheels");
        foreach (GameObject wheel in wheels)
        {
            iTween.RotateTo(wheel, iTween.Hash("z", -1500f, "speed", 70f, "easetype", iTween.EaseType.linear));
        }
    }

    /// <summary>
    /// Pausing rather than stopping keeps each wheel's tween, so resumeWheels can continue it.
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
    /// Has an effect only on wheels whose rotation tweens are still present and paused.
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
    /// The entry point of the button sequence; it runs only from the slide's completion callback.
    /// </summary>
    void ind1()
    {
        pauseWheels();
        GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// The button disables itself before starting the print so repeated presses don't stack
    /// coroutines.
    /// </summary>
    void btnRed()
    {
        GameObject.Find("ind1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("btnRed").GetComponent<tk2dButton>().enabled = false;
        StartCoroutine("printRedSheet");
    }
    /// <summary>
    /// Timeline from the press: the descent ends at 1.5 s and the stamp plays at 1.8 s. The rise
    /// runs from 2.8 s to 3.8 s, and the green step opens at 3.8 s.
    /// </summary>
    IEnumerator printRedSheet()
    {
        iTween.MoveTo(GameObject.Find("printerRed"),
        iTween.Hash("y", -1.18f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        // The sheet's sprite collection must contain "printed_red"; the lookup is by name.
        GameObject.Find("sheetRed").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetRed").GetComponent<tk2dSprite>().GetSpriteIdByName("printed_red"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerRed"),
        iTween.Hash("y", 0.36648f,
                     "time", 1f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        // This wait equals the rise time, so the next indicator appears as the printer comes to
        // rest.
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
    /// Uses the same timing as red, with printerGreen and sheetGreen, and hands off to ind3 and the
    /// blue button.
    /// </summary>
    IEnumerator printGreenSheet()
    {
        iTween.MoveTo(GameObject.Find("printerGreen"),
        iTween.Hash("y", -1.18f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sheetGreen").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetGreen").GetComponent<tk2dSprite>().GetSpriteIdByName("printed_green"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerGreen"),
        iTween.Hash("y", 0.36648f,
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
    /// Uses the same timing again, then hands off to ind4 and the yellow button.
    /// </summary>
    IEnumerator printBlueSheet()
    {
        iTween.MoveTo(GameObject.Find("printerBlue"),
        iTween.Hash("y", -1.18f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sheetBlue").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetBlue").GetComponent<tk2dSprite>().GetSpriteIdByName("printed_blue"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerBlue"),
        iTween.Hash("y", 0.36648f,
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
    /// The final step runs the stamp cycle, then moves the sheet out and runs the ending instead of
    /// opening another button.
    /// </summary>
    IEnumerator printYellowSheet()
    {
        iTween.MoveTo(GameObject.Find("printerYellow"),
        iTween.Hash("y", -1.18f,
                     "time", 1.5f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.8f);
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("sheetYellow").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sheetYellow").GetComponent<tk2dSprite>().GetSpriteIdByName("printed_yellow"));
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("printerYellow"),
        iTween.Hash("y", 0.36648f,
                     "time", 1f,
                     "islocal", true,
                    "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);

        // Nothing is chained to this move's completion; the 4-second wait below is timed to match
        // its 4-second duration.
        iTween.MoveTo(GameObject.Find("SheetParts"),
        iTween.Hash("x", 8.78f,
        "time", 4f,
        "easetype", iTween.EaseType.linear));

        // The wheels turn during the slide-out and pause when the wait ends.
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
    /// The next button is scheduled 4 seconds out, so it appears as the slide-out ends and the
    /// wheels stop.
    /// </summary>
    void finalCelebrations2()
    {
        GameObject.Find("stars1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("stars4").GetComponent<ParticleSystem>().Play();
        GameObject.Find("finalSound").GetComponent<AudioSource>().Play();
        
        Invoke("shownextButton", 4);
    }
    /// <summary>
    /// Undoes the hiding done in Start, making the button visible and clickable.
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
        // Loads build-settings scene index 1, so the next scene depends on the order in the build
        // settings.
        Application.LoadLevel(1);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
