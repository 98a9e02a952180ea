using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the loading scene (build index 7): opens the level whose name the level grid left in
/// loadSceneName. isFormGamePlay tells that a level was just finished.
/// </summary>
public class DProjectManager : MonoBehaviour {
	public static bool isFormGamePlay;
	public static string loadSceneName;

	void Start () {
		SceneManager.LoadScene (loadSceneName);
	}
}
