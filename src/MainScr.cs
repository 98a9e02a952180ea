/*
 * Drives the main menu screen. Start sets GameManager.Instance.fromMain and launches coroutines:
 * the blink, baby-walk and logo-sound loops restart themselves by name, and the others run once to
 * animate the sponge and reveal buttons in stages. btnsfunc runs a menu action chosen by number.
 * The static sound helpers load a random numbered clip from Resources/Sound and play it on a named
 * AudioSource, keeping it in a static clip field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using DG.Tweening;

public class MainScr : MonoBehaviour {
	public GameObject closeeyes;
	public GameObject push;
	public GameObject babycl;
	public Sprite on;
	public Sprite off;
	public static AudioClip appreciationClip;
	public static AudioClip clickClip;
	public static AudioClip effectClip;
	public static AudioClip moveClip;
	// Use this for initialization
	void Start () {
		GameManager.Instance.fromMain = true;
		StartCoroutine ("blink");
		StartCoroutine ("Activebtns");
		StartCoroutine ("movebaby");
		StartCoroutine ("StarSoapAnim");
	}

	/// <summary>
	/// One cycle: wait 2 s, walk b2 to x -8.21 over 8 s, flip it by scaling x to -1, walk back to
	/// 7.79 over 8 s, then restore the scale and restart. That is about 18.1 s before the next 2 s
	/// wait.
	/// </summary>
	IEnumerator movebaby()
	{
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("b2"), iTween.Hash ("x", -8.21f,"time",8f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (8f);
		iTween.ScaleTo (GameObject.Find ("b2"), iTween.Hash ("scale",new Vector3(-1f,1f,1f),  
			"time", 0.1f, 
			"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (GameObject.Find ("b2"), iTween.Hash ("x", 7.79f,"time",8f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (8f);
		iTween.ScaleTo (GameObject.Find ("b2"), iTween.Hash ("scale",new Vector3(1f,1f,1f),  
			"time", 0.1f, 
			"easetype", iTween.EaseType.linear));
		StartCoroutine ("movebaby");
	}

	/// <summary>
	/// Every 6 s it plays the spibaby particles and the particle3 sound: a 2 s wait, then 4 s
	/// before it restarts.
	/// </summary>
	IEnumerator PlayBabyPar()
	{
		yield return new WaitForSeconds (2f);
		GameObject.Find ("spibaby").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particle3").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4f);
		StartCoroutine ("PlayBabyPar");
	}

	IEnumerator StarSoapAnim()
	{
		yield return new WaitForSeconds (1f);
		// The Animator on animObj is enabled 1.2 s after the move starts, just after the 1 s
		// sponge tween ends.
		iTween.MoveTo (GameObject.Find ("sponge"), iTween.Hash ("x", -0.8f,"y",1.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds (1.2f);
		GameObject.Find ("animObj").GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Eyes stay closed for 0.5 s and open for 1 s, so a blink cycle takes 1.5 s.
	/// </summary>
	IEnumerator blink()
	{
		closeeyes.SetActive (true);
		babycl.SetActive(false);
		yield return new WaitForSeconds (0.5f);
		closeeyes.SetActive (false);
		babycl.SetActive (true);
		yield return new WaitForSeconds (1f);
		StartCoroutine ("blink");
	}
	/// <summary>
	/// The buttons appear in order: sound at 0.5 s, rateus at 1.0 s, adfree at 1.5 s. The logo
	/// drops at 2.5 s, and the logo swing and play button scale-in start at 3.0 s.
	/// </summary>
	IEnumerator Activebtns()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("sound").GetComponent<MoveBtns> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("rateus").GetComponent<MoveBtns> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("adfree").GetComponent<MoveBtns> ().enabled = true;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("logo"), iTween.Hash ("y",5f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutBounce));
		MainScr.moveSounds ();
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (GameObject.Find ("logo"), iTween.Hash ("z",5.916f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		StartCoroutine ("PlayLogoS");
		iTween.ScaleTo (GameObject.Find ("play"), iTween.Hash ("scale",Vector3.one,  
			"time", 1f, 
			"easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("play").GetComponent<MoveBtns> ().enabled=true;
		yield return new WaitForSeconds (1f);
		// The play collider turns on only at 4.0 s, after its 1 s scale-in, so play cannot be
		// tapped while it is still growing.
		GameObject.Find ("play").GetComponent<BoxCollider> ().enabled = true;
	}

	IEnumerator PlayLogoS()
	{
		GameObject.Find ("logoS").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (5f);
		StartCoroutine ("PlayLogoS");
	}
	/// <summary>
	/// Every action plays a click first. Cases 2 and 6 mute and unmute: each sets
	/// AudioListener.volume to 0 or 1, changes the sound sprite, and sets the button's itemNumber
	/// to the other case's number. Case 3 loads scene build index 2 after a 0.5 s particle burst.
	/// Cases 1, 4 and 5 only wait.
	/// </summary>
	IEnumerator btnsfunc(int x)
	{
		ClickSounds ();
		switch (x) {
		case 1:
			yield return new WaitForSeconds (0.5f);
			break;
		case 2:
			GameObject.Find ("soundPar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			AudioListener.volume = 0;
			Debug.Log ("sound Vol 0");
			GameObject.Find ("sound").GetComponent<SpriteRenderer> ().sprite = off;
			GameObject.Find ("sound").GetComponent<tk2dButton> ().itemNumber = 6;
			break;
		case 3:
			GameObject.Find ("playPar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			SceneManager.LoadScene (2);
			break;
		case 4:
			GameObject.Find ("ratePar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			break;
		case 5:
			GameObject.Find ("addPar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			break;
		case 6:
			GameObject.Find ("soundPar").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("sound").GetComponent<SpriteRenderer> ().sprite = on;
			GameObject.Find ("sound").GetComponent<tk2dButton> ().itemNumber = 2;
			Debug.Log ("sound Vol 1");
			AudioListener.volume = 1;
			break;
		}
	}

	public static void apriciationSounds()
	{
		// Random.Range with ints excludes the upper bound, so this picks clips Sound/1 to
		// Sound/19. The other helpers work the same way: click1 to click8, effect1 to effect10,
		// move1 to move7.
		int randomnumber = Random.Range (1, 20);
		appreciationClip = Resources.Load("Sound/"+randomnumber, typeof(AudioClip)) as AudioClip;
		GameObject.Find ("AppSnd").GetComponent<AudioSource> ().clip = appreciationClip;
		GameObject.Find ("AppSnd").GetComponent<AudioSource> ().Play ();
	}
	public static void ClickSounds()
	{
		int randomnumber = Random.Range (1, 9);
		clickClip = Resources.Load("Sound/click"+randomnumber, typeof(AudioClip)) as AudioClip;
		GameObject.Find ("Sndclick").GetComponent<AudioSource> ().clip = clickClip;
		GameObject.Find ("Sndclick").GetComponent<AudioSource> ().Play ();
	}
	public static void effectSounds()
	{
		int randomnumber = Random.Range (1, 11);
		effectClip = Resources.Load("Sound/effect"+randomnumber, typeof(AudioClip)) as AudioClip;
		GameObject.Find ("effclick").GetComponent<AudioSource> ().clip = effectClip;
		GameObject.Find ("effclick").GetComponent<AudioSource> ().Play ();
	}
	public static void moveSounds()
	{
		int randomnumber = Random.Range (1, 8);
		moveClip = Resources.Load("Sound/move"+randomnumber, typeof(AudioClip)) as AudioClip;
		GameObject.Find ("moveclick").GetComponent<AudioSource> ().clip = moveClip;
		GameObject.Find ("moveclick").GetComponent<AudioSource> ().Play ();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
