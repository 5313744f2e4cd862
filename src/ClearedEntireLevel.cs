using UnityEngine;

/// <summary>
/// Cleared entire level.  On being hit by the player, this script should call the game over screen
/// </summary>
public class ClearedEntireLevel : MonoBehaviour {

	private GameController gc;
	
	void Start () {
		// Requires an object tagged GameController with that component to exist when this starts.
		gc = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.CompareTag ("Player")) {
			gc.ClearedAllObstacles ();
		}
	}
}
