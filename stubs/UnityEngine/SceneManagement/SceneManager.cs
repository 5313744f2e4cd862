// Stands in for Unity's engine: loads a scene by dropping what is not kept across loads; the host
// builds the scene's objects when sceneLoaded is raised.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement;

public static class SceneManager {
	static Scene activeScene;

	public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

	public static Scene GetActiveScene() => activeScene;

	public static void LoadScene(string sceneName) {
		EngineLoop.Drop(true);
		activeScene = new Scene { name = sceneName };
		sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single);
	}
}
