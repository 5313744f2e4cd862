// Stands in for Unity's engine: the Resources folders, whose assets the host places by path.
using System.Collections.Generic;

namespace UnityEngine;

public static class Resources {
	public static readonly Dictionary<string, Object> placed = new Dictionary<string, Object>();

	public static Object Load(string path) => placed.TryGetValue(path, out Object asset) ? asset : null;
}
