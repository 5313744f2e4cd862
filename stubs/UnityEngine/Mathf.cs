// Stands in for Unity's engine: float maths.
using System;

namespace UnityEngine;

public static class Mathf {
	public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));

	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);
}
