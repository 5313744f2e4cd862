/*
 * Checks the level scripts frame by frame: anchor and finish placement, an area listing tagged
 * anchors in its trigger, nearest-anchor seeking on an interval, spinning a child body or the
 * object itself, and the finish ending the round and saving gems.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	[Fact]
	public void AnchorsStackFromTenByTruncatedStepsWithTheFinish22AboveTheLast() {
		GameObject anchor = Prefab("Anchor");
		Child(anchor, "Sprite").AddComponent<SpriteRenderer>();
		GameObject finish = Prefab("Finish");
		foreach (int count in new[] { 3, 0 }) {
			var level = new GameObject("Level").AddComponent<AnchorCreation>();
			level.numberOfAnchors = count;
			// Equal minimum and maximum fix the x pick at -3.7 and the y step at 4.9, which the
			// asserts show truncated to -3 and 4.
			level.anchorPosXAxisMin = level.anchorPosXAxisMax = -3.7f;
			level.anchorPosYAxisMin = level.anchorPosYAxisMax = 4.9f;
			level.typesOfAnchors = new[] { anchor };
			level.useRandomColorArray = true;
			level.anchorColors = new[] { new Color(1f, 0f, 0f) };
			level.finishedLevelGameObject = finish;
		}
		Run(1);
		GameObject[] anchors = GameObject.FindGameObjectsWithTag("AnchorPoint");
		// Starting from 10 in steps of 4 gives 14, 18, 22.
		Assert.Equal(new[] { 14f, 18f, 22f }, anchors.Select(a => a.transform.position.y));
		Assert.All(anchors, a => Assert.Equal(-3f, a.transform.position.x));
		// The only color is (1, 0, 0), and it lands on each anchor's child sprite, so green is 0.
		Assert.All(anchors, a => Assert.Equal(0f, a.GetComponentInChildren<SpriteRenderer>().color.g));
		// the level with no anchors places no finish
		Assert.Equal(44f, GameObject.FindGameObjectsWithTag("Finish").Single().transform.position.y);
	}

	[Fact]
	public void TheDetectionAreaListsTaggedAnchorsWhileInRange() {
		// The anchor at x = 5 is outside the radius-2 area and the one at x = 2 is inside; the
		// rock at x = 1 is inside but is never listed.
		var area = Ball("Area", 0f, 0f, 2f, true).AddComponent<AnchorDetectionArea>();
		GameObject anchor = Ball("AnchorPoint", 5f, 0f);
		Ball("Rock", 1f, 0f);
		Run(1);
		Move(anchor, 2f, 0f);
		Run(1);
		Assert.Equal(new[] { anchor.transform }, area.anchorsToTarget);
		Move(anchor, 5f, 0f);
		Run(1);
		Assert.Empty(area.anchorsToTarget);
	}

	[Fact]
	public void SeekingTakesTheNearestAnchorOnlyWhileFreeAndStopsWhenDisabled() {
		var player = new GameObject("Player");
		var controller = player.AddComponent<PlayerController>();
		var seeking = player.AddComponent<AnchorSeeking>();
		// A one-second interval is four quarter-second frames, so each four-frame run below spans
		// one check.
		seeking.slowUpdateInterval = 1f;
		seeking.anchorDetectScript = Ball("Area", 0f, 0f, 5f, true).AddComponent<AnchorDetectionArea>();
		GameObject far = Ball("AnchorPoint", 3f, 0f);
		GameObject near = Ball("AnchorPoint", 0f, 2f);
		Run(5);
		Assert.Same(near.transform, seeking.selectedTarget);
		// While the player is anchored the choice is kept, even after near leaves the area.
		controller.anchored = true;
		Move(near, 0f, 20f);
		Run(4);
		Assert.Same(near.transform, seeking.selectedTarget);
		controller.anchored = false;
		Run(4);
		// Once free again, the next check takes far, the only anchor left in range.
		Assert.Same(far.transform, seeking.selectedTarget);
		Move(far, 0f, 20f);
		Run(4);
		Assert.Null(seeking.selectedTarget);
		// Once disabled it stops checking, so far coming back into range selects nothing.
		seeking.enabled = false;
		Move(far, 3f, 0f);
		Run(4);
		Assert.Null(seeking.selectedTarget);
	}

	[Fact]
	public void SpinningTurnsAChildRigidbodyElseTheTransformUntilStopped() {
		var plain = new GameObject("Plain").AddComponent<AnchorRotation>();
		var withBody = new GameObject("WithBody").AddComponent<AnchorRotation>();
		GameObject body = Child(withBody.gameObject, "Body");
		body.AddComponent<Rigidbody>();
		Run(1);
		plain.StartSpinningObject(new Vector3(0f, 0f, 90f));
		withBody.StartSpinningObject(new Vector3(0f, 0f, 90f));
		// At 90 degrees per second, two frames (half a second) give 45; the two frames after
		// stopping add nothing.
		Run(2);
		plain.StopSpinningObject();
		withBody.StopSpinningObject();
		Run(2);
		Assert.Equal(45f, Quaternion.Angle(Quaternion.identity, plain.transform.rotation), 3);
		Assert.Equal(45f, Quaternion.Angle(Quaternion.identity, body.transform.rotation), 3);
		// With a Rigidbody child, the child turns and the object itself stays unrotated.
		Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, withBody.transform.rotation), 3);
	}

	[Fact]
	public void ThePlayerAtTheFinishEndsTheRoundAndBanksItsGemsOnce() {
		var gameOver = new GameObject("GameOver").AddComponent<CanvasGroup>();
		gameOver.alpha = 0f;
		var controller = new GameObject("GameController") { tag = "GameController" };
		controller.AddComponent<GameController>().gameOverCanvas = gameOver;
		Ball("Finish", 0f, 10f, 1f, true).AddComponent<ClearedEntireLevel>();
		GameObject player = Ball("Player", 0f, 0f);
		Run(1);
		Assert.True(GameVariables.gameHasStarted);
		GameVariables.playerHighestGemScore = 5;
		GameVariables.playerGemScore = 3;
		Move(player, 0f, 10f);
		// Touching the finish saves 5 + 3 = 8, clears the round's gems, ends the round and shows
		// the game-over canvas.
		Run(1);
		Assert.False(GameVariables.gameHasStarted);
		Assert.Equal(1f, gameOver.alpha);
		Assert.Equal(8, PlayerPrefs.GetInt("highestGemScore"));
		Assert.Equal(0, GameVariables.playerGemScore);
		// touching the finish again banks nothing more
		GameVariables.playerGemScore = 2;
		// Leaving and coming back gives the finish a fresh touch.
		Move(player, 0f, 0f);
		Run(1);
		Move(player, 0f, 10f);
		Run(1);
		Assert.Equal(8, GameVariables.playerHighestGemScore);
	}
}
