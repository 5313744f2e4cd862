// Stands in for Unity's engine: random numbers.
namespace UnityEngine;

public static class Random {
	static readonly System.Random generator = new System.Random();

	// From 0 to 1, both included.
	public static float value => generator.Next(0x1000001) / (float)0x1000000;

	// The max is left out.
	public static int Range(int min, int max) => generator.Next(min, max);

	// The max is kept.
	public static float Range(float min, float max) => min + (max - min) * value;
}
