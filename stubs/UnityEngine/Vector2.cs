// Stands in for Unity's engine: a 2D value, such as a texture offset.
namespace UnityEngine;

public struct Vector2 {
	public float x, y;

	public Vector2(float x, float y) {
		this.x = x;
		this.y = y;
	}

	public override string ToString() => $"({x:F2}, {y:F2})";
}
