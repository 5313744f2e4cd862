/*
 * On Awake, spawns a vertical column of randomly chosen anchor prefabs. Each anchor gets a random
 * whole-number x and climbs by a random whole-number y step, and the level-finish object is placed
 * 22 units above the last anchor.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnchorCreation : MonoBehaviour {

	public int numberOfAnchors;

	public float anchorPosXAxisMin;
	public float anchorPosXAxisMax;
    public float anchorPosYAxisMin;
    public float anchorPosYAxisMax;
	public GameObject[] typesOfAnchors;
    public bool useRandomColorArray;
    public Color[] anchorColors;

	Vector3 currentAnchorPos = new Vector3 (0, 10, 0);

	public GameObject finishedLevelGameObject;

	void Awake () {
        // create the anchors in the awake function before anything else
		GenerateAllAnchors ();
	}

	public void GenerateAllAnchors () {
		for (int i=0; i<numberOfAnchors; i++) {
			int anchorNumber = Random.Range (0, typesOfAnchors.Length);

			float anchorPos = Random.Range (anchorPosXAxisMin, anchorPosXAxisMax);
            float anchorPosHigh = Random.Range (anchorPosYAxisMin, anchorPosYAxisMax);

			currentAnchorPos.x = (int)anchorPos;
			// The y position accumulates across iterations, so each anchor sits above the previous
			// one; starting at 10 with steps of 4.7 and 3.2 truncates to 4 and 3, giving y values
			// of 14 then 17.
			currentAnchorPos.y += (int)anchorPosHigh;

			GameObject newAnchor = Instantiate(typesOfAnchors [anchorNumber], currentAnchorPos, Quaternion.identity) as GameObject;
			newAnchor.tag = "AnchorPoint";

			if (useRandomColorArray) {
				SpriteRenderer spr = newAnchor.GetComponentInChildren <SpriteRenderer> ();
				spr.color = anchorColors [Random.Range (0, anchorColors.Length)];
			}

			if(i == numberOfAnchors-1) {
				Instantiate(finishedLevelGameObject, new Vector3 (0f, currentAnchorPos.y + 22f, 0f), Quaternion.identity);
			}
		}
	}
}
