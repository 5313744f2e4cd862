// Stands in for Unity's engine: its player loop. The host calls Step once a frame; Reset empties
// everything between tests.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class EngineLoop {
	internal static readonly List<GameObject> objects = new List<GameObject>();
	static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

	public static void Step(float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		Wake();
		Send("FixedUpdate");
		Triggers();
		Send("Update");
		foreach (MonoBehaviour script in Scripts()) script.RunInvokes();
		foreach (MonoBehaviour script in Scripts()) script.RunCoroutines();
		Send("LateUpdate");
	}

	public static void Reset() {
		Drop(false);
		PlayerPrefs.DeleteAll();
		Time.time = 0f;
		touching.Clear();
	}

	internal static IEnumerable<GameObject> Live() => objects.ToArray().Where(o => o.activeInHierarchy);

	internal static void Drop(bool keepKept) {
		foreach (GameObject o in objects.ToArray()) {
			if (keepKept && o.transform.root.gameObject.kept) continue;
			objects.Remove(o);
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
		}
	}

	static IEnumerable<MonoBehaviour> Scripts() => Live().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

	// Awake and OnEnable for each new script, then Start, until no new one is left.
	static void Wake() {
		while (true) {
			foreach (MonoBehaviour script in Scripts().Where(s => s.stage == 0 && s.enabled).ToArray()) {
				script.stage = 1;
				script.Send("Awake");
				script.Send("OnEnable");
			}
			MonoBehaviour[] ready = Scripts().Where(s => s.stage == 1 && s.enabled).ToArray();
			if (ready.Length == 0) return;
			foreach (MonoBehaviour script in ready) {
				script.stage = 2;
				script.Send("Start");
			}
		}
	}

	static void Send(string message) {
		foreach (MonoBehaviour script in Scripts().Where(s => s.stage == 2 && s.isActiveAndEnabled)) script.Send(message);
	}

	// Two spheres of different objects touch when their centres are no farther apart than their
	// radii together; when one is a trigger, both objects' scripts hear of it.
	static void Triggers() {
		SphereCollider[] colliders = Colliders().ToArray();
		var now = new HashSet<(SphereCollider, SphereCollider)>();
		for (int i = 0; i < colliders.Length; i++) {
			for (int j = i + 1; j < colliders.Length; j++) {
				SphereCollider a = colliders[i], b = colliders[j];
				if ((a.isTrigger || b.isTrigger) && a.transform.root != b.transform.root && Vector3.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius) now.Add((a, b));
			}
		}
		foreach (var (a, b) in now.Where(p => !touching.Contains(p)).ToArray()) Tell("OnTriggerEnter", a, b);
		foreach (var (a, b) in touching.Where(p => !now.Contains(p)).ToArray()) Tell("OnTriggerExit", a, b);
		touching = now;
	}

	internal static IEnumerable<SphereCollider> Colliders() => Live().SelectMany(o => o.components.OfType<SphereCollider>());

	static void Tell(string message, Collider a, Collider b) {
		foreach (MonoBehaviour script in a.gameObject.components.OfType<MonoBehaviour>().Concat(b.gameObject.components.OfType<MonoBehaviour>()).ToArray()) {
			if (script.stage == 2 && script.isActiveAndEnabled) script.Send(message, script.gameObject == a.gameObject ? b : a);
		}
	}
}
