/*
 * Checks a timed, pooled gem spawner that waits for the round to start, and a pickup that spins
 * its body, counts a gem, plays a sound and hides.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GemTests : SceneTest {
	[Fact]
	public void GemsShow40AboveTheSpawnerRaisedByNearAnchorsAndWrap() {
		var spawner = new GameObject("Spawner").AddComponent<RandomGemSpawning>();
		spawner.minTimeTillSpawn = spawner.maxTimeTillSpawn = 1f;
		spawner.gemPrefabToUse = Prefab("Gem");
		spawner.numOfGemsToPool = 2;
		Ball("AnchorPoint", 1f, 40f);
		Ball("AnchorPoint", 0f, 41f);
		Ball("Rock", 0f, 39f);
		Run(8);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Gem"));
		// the first gem waits 1.5 times the minimum once the round has started
		GameVariables.gameHasStarted = true;
		// Five quarter-second frames make 1.25 s, short of the 1.5 s wait; the sixth frame reaches
		// it.
		Run(5);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Gem"));
		Run(1);
		Assert.Equal(46f, GameObject.FindGameObjectWithTag("Gem").transform.position.y);
		Move(spawner.gameObject, 0f, 100f);
		Run(4);
		Move(spawner.gameObject, 0f, 200f);
		Run(4);
		// One second after each move a gem appears 40 above the spawner, at 140 and 240; the 240
		// gem reuses a pooled gem, and that gem is listed first.
		Assert.Equal(new[] { 240f, 140f }, GameObject.FindGameObjectsWithTag("Gem").Select(g => g.transform.position.y));
	}

	[Fact]
	public void TouchingAGemCountsItPlaysTheCoinAndHidesItsRoot() {
		StringWriter output = Speaker(new GameObject("UIManager").AddComponent<UIManager>());
		GameObject gem = Ball("Gem", 0f, 5f, 0.5f, true);
		var pickUp = gem.AddComponent<GemPickUp>();
		pickUp.eulerAngleVelocity = new Vector3(0f, 90f, 0f);
		pickUp.explodeParticlesPrefab = Prefab("Particles");
		GameObject body = Child(gem, "Body");
		body.AddComponent<Rigidbody>();
		GameObject player = Ball("Player", 0f, 0f);
		Run(1);
		// At 90 degrees per second, a quarter second turns the Body child 22.5 degrees while the
		// root stays level.
		Assert.Equal(22.5f, Quaternion.Angle(Quaternion.identity, body.transform.rotation), 3);
		Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, gem.transform.rotation), 3);
		Move(player, 0f, 4f);
		// At distance 1 with radii 0.5 and 0.5, the player now touches the gem's trigger.
		Run(1);
		Assert.Equal(1, GameVariables.playerGemScore);
		Assert.False(gem.activeInHierarchy);
		Assert.Equal(-4f, GameObject.FindGameObjectWithTag("Particles").transform.position.z);
		Assert.Contains("Sound: Coin", output.ToString());
	}
}
