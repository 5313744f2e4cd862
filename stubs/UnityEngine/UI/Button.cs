// Stands in for Unity's engine: a UI button; the host clicks it by invoking onClick.
using UnityEngine.Events;

namespace UnityEngine.UI;

public class Button : Behaviour {
	public UnityEvent onClick { get; } = new UnityEvent();
}
