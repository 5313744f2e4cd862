// Stands in for Unity's engine: the UI event system; the one enabled last is current.
namespace UnityEngine.EventSystems;

public class EventSystem : MonoBehaviour {
	public static EventSystem current { get; set; }

	public GameObject currentSelectedGameObject { get; private set; }

	public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;

	void OnEnable() => current = this;
}
