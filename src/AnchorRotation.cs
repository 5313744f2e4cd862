using UnityEngine;

public class AnchorRotation : MonoBehaviour {

	Vector3 rotation;
	public bool startSpinning = false;
	public Space space;
	public Rigidbody childRB;

	// Use this for initialization
	void OnEnable () {
		// cache the Rigidbody
		childRB = GetComponentInChildren<Rigidbody> ();
	}
	
	// Update is called once per frame
	void Update () {
		// rotation is in degrees per second, scaled by frame time.
		if (startSpinning) {
			// default to transform manipulation
			if (!childRB) {
                // Update the rotation of the object for frame-rate independent movement
               transform.Rotate (rotation * Time.deltaTime, space);
			} else {
				Quaternion deltaRotation = Quaternion.Euler (rotation * Time.deltaTime);
				// With a child Rigidbody the child is turned through physics, and space is
				// ignored; without one this transform turns.
				childRB.MoveRotation (childRB.rotation * deltaRotation);
			}
		}
	}

    // the first function that calls this sets the rotation object to spin
	public void StartSpinningObject(Vector3 rot) {
		// Each call replaces the previous rate.
		rotation = rot;
        startSpinning = true;
	}

    // this function sets the object spin to false and resets it's rotation
	public void StopSpinningObject() {
		// Only the rate is zeroed; the object keeps its current orientation.
		rotation = new Vector3 (0f, 0f, 0f);
        startSpinning = false;
	}
}
