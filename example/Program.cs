// Plays the host's part, as Unity would: it builds each scene in code when SceneManager loads it,
// sets the fields that the Inspector shows, and runs frames. Every behaviour is the game's own.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Main loads Game, plays one round in PlayRound, has the screen fader switch to PlayerSelect, then
/// presses shop buttons and prints the shop after each press. Time moves only through
/// EngineLoop.Step with a fixed frame. Scripts that a builder adds get Awake and Start only at the
/// next Step, so each check comes at least one Step after a build. The statics player and shop hold
/// objects of the scene built last, and after a load they refer to destroyed objects.
/// </summary>
static class Program {
	/// <summary>
	/// 20 frames make one second, so the player's rise of 5 units a second is 0.25 units a frame.
	/// </summary>
	const float frame = 0.05f;
	// prefabs are assets, not live objects: they wait under an inactive holder
	static GameObject prefabs = new GameObject("Prefabs");
	static GameObject player;
	static PlayerSelectCanvas shop;

	static void Main() {
		// Inactive before anything goes under it, so the templates stay out of tag searches,
		// trigger tests and script updates; their Instantiate copies are active roots and do take
		// part.
		prefabs.SetActive(false);
		// Kept, so the templates added for Game survive the switch to PlayerSelect.
		Object.DontDestroyOnLoad(prefabs);
		GameObject faderCanvas = Child(prefabs, "FaderCanvas");
		faderCanvas.AddComponent<CanvasGroup>().alpha = 0f;
		Resources.placed["Prefabs/FaderCanvas(DontDestroyOnLoad)"] = faderCanvas;
		// Subscribed before the first LoadScene, which raises sceneLoaded at once; any name other
		// than Game builds the player select scene.
		SceneManager.sceneLoaded += (scene, mode) => {
			Console.WriteLine("Scene loaded: " + scene.name);
			if (scene.name == "Game") BuildGame();
			else BuildPlayerSelect();
		};
		SceneManager.LoadScene("Game");
		PlayRound();
		// as a game-over button would
		Singleton<ScreenFaderSingleton>.Instance.FadeAndLoadPlayerSelectScene();
		// The fade reaches black after about ten frames and loads the scene there; the remaining
		// frames wake the new scene's scripts, which sets EventSystem.current before the clicks.
		Run(1f);
		ShowShop("Shop opened");
		foreach (Button button in new[] { shop.playerPurchaseButtons[2], shop.playerPurchaseButtons[1], shop.playerPurchaseButtons[1], shop.closePanelButton, shop.backButton }) {
			// Selected before Invoke, as a real click selects its button first.
			EventSystem.current.SetSelectedGameObject(button.gameObject);
			button.onClick.Invoke();
			ShowShop("Clicked " + button.name);
		}
		Run(1f);
		Console.WriteLine("Back in scene " + SceneManager.GetActiveScene().name);
	}

	static void PlayRound() {
		EngineLoop.Step(frame);
		GameObject[] anchors = GameObject.FindGameObjectsWithTag("AnchorPoint");
		Console.WriteLine($"Anchors made: {anchors.Length}, first at {string.Join(", ", anchors.Take(3).Select(a => a.transform.position))}; finish at height {GameObject.FindGameObjectWithTag("Finish").transform.position.y}");
		var seeking = player.GetComponent<AnchorSeeking>();
		var spinner = anchors[0].GetComponent<AnchorRotation>();
		Transform target = null;
		int gems = 0;
		// no input or physics here: the player rises at a steady speed
		for (int i = 1; GameVariables.gameHasStarted; i++) {
			player.transform.position = player.transform.position + new Vector3(0f, 5f * frame, 0f);
			// Snapshot taken before the Step, so Except leaves only the gems that became live
			// during it.
			GameObject[] shown = GameObject.FindGameObjectsWithTag("Gem");
			EngineLoop.Step(frame);
			foreach (GameObject gem in GameObject.FindGameObjectsWithTag("Gem").Except(shown)) Console.WriteLine("Gem shown at " + gem.transform.position);
			// gems holds the last score printed; when the round ends the score is reset to 0,
			// which prints nothing.
			if (GameVariables.playerGemScore > gems) Console.WriteLine($"Gem picked up: {gems = GameVariables.playerGemScore} this round");
			// A destroyed target converts to false and prints as none.
			if (seeking.selectedTarget != target) Console.WriteLine("Selected target: " + ((target = seeking.selectedTarget) ? target.name + " at " + target.position : "none"));
			if (i == 20) spinner.StartSpinningObject(new Vector3(0f, 0f, 90f));
			if (i == 40) spinner.StopSpinningObject();
		}
		// Angle lies between 0 and 180: a 90 degree turn about z has w = cos 45°, acos gives π/4,
		// and π/4 × 360/π = 90.
		Console.WriteLine($"Anchor spun {Quaternion.Angle(Quaternion.identity, spinner.transform.rotation):F0} degrees in one second");
		Console.WriteLine($"Game over screen alpha {Object.FindObjectOfType<GameController>().gameOverCanvas.alpha}: {PlayerPrefs.GetInt("highestGemScore")} gems banked and saved");
		var follow = Object.FindObjectOfType<ObjectFollow>();
		Console.WriteLine($"Camera at {follow.transform.position}, player at {player.transform.position}, background offset {Object.FindObjectOfType<BackgroundScroller>().GetComponent<MeshRenderer>().material.mainTextureOffset}");
		// the camera stops following, and a shake brings it back to where it started
		follow.enabled = false;
		var shake = follow.GetComponent<SimpleCameraShake>();
		shake.StartShake();
		Run(1f);
		Console.WriteLine($"Shake ended at {shake.transform.position}, start position {shake.startPos}");
	}

	static void Run(float seconds) {
		for (float t = 0f; t < seconds; t += frame) EngineLoop.Step(frame);
	}

	static void ShowShop(string what) {
		string window = shop.cGroup.alpha > 0f ? $"\"{shop.windowText.text}\" {shop.minusPriceText.text}" : "closed";
		// Buttons hold no Text of their own, so this finds the Text on the Label child.
		string prices = string.Join(", ", shop.playerPurchaseButtons.Select(b => b.GetComponentInChildren<Text>().text));
		Console.WriteLine($"{what}: {shop.playerSelectSceneGemText.text} gems, window {window}, prices [{prices}], ship {shop.currentShip.sprite.name}");
	}

	static void BuildGame() {
		var gameOver = new GameObject("GameOverCanvas").AddComponent<CanvasGroup>();
		gameOver.alpha = 0f;
		new GameObject("GameController") { tag = "GameController" }.AddComponent<GameController>().gameOverCanvas = gameOver;
		BuildUIManager();
		new GameObject("FaderCaller").AddComponent<FaderCaller>();

		GameObject anchor = Child(prefabs, "Anchor");
		anchor.AddComponent<SphereCollider>();
		anchor.AddComponent<AnchorRotation>();
		Child(anchor, "Sprite").AddComponent<SpriteRenderer>();
		// Default radius 0.5 against the player's 0.5 sphere: they touch when their centres are at
		// most 1 unit apart.
		GameObject finish = Child(prefabs, "Finish", "Finish");
		finish.AddComponent<SphereCollider>().isTrigger = true;
		finish.AddComponent<ClearedEntireLevel>();
		var level = new GameObject("Level").AddComponent<AnchorCreation>();
		level.numberOfAnchors = 30;
		level.anchorPosXAxisMin = -4f;
		level.anchorPosXAxisMax = 4f;
		level.anchorPosYAxisMin = 8f;
		level.anchorPosYAxisMax = 12f;
		level.typesOfAnchors = new[] { anchor };
		level.useRandomColorArray = true;
		level.anchorColors = new[] { new Color(1f, 0f, 0f), new Color(0f, 0f, 1f) };
		level.finishedLevelGameObject = finish;

		player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<SphereCollider>();
		player.AddComponent<PlayerController>();
		var seeking = player.AddComponent<AnchorSeeking>();
		seeking.slowUpdateInterval = 1f;
		// A separate Untagged child: pairs sharing a root are skipped, so it never meets the
		// player's body, and its trigger messages reach its own scripts, not the player's.
		GameObject detection = Child(player, "AnchorDetectionArea");
		var range = detection.AddComponent<SphereCollider>();
		range.isTrigger = true;
		// An anchor's 0.5 sphere enters when the centres are within 6 + 0.5 = 6.5 units.
		range.radius = 6f;
		seeking.anchorDetectScript = detection.AddComponent<AnchorDetectionArea>();
		// The Gem tag on the inactive template is never found; only live copies count in
		// PlayRound.
		GameObject gem = Child(prefabs, "Gem", "Gem");
		gem.AddComponent<SphereCollider>().isTrigger = true;
		var pickUp = gem.AddComponent<GemPickUp>();
		pickUp.eulerAngleVelocity = new Vector3(0f, 90f, 0f);
		pickUp.explodeParticlesPrefab = Child(prefabs, "GemParticles");
		Child(gem, "GemModel").AddComponent<Rigidbody>();
		var spawning = player.AddComponent<RandomGemSpawning>();
		spawning.minTimeTillSpawn = 8f;
		spawning.maxTimeTillSpawn = 18f;
		spawning.gemPrefabToUse = gem;
		spawning.numOfGemsToPool = 3;

		var camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0f, 5f, -10f);
		var follow = camera.AddComponent<ObjectFollow>();
		follow.target = player.transform;
		follow.axisOnlyFollowing = follow.followY = true;
		camera.AddComponent<SimpleCameraShake>();
		GameObject background = Child(camera, "Background");
		background.transform.localScale = new Vector3(10f, 10f, 1f);
		background.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Background" };
		background.AddComponent<BackgroundScroller>().distanceFromCamera = 4f;
	}

	static void BuildPlayerSelect() {
		BuildUIManager();
		new GameObject("EventSystem").AddComponent<EventSystem>();
		var canvas = new GameObject("PlayerSelectCanvas");
		shop = canvas.AddComponent<PlayerSelectCanvas>();
		// Price k belongs to ship k: buttons, lock images and ship renderers are all built from
		// ships in the same order, so button 2 costs 50.
		shop.playerPrices = new[] { 0, 2, 50, 100, 150, 200 };
		string[] ships = Enumerable.Range(0, 6).Select(i => i == 0 ? "Default_Player" : "NonDefaultPlayer" + i).ToArray();
		shop.playerPurchaseButtons = ships.Select(name => Button(canvas, name)).ToArray();
		shop.buttonLockImages = ships.Select(name => Child(canvas, name + "Lock").AddComponent<Image>()).ToArray();
		shop.lockSprite = new Sprite { name = "Lock" };
		shop.unlockSprite = new Sprite { name = "Unlock" };
		GameObject window = Child(canvas, "PurchaseWindow");
		window.AddComponent<CanvasGroup>().alpha = 0f;
		shop.windowText = window.AddComponent<Text>();
		shop.minusPriceText = window.AddComponent<Text>();
		shop.purchaseWindowGemIcon = window.AddComponent<Image>();
		shop.closePanelButton = Button(window, "Close");
		shop.backButton = Button(canvas, "Back");
		shop.playerSelectSceneGemText = Child(canvas, "GemText").AddComponent<Text>();
		shop.currentShip = Child(canvas, "CurrentShip").AddComponent<SpriteRenderer>();
		shop.allPossibleShips = ships.Select(name => Child(canvas, name + "Ship").AddComponent<SpriteRenderer>()).ToArray();
		// A renderer's name is its GameObject's, so ship 2's sprite is named
		// NonDefaultPlayer2Ship.
		foreach (SpriteRenderer ship in shop.allPossibleShips) ship.sprite = new Sprite { name = ship.name };
	}

	/// <summary>
	/// UIManager.Instance points at this one only after the next Step runs its Awake.
	/// </summary>
	static void BuildUIManager() {
		var ui = new GameObject("UIManager").AddComponent<UIManager>();
		ui.audioSource = ui.gameObject.AddComponent<AudioSource>();
		ui.coinSound = new AudioClip { name = "Coin" };
		ui.buttonClickedSound = new AudioClip { name = "ButtonClicked" };
		ui.gemText = Child(ui.gameObject, "GemText").AddComponent<Text>();
	}

	// a button with its label as a child
	static Button Button(GameObject parent, string name) {
		GameObject button = Child(parent, name);
		Child(button, "Label").AddComponent<Text>();
		return button.AddComponent<Button>();
	}

	static GameObject Child(GameObject parent, string name, string tag = "Untagged") {
		var child = new GameObject(name) { tag = tag };
		// The setter keeps the world position and a new object sits at the origin, so the local
		// offset is minus the parent's position: Background under the camera at (0, 5, -10) gets
		// local (0, -5, 10).
		child.transform.parent = parent.transform;
		return child;
	}
}
