/*
 * Checks the ship shop, the screen fader and the loading of saved values. A hand-built shop is
 * clicked through a refused purchase, a paid one and a free selection while its labels and saved
 * values are read back. The fader is stepped through its fade-out, scene load and fade-in.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest {
	PlayerSelectCanvas shop;

	void FaderPrefab() {
		GameVariables.screenFaderPrefab = Prefab("FaderCanvas");
		GameVariables.screenFaderPrefab.AddComponent<CanvasGroup>().alpha = 0f;
	}

	T Part<T>() where T : Component {
		return shop.gameObject.AddComponent<T>();
	}

	// A ship button holds its own price label.
	Button Button(string name) {
		GameObject button = Child(shop.gameObject, name);
		button.AddComponent<Text>();
		return button.AddComponent<Button>();
	}

	void Click(Button button) {
		// The clicked button becomes the EventSystem's selection before onClick fires, so code
		// reading EventSystem.current sees it.
		EventSystem.current.SetSelectedGameObject(button.gameObject);
		button.onClick.Invoke();
	}

	string Shown() {
		string prices = shop.playerPurchaseButtons[0].GetComponent<Text>().text + " " + shop.playerPurchaseButtons[1].GetComponent<Text>().text;
		// Joins, with bars, the message, the deduction, both price labels, the gem count, the
		// second lock image and the current ship.
		return $"{shop.windowText.text}|{shop.minusPriceText.text}|{prices}|{shop.playerSelectSceneGemText.text}|{shop.buttonLockImages[1].sprite.name}|{shop.currentShip.sprite.name}";
	}

	[Fact]
	public void ShipsAreBoughtWithSavedGemsOrSelectedWhenOwned() {
		SceneManager.LoadScene("Game");
		FaderPrefab();
		Singleton<ScreenFaderSingleton>.Instance.FadeAndLoadPlayerSelectScene();
		// Four frames take the fade to the PlayerSelect scene and back to clear, the timing the
		// fader test below traces.
		Run(4);
		var manager = new GameObject("UIManager").AddComponent<UIManager>();
		StringWriter output = Speaker(manager);
		new GameObject("EventSystem").AddComponent<EventSystem>();
		shop = new GameObject("Canvas").AddComponent<PlayerSelectCanvas>();
		shop.playerPrices = new[] { 0, 5 };
		shop.playerPurchaseButtons = new[] { Button("Default_Player"), Button("NonDefaultPlayer1") };
		shop.buttonLockImages = new[] { Part<Image>(), Part<Image>() };
		shop.lockSprite = new Sprite { name = "Lock" };
		shop.unlockSprite = new Sprite { name = "Unlock" };
		Child(shop.gameObject, "Window").AddComponent<CanvasGroup>().alpha = 0f;
		shop.windowText = Part<Text>();
		shop.minusPriceText = Part<Text>();
		shop.purchaseWindowGemIcon = Part<Image>();
		shop.closePanelButton = Button("Close");
		shop.backButton = Button("Back");
		shop.playerSelectSceneGemText = Part<Text>();
		shop.currentShip = Part<SpriteRenderer>();
		shop.allPossibleShips = new[] { Part<SpriteRenderer>(), Part<SpriteRenderer>() };
		shop.allPossibleShips[0].sprite = new Sprite { name = "Ship0" };
		shop.allPossibleShips[1].sprite = new Sprite { name = "Ship1" };
		GameVariables.playerHighestGemScore = 3;
		Run(1);
		// Ship 0, priced 0, shows Owned; ship 1 shows its price of 5 and a locked image.
		Assert.Equal("||Owned 5|x3|Lock|Ship0", Shown());

		Click(shop.playerPurchaseButtons[1]);
		// Three saved gems can't pay 5, and nothing is written to PlayerPrefs.
		Assert.Equal("Insufficient Gems, Sorry.||Owned 5|x3|Lock|Ship0", Shown());
		Assert.False(PlayerPrefs.HasKey("highestGemScore") || PlayerPrefs.HasKey("p1Unlocked") || PlayerPrefs.HasKey("selectedPlayer"));
		GameVariables.playerHighestGemScore = 8;
		Click(shop.playerPurchaseButtons[1]);
		// With 8 gems the purchase leaves 8 - 5 = 3, unlocks and selects ship 1, and saves both
		// values.
		Assert.Equal("Purchase Complete!|- 5|Owned Owned|x3|Unlock|Ship1", Shown());
		Assert.Equal("3 1 x3", $"{PlayerPrefs.GetInt("highestGemScore")} {PlayerPrefs.GetInt("selectedPlayer")} {manager.gemText.text}");
		Click(shop.playerPurchaseButtons[0]);
		// An owned ship is only selected: there is no deduction, and gems stay at 3.
		Assert.Equal("Already Purchased - Selected!||Owned Owned|x3|Unlock|Ship0", Shown());
		Assert.Equal(3, GameVariables.playerHighestGemScore);
		Click(shop.closePanelButton);
		Assert.Equal(0f, shop.cGroup.alpha);

		Click(shop.backButton);
		// Back plays the click sound and fades to the Game scene over four frames.
		Run(4);
		Assert.Contains("Sound: ButtonClicked", output.ToString());
		Assert.Equal("Game", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TheFaderFadesOutLoadsThePlayerSelectSceneAndFadesBackIn() {
		SceneManager.LoadScene("Game");
		FaderPrefab();
		new GameObject("FaderCaller").AddComponent<FaderCaller>();
		Run(1);
		ScreenFaderSingleton fader = Singleton<ScreenFaderSingleton>.Instance;
		var canvas = Object.FindObjectOfType<CanvasGroup>();
		Assert.Same(fader, Object.FindObjectOfType<ScreenFaderSingleton>());
		fader.FadeAndLoadPlayerSelectScene();
		Run(1);
		// Each frame moves alpha by 0.5: half-faded after one frame, full after two when the scene
		// switches, and clear after two more.
		Assert.Equal("Game 0.5", $"{SceneManager.GetActiveScene().name} {canvas.alpha}");
		Run(1);
		Assert.Equal("PlayerSelect 1", $"{SceneManager.GetActiveScene().name} {canvas.alpha}");
		Run(2);
		Assert.Equal(0f, canvas.alpha);
		// Both the canvas and the fader still exist after the scene change.
		Assert.True(canvas && fader);
	}

	[Fact]
	public void SavedValuesAreReadOnFirstUse() {
		PlayerPrefs.SetInt("highestGemScore", 7);
		// a fresh copy of the game's scripts, whose GameVariables is used for the first time here
		Assembly game = new AssemblyLoadContext(null, true).LoadFromAssemblyPath(typeof(GameVariables).Assembly.Location);
		Assert.Equal(7, game.GetType("GameVariables").GetField("playerHighestGemScore").GetValue(null));
	}
}
