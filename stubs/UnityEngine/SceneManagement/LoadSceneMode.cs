// Stands in for Unity's engine: how a scene is loaded.
namespace UnityEngine.SceneManagement;

public enum LoadSceneMode {
	Single,
	Additive
}
