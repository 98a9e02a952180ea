using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
public class splashScr : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Every launch resets "scene" to 3 and the mode to 0, so progress under those keys starts
		// over.
		PlayerPrefs.SetInt ("scene", 3);
		PlayerPrefs.SetInt ("baby", 0);
		StartCoroutine ("load");
	}

	IEnumerator load()
	{
		yield return new WaitForSeconds (3f);
		SceneManager.LoadScene (1);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
