// Stands in for Unity's engine: a collider; a trigger reports touches instead of blocking.
namespace UnityEngine;

public class Collider : Component {
	public bool isTrigger;
}
