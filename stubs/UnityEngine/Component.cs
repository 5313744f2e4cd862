// Stands in for Unity's engine: what every component shares.
namespace UnityEngine;

/// <summary>
/// Forwards name, tags and lookups to its GameObject.
/// </summary>
public class Component : Object {
	public GameObject gameObject { get; internal set; }

	public Transform transform => gameObject.transform;

	public override string name {
		get => gameObject.name;
		set => gameObject.name = value;
	}

	public bool CompareTag(string tag) => gameObject.tag == tag;

	public T GetComponent<T>() => gameObject.GetComponent<T>();

	public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
}
