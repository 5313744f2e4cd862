// Stands in for Unity's engine: position, rotation and scale; a child's position follows its parent's.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
	public Vector3 localPosition;
	public Quaternion rotation = Quaternion.identity;
	public Vector3 localScale = new Vector3(1, 1, 1);
	internal readonly List<Transform> children = new List<Transform>();
	Transform parentTransform;

	public Vector3 position {
		get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
		set => localPosition = parentTransform == null ? value : value - parentTransform.position;
	}

	// Keeps the world position, as Unity's setter does.
	public Transform parent {
		get => parentTransform;
		set {
			Vector3 keptPosition = position;
			parentTransform?.children.Remove(this);
			parentTransform = value;
			value?.children.Add(this);
			position = keptPosition;
		}
	}

	public Transform root => parentTransform == null ? this : parentTransform.root;

	public void Rotate(Vector3 eulers, Space relativeTo) {
		rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulers) : Quaternion.Euler(eulers) * rotation;
	}
}
