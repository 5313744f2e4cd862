using UnityEngine;
using UnityEngine.UI;

public class AnchorSeeking : MonoBehaviour {

	/*		Learning Notes: What did I learn in making this anchor switch <gameObject> ??
					* Making something seek/find the closest tagged anchor when not touching one
					* Sorting the in-range anchors by distance from player for quick, safe, and easy element switching
					* Ignoring objects with a 'return' statement when checking the sorting list per fdistance to target player
	*/

    public float slowUpdateInterval; // the slow update value (2 or 3 seconds is good)
    public Transform selectedTarget; // This is the grabbed 'hardAnchor'
    public PlayerController pc; // this is a reference to the player controller script
    public AnchorDetectionArea anchorDetectScript; // this is a reference to the anchor detect script on the child of player

    void Start() {
        // grab the player controller script before we update
        pc = GetComponent<PlayerController>();
        // keep the target empty in the beginning
        selectedTarget = null;
        // call the slow update function to find anchors only on a set timed loop (decreases lag)
        InvokeRepeating("SlowUpdate", slowUpdateInterval, slowUpdateInterval);
    }

    // this function is called to find the closest anchor that the object is bouncing off of
	public void DistanceToTarget() {
        // sort the anchor in range list by closest distance.  The transform t1 is the first sorted object and t2 is sorted last 
            anchorDetectScript.anchorsToTarget.Sort(delegate(Transform t1, Transform t2) 
            {
                // check that both transforms exist
                if (t1 != null && t2 != null) {
                // get the distance of both sorted values referred to as the objects we sorted for
                    float dstToT1 = Vector3.Distance (t1.position, transform.position);
                    float dstToT2 = Vector3.Distance (t2.position, transform.position);
                // then return the closest anchorpoint to the player
                    return dstToT1.CompareTo (dstToT2);
                // if either of the sorted values were empty/null then skip this step and return 0
                } else
                    return 0; 
            });
    }

    // this is the function checks if the player has anchored to something.  If false, then get a target
    void SlowUpdate() {
        // if there is no active object that you are bouncing off of, then find the one nearest closest
        if (!pc.anchored) {
            // While anchored the current target is kept; it is only re-evaluated once per
            // interval.
            GetNewTarget();
        }
    }

    // if there is nothing to target in the surrounding area, set the value of targets to null.  else, run the DIstanceToTarget() function
    public void GetNewTarget() {
        // Guards the index below; an empty list clears the target.
        if (anchorDetectScript.anchorsToTarget.Count >= 1) {
            DistanceToTarget();
            selectedTarget = anchorDetectScript.anchorsToTarget[0];
        } else
            selectedTarget = null;
    }

	/// <summary>
	/// This cancels every pending Invoke on this component, and Start does not run again on
	/// re-enable, so the loop stays stopped.
	/// </summary>
	public void OnDisable() {
		// cancel the repeating slow update
		CancelInvoke ();
	}
}
