using UnityEngine;

public class PlayerController : MonoBehaviour {

	/// <summary>
	/// True while the player holds on to an anchor; AnchorSeeking only looks for a new target while
	/// it is false.
	/// </summary>
	public bool anchored;
}
