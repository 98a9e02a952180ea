/*
 * Runs follow-up steps when an animation on this object reaches one of these coroutines: each one
 * first disables this object's Animator, then moves, scales or shows other scene objects found by
 * name and starts coroutines on other components. MainAnimEnd arms a soap-bubble fade by setting
 * bubbleFading, which Update then carries out frame by frame until it starts StarSoapAnim on the
 * Main object. animatonend picks its branches from this object's name, so one component serves the
 * cut, shampoo1 and lefthand1 objects, and every branch passes through a shared one-second wait
 * before the second half of the cut branch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sp;

public class AnimationEvent : MonoBehaviour {

    /// <summary>
    /// Set only by MainAnimEnd and cleared by Update when the fade ends, so each MainAnimEnd call
    /// leads to one fade and one StarSoapAnim start.
    /// </summary>
    bool bubbleFading;

	void Start () {
        bubbleFading = false;
    }
	
	
	void Update () {
        if (bubbleFading == true)
        { 
        // Alpha drops by 0.008 per frame, not per second, and RGB is forced to white; from alpha 1
        // it takes 124 frames to reach 0.01 (1 - 124 × 0.008 = 0.008).
        GameObject.Find("soapbubble").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("soapbubble").GetComponent<SpriteRenderer>().color.a - .008f);
            // The flag is cleared before StarSoapAnim starts, so later frames neither keep fading
            // nor start that coroutine again.
            if (GameObject.Find("soapbubble").GetComponent<SpriteRenderer>().color.a <= .01f)
                { bubbleFading = false;
                GameObject.Find("Main").GetComponent<MainScr>().StartCoroutine("StarSoapAnim");
            }
        }
    }

    IEnumerator MainAnimEnd()
    {
        // Stopping the Animator first keeps its clip from driving this object while the steps
        // below run.
        GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(.5f);
        // With islocal set, x and y are local coordinates; the one-second wait that follows
        // matches the tween time, so the fade begins once the sponge has arrived.
        iTween.MoveTo(GameObject.Find("sponge"), iTween.Hash("x", -7.32f, "y", -.06f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
        yield return new WaitForSeconds(1.0f);
        bubbleFading = true;
    }

    IEnumerator animatonend()
    {
        GetComponent<Animator>().enabled = false;

        // An object whose name matches no branch only has its Animator disabled and waits one
        // second.
        if (transform.name == "cut")
        {
			GameObject.Find("openstomach").GetComponent<AudioSource> ().Stop ();
            GameObject.Find("Sur").GetComponent<SurguryS>().toplayer.SetActive(true);
        }

        if (transform.name == "shampoo1")
        {
            iTween.ScaleTo(GameObject.Find("shamdrop"), iTween.Hash("scale", new Vector3(1 ,1 , 1), "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("shamdrop"), iTween.Hash("x", -.85f, "y", .84f, "time", .3f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
            GameObject.Find("dropS").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(.5f);
            // Once shamdrop is under bg, it is no longer a child of this object, so it stays put
            // while this object is rotated and moved away next.
            GameObject.Find("shamdrop").transform.parent = GameObject.Find("bg").transform;
            yield return new WaitForSeconds(.2f);
            iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            MainScr.effectSounds();
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(gameObject, iTween.Hash("x", 8.79f, "y", 5.11f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            MainScr.moveSounds();
            // Moveshampoohand starts while this object's one-second move is still running, with no
            // wait between them.
            GameObject.Find("bath").GetComponent<babyCare>().StartCoroutine("Moveshampoohand");
        }

        if (transform.name == "lefthand1")
        {
            yield return new WaitForSeconds(0.02f);
            
            // layercount lives on GameManager.Instance, so it persists across runs and rises by
            // one each time lefthand1 finishes; counts 1 to 8 index layers directly, so layers
            // needs entries up to index 8.
            GameManager.Instance.layercount++;
            if (GameManager.Instance.layercount <= 8)
            {
                GameObject.Find("innerLayer").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Sur").GetComponent<SurguryS>().layers[GameManager.Instance.layercount];
                // Example: going from 6 to 7 shows layers[7] and also turns on the renderer of
                // innerLayer's first child.
                if (GameManager.Instance.layercount == 7)
                {
                    GameObject.Find("innerLayer").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
                }
            }


            // At counts 9, 10 and 11 MoveBabyOut takes over; otherwise the hands are made ready
            // for the next press.
            if (GameManager.Instance.layercount == 9 || GameManager.Instance.layercount == 10 || GameManager.Instance.layercount == 11)
            {
                GameObject.Find("Sur").GetComponent<SurguryS>().StartCoroutine("MoveBabyOut");
            }
            else
            {
                // Re-enabling both hand buttons and the hand11/hand12 renderers and Animators lets
                // the next press replay this sequence.
                GameObject.Find("lefthand1").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("righthand1").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("hand12").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("hand11").GetComponent<Animator>().enabled = true;
                GameObject.Find("hand12").GetComponent<Animator>().enabled = true;
            }
        }


        // Reached by every branch, so the cut branch's second half runs one second after its first
        // half.
        yield return new WaitForSeconds(1);
        if (transform.name == "cut")
        {
            iTween.MoveTo(GameObject.Find("drhand1"), iTween.Hash("x", 3.83f, "y", -10.88f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
            iTween.MoveTo(GameObject.Find("drhand2"), iTween.Hash("x", 7.73f, "y", 5.69f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
            MainScr.moveSounds();
            // ActiveLaser starts while both doctor hands are still moving out.
            GameObject.Find("Sur").GetComponent<SurguryS>().StartCoroutine("ActiveLaser");
        }


    }
}
