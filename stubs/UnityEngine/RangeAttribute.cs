// Stands in for Unity's engine: the range of a field's slider in the Inspector.
using System;

namespace UnityEngine;

public class RangeAttribute : Attribute {
	public RangeAttribute(float min, float max) { }
}
