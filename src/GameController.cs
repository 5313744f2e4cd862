using UnityEngine;

/// <summary>
/// Starts the round and ends it when ClearedEntireLevel reports the finish. Sits on the object
/// tagged GameController.
/// </summary>
public class GameController : MonoBehaviour {

	public CanvasGroup gameOverCanvas;

	void Start () {
		// RandomGemSpawning only counts down while a round has started
		GameVariables.gameHasStarted = true;
	}

	/// <summary>
	/// Ends the round once: the gems picked up in it are added to the saved balance that the
	/// player select shop spends, and the game over screen is shown.
	/// </summary>
	public void ClearedAllObstacles () {
		if (!GameVariables.gameHasStarted) {
			return;
		}
		GameVariables.gameHasStarted = false;

		GameVariables.playerHighestGemScore += GameVariables.playerGemScore;
		GameVariables.playerGemScore = 0;
		PlayerPrefs.SetInt ("highestGemScore", GameVariables.playerHighestGemScore);

		if (UIManager.Instance != null) {
			UIManager.Instance.SetGemScore ();
		}

		gameOverCanvas.interactable = true;
		gameOverCanvas.blocksRaycasts = true;
		gameOverCanvas.alpha = 1f;
	}
}
