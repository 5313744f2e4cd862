using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The one screen fader, kept across scene loads with its fader canvas.
/// </summary>
public class ScreenFaderSingleton : Singleton<ScreenFaderSingleton> {

	private const float fadeTime = 0.5f;
	private const string playerSelectScene = "PlayerSelect";
	private CanvasGroup fader;
	private string previousScene;

	// spawns the fader canvas now rather than at the first fade
	public void DebugSpawn () {
		Debug.Log ("Screen fader spawned: " + Fader ().name);
	}

	public void FadeAndLoadPlayerSelectScene () {
		StartCoroutine ("FadeAndLoad", playerSelectScene);
	}

	// back to the scene that the last fade left
	public void FadeAndLoadPreviousScene () {
		StartCoroutine ("FadeAndLoad", previousScene);
	}

	CanvasGroup Fader () {
		if (!fader) {
			DontDestroyOnLoad (gameObject);
			GameObject faderCanvas = Instantiate (GameVariables.screenFaderPrefab) as GameObject;
			DontDestroyOnLoad (faderCanvas);
			fader = faderCanvas.GetComponent<CanvasGroup> ();
		}
		return fader;
	}

	// fades to black, loads the scene behind the black screen, then fades back in
	IEnumerator FadeAndLoad (string sceneName) {
		CanvasGroup canvasGroup = Fader ();
		canvasGroup.blocksRaycasts = true;
		for (float t = 0f; t < fadeTime; t += Time.deltaTime) {
			canvasGroup.alpha = t / fadeTime;
			yield return null;
		}
		canvasGroup.alpha = 1f;

		previousScene = SceneManager.GetActiveScene ().name;
		SceneManager.LoadScene (sceneName);

		for (float t = fadeTime; t > 0f; t -= Time.deltaTime) {
			canvasGroup.alpha = t / fadeTime;
			yield return null;
		}
		canvasGroup.alpha = 0f;
		canvasGroup.blocksRaycasts = false;
	}
}
