// Stands in for Unity's engine: a body whose rotation physics moves.
namespace UnityEngine;

public class Rigidbody : Component {
	public Quaternion rotation => transform.rotation;

	public void MoveRotation(Quaternion rot) => transform.rotation = rot;
}
