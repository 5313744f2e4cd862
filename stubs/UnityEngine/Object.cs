// Stands in for Unity's engine: the base of its objects, with Instantiate, DontDestroyOnLoad and FindObjectOfType.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Base of engine objects, false and null once destroyed. Instantiate here takes only a GameObject,
/// copies its components' public fields and leaves references inside arrays pointing at the
/// originals; Unity remaps those, also accepts a component, and copies serialized fields.
/// </summary>
public class Object {
	internal bool destroyed;

	public virtual string name { get; set; }

	// As in Unity, a destroyed object is false and equals null.
	public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

	public static bool operator ==(Object a, Object b) => a ? (object)a == b : !b;

	public static bool operator !=(Object a, Object b) => !(a == b);

	public override bool Equals(object other) => base.Equals(other);

	public override int GetHashCode() => base.GetHashCode();

	// Copies the GameObject, its children and their components' public fields; references inside
	// the copied hierarchy point at the copies.
	public static Object Instantiate(Object original) {
		var copies = new Dictionary<object, object>();
		GameObject copy = Copy((GameObject)original, copies);
		copy.name = original.name + "(Clone)";
		foreach (KeyValuePair<object, object> pair in copies) {
			if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, copies);
		}
		return copy;
	}

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		var copy = (GameObject)Instantiate(original);
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}

	public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

	public static T FindObjectOfType<T>() where T : Object => EngineLoop.Live().SelectMany(o => o.components).OfType<T>().FirstOrDefault();

	static GameObject Copy(GameObject original, Dictionary<object, object> copies) {
		var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
		copies[original] = copy;
		copies[original.transform] = copy.transform;
		foreach (Component component in original.components.Skip(1)) {
			copies[component] = copy.Add((Component)Activator.CreateInstance(component.GetType()));
		}
		foreach (Transform child in original.transform.children) {
			Copy(child.gameObject, copies).transform.parent = copy.transform;
		}
		return copy;
	}

	static void CopyFields(Component from, Component to, Dictionary<object, object> copies) {
		foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			object value = field.GetValue(from);
			if (value is Array array) value = array.Clone();
			else if (value is Object && copies.TryGetValue(value, out object copy)) value = copy;
			field.SetValue(to, value);
		}
		if (from is Behaviour behaviour) ((Behaviour)to).on = behaviour.on;
	}
}
