// Stands in for Unity's engine: a GameObject with its components, tag and active state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Holds components, tag and active state; added components wake at the next EngineLoop.Step,
/// unlike Unity, where AddComponent on an active object runs Awake at once.
/// </summary>
public class GameObject : Object {
	internal readonly List<Component> components = new List<Component>();
	internal bool active = true;
	internal bool kept;
	public string tag = "Untagged";

	public GameObject(string name = "GameObject") {
		this.name = name;
		transform = AddComponent<Transform>();
		EngineLoop.objects.Add(this);
	}

	public Transform transform { get; }

	public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	// Scripts below that become active or inactive get OnEnable or OnDisable.
	public void SetActive(bool value) {
		MonoBehaviour[] scripts = Subtree().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		bool[] was = scripts.Select(s => s.isActiveAndEnabled).ToArray();
		active = value;
		for (int i = 0; i < scripts.Length; i++) scripts[i].Changed(was[i]);
	}

	public T AddComponent<T>() where T : Component => Add(Activator.CreateInstance<T>());

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T GetComponentInChildren<T>() => Subtree().SelectMany(o => o.components).OfType<T>().FirstOrDefault();

	public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

	public static GameObject[] FindGameObjectsWithTag(string tag) => EngineLoop.Live().Where(o => o.tag == tag).ToArray();

	internal T Add<T>(T component) where T : Component {
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	IEnumerable<GameObject> Subtree() => transform.children.SelectMany(c => c.gameObject.Subtree()).Prepend(this);
}
