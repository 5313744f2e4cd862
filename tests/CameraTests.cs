/*
 * Drives camera scripts in quarter-second frames: ObjectFollow keeping its start offset on all or
 * chosen axes, SimpleCameraShake returning to its start, and BackgroundScroller turning position
 * into texture offset.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest {
	/// <summary>
	/// The camera starts at (x, 3, -10) with the target at the origin, so that position is also its
	/// offset.
	/// </summary>
	static ObjectFollow Follower(GameObject target, float x) {
		var follower = new GameObject("Camera").AddComponent<ObjectFollow>();
		follower.transform.position = new Vector3(x, 3f, -10f);
		follower.target = target.transform;
		return follower;
	}

	[Fact]
	public void FollowingKeepsTheOffsetOrOneAxisWithOptionalSmoothing() {
		var target = new GameObject("Target");
		ObjectFollow full = Follower(target, 2f);
		ObjectFollow axis = Follower(target, 2f);
		axis.axisOnlyFollowing = axis.followY = true;
		ObjectFollow smooth = Follower(target, 0f);
		smooth.axisOnlyFollowing = smooth.followX = smooth.useSmoothing = true;
		smooth.smoothing = 2f;
		Run(1);
		Move(target, 5f, 7f);
		Run(1);
		// Full following adds the whole offset: (5 + 2, 7 + 3, -10).
		Assert.Equal("(7.00, 10.00, -10.00)", full.transform.position.ToString());
		// Following only y gives 7 + 3 = 10, with x and z coming out 0.
		Assert.Equal("(0.00, 10.00, 0.00)", axis.transform.position.ToString());
		// smoothing 2 at a quarter second closes half the gap
		Assert.Equal("(2.50, 0.00, 0.00)", smooth.transform.position.ToString());
	}

	[Fact]
	public void AShakeMovesTheCameraThenPutsItBackAtItsStart() {
		var shake = new GameObject("Camera").AddComponent<SimpleCameraShake>();
		Move(shake.gameObject, 1f, 2f);
		shake.shakeMagnitude = 1f;
		Run(1);
		shake.StartShake();
		Assert.NotEqual("(1.00, 2.00, 0.00)", shake.transform.position.ToString());
		// Three more frames, 0.75 seconds, are enough for the shake to end.
		Run(3);
		Assert.Equal("(1.00, 2.00, 0.00)", shake.transform.position.ToString());
	}

	[Fact]
	public void ParallaxOffsetIsPositionOverScaleOverDistanceOnItsOwnMaterial() {
		var background = new GameObject("Background");
		Move(background, 20f, 16f);
		background.transform.localScale = new Vector3(10f, 2f, 1f);
		var shared = new Material();
		var meshRenderer = background.AddComponent<MeshRenderer>();
		meshRenderer.sharedMaterial = shared;
		background.AddComponent<BackgroundScroller>().distanceFromCamera = 4f;
		Run(1);
		// Each axis is position / scale / distance: 20 / 10 / 4 = 0.5 and 16 / 2 / 4 = 2.
		Assert.Equal("(0.50, 2.00)", meshRenderer.material.mainTextureOffset.ToString());
		// Writing through material gives the renderer its own copy, so the material set as
		// sharedMaterial keeps a zero offset.
		Assert.Equal("(0.00, 0.00)", shared.mainTextureOffset.ToString());
	}
}
