// Stands in for Unity's engine: keeps a public field out of the Inspector.
using System;

namespace UnityEngine;

public class HideInInspector : Attribute {
}
