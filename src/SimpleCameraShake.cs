/*
 * Jitters this object's position for shakeDuration seconds when StartShake is called, then returns
 * it to the position recorded in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SimpleCameraShake : MonoBehaviour 
{
	[HideInInspector]
	public Transform shakeCam;
	public float shakeDuration = 0.5f;
	public float shakeMagnitude = 0.1f;
	[HideInInspector]
	public Vector3 startPos = new Vector3(0, 0, 0);

	void Start () 
	{
		shakeCam = GetComponent<Transform>();

		startPos = shakeCam.position;
	}

	public void StartShake()
	{
		// Stopping first keeps two shakes from adding offsets at once; a restart begins a fresh
		// full duration.
		StopAllCoroutines();
		StartCoroutine("Shake");
	}

	IEnumerator Shake() 
	{
	    float elapsedTime = 0;
	    
	    while (elapsedTime < shakeDuration) 
	    {    
	        elapsedTime += Time.deltaTime;        
  
	        float percentComplete = elapsedTime / shakeDuration;
	        // The damper stays 1 for the first 75% and then falls linearly to 0: at 87.5% it is 1
	        // - (4*0.875 - 3) = 0.5.
	        float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);
	        
	        float x = Random.value * 2.0f - 1.0f;
	        float y = Random.value * 2.0f - 1.0f;
	        x *= shakeMagnitude * damper;
	        y *= shakeMagnitude * damper;
	       
	        // Offsets add to the current position, so the jitter drifts instead of centering on
	        // startPos until the final reset.
	        shakeCam.position = new Vector3(shakeCam.position.x + x, shakeCam.position.y + y, shakeCam.position.z);
	            
	        yield return null;
	    }
	    
	    shakeCam.position = startPos;
	}
}
