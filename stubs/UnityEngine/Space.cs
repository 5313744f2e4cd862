// Stands in for Unity's engine: the space that Transform.Rotate turns in.
namespace UnityEngine;

public enum Space {
	World,
	Self
}
