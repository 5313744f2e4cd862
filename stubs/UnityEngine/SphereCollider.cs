// Stands in for Unity's engine: a sphere collider round its transform's position.
namespace UnityEngine;

public class SphereCollider : Collider {
	public float radius = 0.5f;
}
