// Stands in for Unity's engine: its console, here standard output.
using System;

namespace UnityEngine;

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);

	public static void Break() => Console.WriteLine("Debug.Break: the editor pauses here");
}
