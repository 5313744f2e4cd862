/*
 * Spawns gems from a fixed pool at random intervals while the game runs. Start creates the pool
 * inactive, and Update counts down a timer. Each time the timer runs out, the next pooled gem is
 * reused in round-robin order and placed above this object.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomGemSpawning : MonoBehaviour 
{
	private float timeTillSpawn;
	[Range(8f, 14f)]
	public float minTimeTillSpawn;
	[Range(18f, 38f)]
	public float maxTimeTillSpawn;

	public GameObject gemPrefabToUse;
	public int numOfGemsToPool;
	private GameObject gemGO;
	private int currentGem;
	private List<Transform> gemTrans = new List<Transform>();

	void Start () 
	{	
		for(int i = 0;i < numOfGemsToPool;i++)
		{
			gemGO = Instantiate(gemPrefabToUse, new Vector3(0, -60, 0), Quaternion.identity) as GameObject;

			gemTrans.Add (gemGO.transform);
			gemGO.SetActive(false);
		}

		// The first gem waits longer than later ones: a minimum of 10 gives 15 seconds.
		timeTillSpawn = (minTimeTillSpawn * 1.5f);
	}

	void Update () 
	{
		if(GameVariables.gameHasStarted)
		{
			timeTillSpawn -= Time.deltaTime;

			if(timeTillSpawn <= 0)
			{
				MoveGemIntoPosition();

				timeTillSpawn = Random.Range(minTimeTillSpawn, maxTimeTillSpawn);
			}
		}
	}

	void MoveGemIntoPosition()
	{
		// Wraps the pool index, so the oldest gem is reused even if it is still in play.
		if(currentGem >= numOfGemsToPool)
		{
			currentGem = 0;
		}

		gemTrans[currentGem].position = new Vector3 (0, transform.position.y + 40, 0);

		CheckProximityToAnchorPoint(gemTrans[currentGem].position, 2f);

		gemTrans[currentGem].gameObject.SetActive (true);
		currentGem++;
	}

	void CheckProximityToAnchorPoint(Vector3 center, float radius)
	{
        Collider[] hitColliders = Physics.OverlapSphere(center, radius);
        int i = 0;

        while (i < hitColliders.Length) 
        {
        	if(hitColliders[i].CompareTag("AnchorPoint"))
        	{
        		// Moves the gem up 3 units for each anchor-tagged collider within the radius; the
        		// new spot is not checked again.
        		gemTrans[currentGem].position = new Vector3 (0, gemTrans[currentGem].position.y + 3f, 0);
        	}

            i++;
        }
    }
}
