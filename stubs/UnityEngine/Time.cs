// Stands in for Unity's engine: game time, set by EngineLoop.Step.
namespace UnityEngine;

public static class Time {
	public static float deltaTime { get; internal set; }

	public static float time { get; internal set; }
}
