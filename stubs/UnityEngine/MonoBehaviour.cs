// Stands in for Unity's engine: a script, whose messages are found by name as Unity finds them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	// 0: not yet awake, 1: awake, 2: started
	internal int stage;
	readonly List<IEnumerator> routines = new List<IEnumerator>();
	readonly List<Repeat> repeats = new List<Repeat>();

	class Repeat {
		public string method;
		public float next, rate;
	}

	// Runs to the first yield now; then one step a frame.
	public void StartCoroutine(string methodName, object value = null) {
		// Unity's StartCoroutine returns the Coroutine it starts, but this stub's returns nothing,
		// so there is no handle for a caller to keep.
		var routine = (IEnumerator)Send(methodName, value);
		if (routine.MoveNext()) routines.Add(routine);
	}

	public void StopAllCoroutines() => routines.Clear();

	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		repeats.Add(new Repeat { method = methodName, next = Time.time + time, rate = repeatRate });
	}

	public void CancelInvoke() => repeats.Clear();

	internal object Send(string message, object argument = null) {
		MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		object[] arguments = method?.GetParameters().Length > 0 ? new[] { argument } : null;
		return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null);
	}

	internal void Changed(bool was) {
		if (stage > 0 && was != isActiveAndEnabled) Send(was ? "OnDisable" : "OnEnable");
	}

	internal void RunInvokes() {
		foreach (Repeat repeat in repeats.ToArray()) {
			if (repeat.next > Time.time) continue;
			repeat.next += repeat.rate;
			Send(repeat.method);
		}
	}

	internal void RunCoroutines() {
		foreach (IEnumerator routine in routines.ToArray()) {
			if (!routine.MoveNext()) routines.Remove(routine);
		}
	}
}
