/*
 * Drives a selection screen: it shows a randomly picked sprite on the "single" choice, loops the
 * background and eye-blink animations, and then either scales in the single/double choice buttons
 * or goes straight to the scene grid, depending on GameManager.Instance.fromMain. State is shared
 * through PlayerPrefs: "baby" picks which "unlock" key is read, and that key's value sets how many
 * of the scene3 to scene6 entries open, while a nonzero "RemoveAds" opens all four. selectbaby
 * stores the chosen value and reveals the grid, and LoadScene1 loads the picked scene after a
 * one-second delay. Buttons are enabled before each delay and their colliders only after it, once
 * the iTween scale has run its time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class Select1 : MonoBehaviour {
	public GameObject eye1,eye2,eye3;
	public GameObject adcall;
	public GameObject Grid;
	int b;
	int a;
	/// <summary>
	/// Either 0 or 1, picked in Start; it indexes singlesel and is saved under "gender1" when
	/// selectbaby runs.
	/// </summary>
	int gender;
	public GameObject videoad;
	/// <summary>
	/// Indexed by gender, so it needs at least two sprites.
	/// </summary>
	public Sprite[] singlesel;
	/// <summary>
	/// Indexed by the scene number passed to LoadScene1; with ads on, numbers 5 and 6 are read, so
	/// it needs at least seven entries.
	/// </summary>
	public string[] mySceneName;
	// Use this for initialization
	void Awake () {
		
		// The choice buttons start inert; only ScaleImage turns them back on, after both have
		// scaled in.
		GameObject.Find ("single").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("double").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("single").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("double").GetComponent<BoxCollider>().enabled = false;
	}
	IEnumerator Start () {
		
		StartCoroutine ("blink");
		

		 b = PlayerPrefs.GetInt ("baby");
		// The int overload of Random.Range excludes its upper bound, so this yields 0 or 1.
		gender = Random.Range (0,2);
		GameObject.Find ("single").GetComponent<SpriteRenderer> ().sprite = singlesel[gender];
		iTween.MoveTo (GameObject.Find ("bg"), iTween.Hash ("x",-13.1f, "time", 5,"islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		if(PlayerPrefs.GetInt("RemoveAds")==0)
		{
			if (GameManager.Instance.fromMain) 
			{
				StartCoroutine ("ScaleImage");
				// Reads "unlock" plus the stored baby value; with baby 1 and "unlock1" at 5, child
				// 0 of scene4 and scene5 is switched on, and a value below 4 runs no pass.
				for (int i = 4; i <= PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")); i++) 
				{
					GameObject.Find ("scene" + i).transform.GetChild (0).gameObject.SetActive (true);
				}
			
			} 
			else 
			{

					adcall.SetActive (true);
				iTween.ScaleTo (GameObject.Find ("Grid"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
					// With an unlock value of 5 this enables scene3, scene4 and scene5 and hides
					// child 0 of the last two; a value under 3, including the default 0, enables
					// none.
					for (int i = 3; i <= PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")); i++) 
					{
						GameObject.Find ("scene" + i).GetComponent<tk2dButton> ().enabled = true;
						if (i > 3) {
							GameObject.Find ("scene" + i).transform.GetChild (0).gameObject.SetActive (false);
						}
					}
					yield return new WaitForSeconds (1f);

					// Colliders come on only after the Grid's one-second scale, so the entries
					// take taps once it has finished.
					for (int i = 3; i <= PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")); i++) {
						GameObject.Find ("scene" + i).GetComponent<BoxCollider> ().enabled = true;
					}
					// Needs a "Gud" object numbered by the unlock value; if it is 0 "Gud3" plays, as
					// for the first scene.
					GameObject.Find ("Gud" + Mathf.Max (3, PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")))).GetComponent<ParticleSystem> ().Play ();

			}
		}
		else
		{
			// With ads removed the unlock value is ignored for the grid and scenes 3 to 6 are all
			// opened.
			if (GameManager.Instance.fromMain) 
			{
				StartCoroutine ("ScaleImage");
				for (int i = 4; i <= 6; i++) 
				{
					GameObject.Find ("scene" + i).transform.GetChild (0).gameObject.SetActive (false);
				}

			} 
			else 
			{

				adcall.SetActive (true);
				iTween.ScaleTo (GameObject.Find ("Grid"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
				for (int i = 3; i <= 6; i++) 
				{
					GameObject.Find ("scene" + i).GetComponent<tk2dButton> ().enabled = true;
					if (i > 3) {
						GameObject.Find ("scene" + i).transform.GetChild (0).gameObject.SetActive (false);
					}
				}
				yield return new WaitForSeconds (1f);

				for (int i = 3; i <= 6; i++) {
					GameObject.Find ("scene" + i).GetComponent<BoxCollider> ().enabled = true;
				}
				GameObject.Find ("Gud" + Mathf.Max (3, PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")))).GetComponent<ParticleSystem> ().Play ();

			}

		}
	}
	/// <summary>
	/// Slides Container to local x 1.648 over half a second, then to local x -1.62 over the next
	/// half second.
	/// </summary>
	IEnumerator MoveConatiner()
	{
		iTween.MoveTo (GameObject.Find ("Container"), iTween.Hash ("x",1.648f, "time", 0.5f,"islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Container"), iTween.Hash ("x",-1.62f, "time", 0.5f,"islocal", true, "easetype", iTween.EaseType.linear));
	}
	IEnumerator ScaleImage()
	{
		MainScr.effectSounds ();
		iTween.ScaleTo (GameObject.Find ("single"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds (1.2f);

		iTween.ScaleTo (GameObject.Find ("double"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.effectSounds ();
		yield return new WaitForSeconds (1.2f);

		GameObject.Find ("single").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("double").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("single").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find ("double").GetComponent<BoxCollider>().enabled = true;
		if(videoad.gameObject!=null)
		{
			videoad.GetComponent<BoxCollider> ().enabled = true;
		}
		Debug.Log ("123");
		// Clearing the flag makes the next Start take the branch that shows the Grid directly
		// instead of scaling in these buttons.
		GameManager.Instance.fromMain = false; 

	}
	IEnumerator blink()
	{
		eye1.SetActive (true);
		eye2.SetActive (true);
		eye3.SetActive (false);
		yield return new WaitForSeconds (1f);
		eye1.SetActive (false);
		eye2.SetActive (false);
		eye3.SetActive (true);
		yield return new WaitForSeconds (1f);
		// Each cycle starts a fresh copy by name after two seconds, so the blink repeats for as
		// long as the object runs coroutines.
		StartCoroutine ("blink");
	}

	IEnumerator selectbaby(int x)
	{
		// Saves the gender picked in Start before anything else changes.
		PlayerPrefs.SetInt ("gender1",gender);
		GameObject.Find ("single").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("double").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("single").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("double").GetComponent<BoxCollider>().enabled = false;
		if(videoad.gameObject!=null)
		{
			videoad.GetComponent<BoxCollider> ().enabled = false;
		}
		MainScr.ClickSounds ();
		// From here every "unlock" lookup uses x, so the grid opened below reflects the newly
		// chosen value.
		PlayerPrefs.SetInt ("baby", x);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find (x+"Par").GetComponent<ParticleSystem> ().Play ();

		// Scaling to (0,0,1) collapses x and y while z stays at 1.
		iTween.ScaleTo (GameObject.Find ("single"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		iTween.ScaleTo (GameObject.Find ("double"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		yield return new WaitForSeconds (1f);

		iTween.ScaleTo (GameObject.Find ("Grid"), iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) 
		{
			for (int i = 3; i <= PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")); i++) 
			{
				GameObject.Find ("scene" + i).GetComponent<tk2dButton> ().enabled = true;
				if (i > 3) {
					GameObject.Find ("scene" + i).transform.GetChild (0).gameObject.SetActive (false);
				}
			}
			yield return new WaitForSeconds (1f);


			for (int i = 3; i <= PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")); i++) 
			{
				GameObject.Find ("scene" + i).GetComponent<BoxCollider> ().enabled = true;
			}
			
		}
		else
		{
			for (int i = 3; i <= 6; i++) 
			{
				GameObject.Find ("scene" + i).GetComponent<tk2dButton> ().enabled = true;
				if (i > 3) {
					GameObject.Find ("scene" + i).transform.GetChild (0).gameObject.SetActive (false);
				}
			}
			yield return new WaitForSeconds (1f);


			for (int i = 3; i <= 6; i++) 
				{
					GameObject.Find ("scene" + i).GetComponent<BoxCollider> ().enabled = true;
				}

			
		}
		iTween.ScaleTo (GameObject.Find ("single"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		iTween.ScaleTo (GameObject.Find ("double"), iTween.Hash ("scale", new Vector3 (0, 0, 1), "time", 1, "easetype", iTween.EaseType.easeInOutBack));
		// An unlock value of 0 names no scene object, so only a nonzero value enables that entry's
		// button.
		if (PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")) != 0) {
			GameObject.Find ("scene" + PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby"))).GetComponent<tk2dButton> ().enabled = true;
		}
		yield return new WaitForSeconds (0.5f);

		// A value of 0 plays Gud3 and clears fromSpash; any other value plays "Gud" plus that
		// value, so a value of 1 or 2 needs a Gud1 or Gud2 object here, whereas Start raises it to
		// at least 3.
		if (PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby")) == 0) {
			GameObject.Find ("Gud3").GetComponent<ParticleSystem> ().Play ();
			GameManager.Instance.fromSpash = false;
		} else {
			GameObject.Find ("Gud" + PlayerPrefs.GetInt ("unlock" + PlayerPrefs.GetInt ("baby"))).GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("particle1").GetComponent<AudioSource> ().Play ();
		}
	}
     public void Home()
	{
		MainScr.ClickSounds ();
		GameObject.Find ("homePar").GetComponent<ParticleSystem> ().Play ();
		// Loads build index 1.
		SceneManager.LoadScene (1);
	}

	IEnumerator LoadScene1(int y)
	{
		MainScr.ClickSounds ();
		adcall.SetActive (false);
		GameObject.Find ("Gud" + y).GetComponent<ParticleSystem> ().Play ();
		// Disables every scene button so no second tap starts another load during the
		// one-second delay.
		for (int i = 3; i <= 6; i++) 
		{
			GameObject.Find ("scene" + i).GetComponent<tk2dButton> ().enabled = false;
		}
		yield return new WaitForSeconds (1f);
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) 
		{
			// With ads on, scenes 3 and 4 load by build index directly, while 5 and 6 go through
			// build index 7 with the target name handed over in DProjectManager.loadSceneName; for
			// y of 6 that is mySceneName[6].
			if (y < 5) 
			{
				SceneManager.LoadScene (y);
			} 
			else 
			{
				DProjectManager.loadSceneName=mySceneName[y];
				SceneManager.LoadScene (7);
			}
		} 
		else 
		{
			// With ads removed y is always used as the build index.
			SceneManager.LoadScene (y);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
