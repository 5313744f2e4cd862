// Stands in for Unity's engine: saved preferences, kept in memory.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs {
	static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

	public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

	public static void SetInt(string key, int value) => saved[key] = value;

	public static bool HasKey(string key) => saved.ContainsKey(key);

	public static void DeleteAll() => saved.Clear();
}
