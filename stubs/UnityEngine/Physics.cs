// Stands in for Unity's engine: overlap queries against sphere colliders.
using System.Linq;

namespace UnityEngine;

public static class Physics {
	public static Collider[] OverlapSphere(Vector3 position, float radius) {
		return EngineLoop.Colliders().Where(c => Vector3.Distance(c.transform.position, position) <= radius + c.radius).ToArray();
	}
}
