// Stands in for Unity's engine: an event with listeners added at run time.
using System.Collections.Generic;

namespace UnityEngine.Events;

public class UnityEvent {
	readonly List<UnityAction> listeners = new List<UnityAction>();

	public void AddListener(UnityAction call) => listeners.Add(call);

	public void Invoke() {
		foreach (UnityAction call in listeners.ToArray()) call();
	}
}
