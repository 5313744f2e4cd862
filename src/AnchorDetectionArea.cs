using UnityEngine;
using System.Collections.Generic;

public class AnchorDetectionArea : MonoBehaviour {

	void Start () {
        // create a new list to hold the anchors
		anchorsToTarget = new List<Transform> ();
	}

    void OnTriggerEnter(Collider other) {
        // If the AnchorPoint tagged object comes in range, add it to the list
		if (other.CompareTag ("AnchorPoint") && !anchorsToTarget.Contains(other.transform)) {
            anchorsToTarget.Add(other.transform);
		}
    }

    void OnTriggerExit (Collider other ) {
        // if the tag comes out of range, remove it from the list.  make sure it's already there first to remove
		if(other.CompareTag ("AnchorPoint") && anchorsToTarget.Contains(other.transform)) {
            anchorsToTarget.Remove(other.transform);
		}
    }

	/// <summary>
	/// Created in Start and kept current only by the trigger events above.
	/// </summary>
	public List<Transform> anchorsToTarget;
}
