using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	/// <summary>
	/// The UIManager of the loaded scene, set when it wakes; null before that.
	/// </summary>
	public static UIManager Instance;

	public AudioSource audioSource;
	public AudioClip coinSound;
	public AudioClip buttonClickedSound;
	public Text gemText;

	void Awake () {
		Instance = this;
	}

	public void PlayCoinSound () {
		audioSource.PlayOneShot (coinSound);
	}

	public void PlayButtonClickedSound () {
		audioSource.PlayOneShot (buttonClickedSound);
	}

	// shows the saved gem balance, written as the player select scene writes it
	public void SetGemScore () {
		gemText.text = "x" + GameVariables.playerHighestGemScore;
	}
}
