// Stands in for Unity's engine: a heading above a field in the Inspector.
using System;

namespace UnityEngine;

public class HeaderAttribute : Attribute {
	public HeaderAttribute(string header) { }
}
