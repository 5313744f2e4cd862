using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an emptied scene, with nothing saved and no round started.
public abstract class SceneTest {
	GameObject prefabs;

	protected SceneTest() {
		EngineLoop.Reset();
		GameVariables.gameHasStarted = false;
		GameVariables.playerGemScore = 0;
		GameVariables.playerHighestGemScore = 0;
	}

	protected static void Run(int frames) {
		for (int i = 0; i < frames; i++) EngineLoop.Step(0.25f);
	}

	// A UIManager whose speaker stand-in prints into the writer returned.
	protected static StringWriter Speaker(UIManager manager) {
		manager.audioSource = manager.gameObject.AddComponent<AudioSource>();
		manager.coinSound = new AudioClip { name = "Coin" };
		manager.buttonClickedSound = new AudioClip { name = "ButtonClicked" };
		manager.gemText = manager.gameObject.AddComponent<UnityEngine.UI.Text>();
		var output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	// A prefab waits under an inactive holder, as an asset would.
	protected GameObject Prefab(string tag) {
		if (!prefabs) {
			prefabs = new GameObject("Prefabs");
			prefabs.SetActive(false);
		}
		return Child(prefabs, tag, tag);
	}

	protected static GameObject Child(GameObject parent, string name, string tag = "Untagged") {
		var child = new GameObject(name) { tag = tag };
		child.transform.parent = parent.transform;
		return child;
	}

	protected static GameObject Ball(string tag, float x, float y, float radius = 0.5f, bool trigger = false) {
		var ball = new GameObject(tag) { tag = tag };
		ball.transform.position = new Vector3(x, y, 0f);
		SphereCollider collider = ball.AddComponent<SphereCollider>();
		collider.radius = radius;
		collider.isTrigger = trigger;
		return ball;
	}

	protected static void Move(GameObject ball, float x, float y) {
		ball.transform.position = new Vector3(x, y, 0f);
	}
}
