using UnityEngine;

/// <summary>
/// Gives the one T of the game: the one already in the scene, else a new GameObject holding it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	private static T instance;

	public static T Instance {
		get {
			if (!instance) {
				instance = FindObjectOfType<T> ();
			}
			if (!instance) {
				instance = new GameObject (typeof (T).Name).AddComponent<T> ();
			}
			return instance;
		}
	}
}
