using UnityEngine;

public class ObjectFollow : MonoBehaviour
{
    public Transform target;
    public float smoothing = 5f;
    public bool useSmoothing;
    [Header("Should the Object Follow Completely or Only on one Axis?")]
    [Space(5)]
    public bool axisOnlyFollowing;
    [Space(5)]
    [Header("If 'axisOnlyFollowing', which axis? ( Choose One )")]
    [Space(2)]
    public bool followX;
    [Space(2)]
    public bool followY;
    [Space(2)]
    public bool followZ;

    [Space(2)]
    Vector3 offset;

    // Use this for initialization
    void Start()
    {
        // sets the objects offset to the main camera to know when to move
        if (target != null)
            offset = transform.position - target.position;
    }

    /// <summary>
    /// LateUpdate runs after the target has moved this frame, so following does not lag a frame.
    /// </summary>
    void LateUpdate()
    {
        // If we target has not been assigned, then return early
        if (target == null)
            return;

        // Create a postion the camera is moving to
        Vector3 targetCamPos = target.position + offset;

        // Axis priority is X, then Y, then Z. If no axis is checked in this mode, the object never
        // moves.
        if (axisOnlyFollowing == true)
        {
            // check to see which axis is checked
            if (followX == true)
            {
                // move only in the x axis
                if (useSmoothing == false)
                {
                    // The other two axes are forced to 0, and their offsets are dropped. With
                    // offset (2,3,-10) and target (5,7,0), the object goes to (7,0,0).
                    transform.position = new Vector3(targetCamPos.x, 0f, 0f);
                }
                // use smoothing to slightly lag the objects movement
                else
                {
                    // t = smoothing * deltaTime, so smoothing 5 at 0.02 s closes 10% of the gap
                    // each frame. Mathf.Lerp clamps t at 1.
                    transform.position = new Vector3(Mathf.Lerp(transform.position.x, targetCamPos.x, smoothing * Time.deltaTime), 0f, 0f);
                }
                // The check runs after moving. Debug.Break pauses the editor.
                if (followY == true || followZ == true)
                {
                    Debug.Log("this option is only for single axis following.  More than one axis was Selected.  Pausing Game... Please Fix!");
                    Debug.Break();
                }
            }

            else if (followY == true)
            {
                // move only in the y axis
                if (useSmoothing == false)
                {
                    transform.position = new Vector3(0f, targetCamPos.y, 0f);
                }
                // use smoothing to slightly lag the objects movement
                else
                {
                    transform.position = new Vector3(0f, Mathf.Lerp(transform.position.y, targetCamPos.y, smoothing * Time.deltaTime), 0f);
                }
                if (followX == true || followZ == true)
                {
                    Debug.Log("this option is only for single axis following.  More than one axis was Selected.  Pausing Game... Please Fix!");
                    Debug.Break();
                }
            }

            else if (followZ == true)
            {
                // move only in the z axis
                if (useSmoothing == false)
                {
                    transform.position = new Vector3(0f, 0f, targetCamPos.z);
                }
                // use smoothing to slightly lag the objects movement
                else
                {
                    transform.position = new Vector3(0f, 0f, Mathf.Lerp(transform.position.z, targetCamPos.z, smoothing * Time.deltaTime));
                }
                if (followX == true || followY == true)
                {
                    Debug.Log("this option is only for single axis following.  More than one axis was Selected.  Pausing Game... Please Fix!");
                    Debug.Break();
                }
            }
        }

        else
        {
            if (useSmoothing == false)
            {
                // Full following keeps the original offset on all three axes.
                transform.position = targetCamPos;
            }
            // use smoothing to slightly lag the objects movement
            else
            {
                transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
            }
        }
    }
}
