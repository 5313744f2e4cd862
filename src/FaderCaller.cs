/*
 * On Start, asks the shared screen fader instance to spawn its debug fader.
 */
using UnityEngine;

public class FaderCaller : MonoBehaviour {
	
	void Start () {
		Singleton<ScreenFaderSingleton>.Instance.DebugSpawn();
	}
	
}
