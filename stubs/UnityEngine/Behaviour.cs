// Stands in for Unity's engine: a component that can be enabled and disabled.
namespace UnityEngine;

public class Behaviour : Component {
	internal bool on = true;

	public bool enabled {
		get => on;
		set {
			bool was = isActiveAndEnabled;
			on = value;
			(this as MonoBehaviour)?.Changed(was);
		}
	}

	public bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
}
