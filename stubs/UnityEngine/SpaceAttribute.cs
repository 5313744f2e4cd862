// Stands in for Unity's engine: a gap above a field in the Inspector.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public class SpaceAttribute : Attribute {
	public SpaceAttribute(float height) { }
}
