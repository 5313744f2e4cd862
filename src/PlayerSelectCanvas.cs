/*
 * Runs the ship selection screen. Each purchase button reports its own GameObject name, which is
 * mapped to a ship index; the ship is then either selected, if already unlocked, or bought with
 * gems. Ownership, the chosen ship and the gem total are saved in PlayerPrefs under keys shaped
 * like p{index}Unlocked, selectedPlayer and highestGemScore, and are mirrored in GameVariables. A
 * single CanvasGroup popup shows each outcome and is hidden by ClosePanel. After a purchase the
 * lock icons and gem text are refreshed, and the preview sprite is updated after every click.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PlayerSelectCanvas : MonoBehaviour 
{
	/// <summary>
	/// Gem cost per ship, indexed the same as playerPurchaseButtons and buttonLockImages; Start
	/// reads one price per button, so it needs at least as many entries.
	/// </summary>
	public int[] playerPrices;
	public Button[] playerPurchaseButtons;
	public Button closePanelButton;
	public Button backButton;
	public Text windowText;
	public Text minusPriceText;
	public Image purchaseWindowGemIcon;
	/// <summary>
	/// Index into allPossibleShips for the preview; the serialized value is kept when no
	/// selectedPlayer key has been saved yet.
	/// </summary>
	public int purchasedShip;
	public CanvasGroup cGroup;
	public Image[] buttonLockImages;
	public Sprite lockSprite,
		unlockSprite;
	public SpriteRenderer currentShip;
	public SpriteRenderer[] allPossibleShips;
	public Text playerSelectSceneGemText;

	void Start()
	{
		SetGemText();

		// Marks ship 0 as owned on every launch, so the Default_Player button always takes the
		// already-purchased path.
		PlayerPrefs.SetInt("p0Unlocked", 1);

		cGroup = GetComponentInChildren<CanvasGroup>();

		for(int i = 0;i < playerPurchaseButtons.Length;i++)
		{
			// All buttons share one handler; which ship was pressed is read back from the selected
			// GameObject's name.
			playerPurchaseButtons[i].onClick.AddListener(CheckIfPlayerButton);

            Text costText = playerPurchaseButtons[i].GetComponentInChildren<Text>();
            // The price label is written first; UpdateLockIconsAndText then replaces it with Owned
            // for unlocked ships.
            costText.text = playerPrices[i].ToString();
		}

		UpdateLockIconsAndText();

		closePanelButton.onClick.AddListener(ClosePanel);

		backButton.onClick.AddListener(BackMethod);

		UpdateShipIcon();
	}

	public void SetGemText()
	{
		playerSelectSceneGemText.text = "x" +  GameVariables.playerHighestGemScore;

		UIManager.Instance.SetGemScore();
	}

	public void UpdateShipIcon()
	{
		if(PlayerPrefs.HasKey("selectedPlayer"))
		{
			purchasedShip = PlayerPrefs.GetInt("selectedPlayer");
		}

		currentShip.sprite = allPossibleShips[purchasedShip].sprite;
	}

	public void CheckIfPlayerButton()
	{
		if(EventSystem.current.isActiveAndEnabled)
		{
			// The button just clicked is the EventSystem's current selection, so its name must
			// match one of the cases in CheckPlayerFunds.
			string buttonName = EventSystem.current.currentSelectedGameObject.name;

			CheckPlayerFunds(buttonName);
		}
	}

	public void ShowPurchaseWindowWithDifferentMessage(int selected)
	{
		GameVariables.selectedPlayer = selected;
		PlayerPrefs.SetInt("selectedPlayer", GameVariables.selectedPlayer);

		windowText.text = "Already Purchased - Selected!";
		minusPriceText.text = string.Empty;
		purchaseWindowGemIcon.enabled = false;

		if(cGroup != null)
		{
			cGroup.interactable = true;
			cGroup.blocksRaycasts = true;
            cGroup.alpha = 1f;
        }

		UpdateShipIcon();
	}

	public void ShowInsuffiecentFundsWindow()
	{
		windowText.text = "Insufficient Gems, Sorry.";
		minusPriceText.text = string.Empty;
		purchaseWindowGemIcon.enabled = false;

		if(cGroup != null)
		{
			cGroup.interactable = true;
			cGroup.blocksRaycasts = true;
            cGroup.alpha = 1f;
        }
	}

	public void CheckPlayerFunds(string name)
	{
		// Each case maps a button name to an index: if p{index}Unlocked exists the ship is only
		// selected, otherwise a purchase is tried at playerPrices[index]; names not listed do
		// nothing.
		switch(name)
		{
			case "Default_Player":
				if(PlayerPrefs.HasKey("p0Unlocked"))
				{
					ShowPurchaseWindowWithDifferentMessage(0);
				}
				else
				{
					PurchasePlayerBall(playerPrices[0], 0);
				}
			break;
			case "NonDefaultPlayer1":
				if(PlayerPrefs.HasKey("p1Unlocked"))
				{
					ShowPurchaseWindowWithDifferentMessage(1);
				}
				else
				{
					PurchasePlayerBall(playerPrices[1], 1);
				}
			break;
			case "NonDefaultPlayer2":
				if(PlayerPrefs.HasKey("p2Unlocked"))
				{
					ShowPurchaseWindowWithDifferentMessage(2);
				}
				else
				{
					PurchasePlayerBall(playerPrices[2], 2);
				}
			break;
			case "NonDefaultPlayer3":
				if(PlayerPrefs.HasKey("p3Unlocked"))
				{
					ShowPurchaseWindowWithDifferentMessage(3);
				}
				else
				{
					PurchasePlayerBall(playerPrices[3], 3);
				}
			break;
			case "NonDefaultPlayer4":
				if(PlayerPrefs.HasKey("p4Unlocked"))
				{
					ShowPurchaseWindowWithDifferentMessage(4);
				}
				else
				{
					PurchasePlayerBall(playerPrices[4], 4);
				}
			break;
			case "NonDefaultPlayer5":
				if(PlayerPrefs.HasKey("p5Unlocked"))
				{
					ShowPurchaseWindowWithDifferentMessage(5);
				}
				else
				{
					PurchasePlayerBall(playerPrices[5], 5);
				}
			break;
		}
	}

	public void BackMethod()
	{
		if(UIManager.Instance != null)
        {
            UIManager.Instance.PlayButtonClickedSound();
        }

        Singleton<ScreenFaderSingleton>.Instance.FadeAndLoadPreviousScene();
	}

	public void ClosePanel() 
	{ 
        if(cGroup != null)
        {
            cGroup.interactable = false;
			cGroup.blocksRaycasts = false;
            // Alpha 0 with raycasts off hides the popup and lets clicks reach the buttons beneath
            // it.
            cGroup.alpha = 0f;
        }
	}

	public void UpdateLockIconsAndText()
	{
		for(int i = 0;i < buttonLockImages.Length;i++)
		{
			// Only the presence of the key counts, not the value stored under it.
			if(PlayerPrefs.HasKey("p" + i + "Unlocked"))
			{
				buttonLockImages[i].sprite = unlockSprite;
				playerPurchaseButtons[i].GetComponentInChildren<Text>().text = "Owned";
			}
			else
			{
				buttonLockImages[i].sprite = lockSprite;
			}
		}
	}

	public void PurchasePlayerBall(int amt, int selected)
	{
		// Equal funds are enough: with 120 gems and a price of 120 the purchase goes through,
		// leaving 0.
		if(GameVariables.playerHighestGemScore >= amt)
		{
			windowText.text = "Purchase Complete!";
			purchaseWindowGemIcon.enabled = true;
			GameVariables.playerHighestGemScore -= amt;
			// The reduced total is saved at once, so the spend survives a restart.
			PlayerPrefs.SetInt("highestGemScore", GameVariables.playerHighestGemScore);
			GameVariables.selectedPlayer = selected;

			PlayerPrefs.SetInt("selectedPlayer", GameVariables.selectedPlayer);
			PlayerPrefs.SetInt("p" + selected + "Unlocked", 1);

			minusPriceText.text = "- " + amt;

			UpdateLockIconsAndText();
			SetGemText();

			if(cGroup != null)
			{
				cGroup.interactable = true;
				cGroup.blocksRaycasts = true;
	            cGroup.alpha = 1f;
	        }
		}
		else
		{
			Debug.Log("no money for it son");
			ShowInsuffiecentFundsWindow();
		}

		// Runs on both branches; after a failed purchase selectedPlayer is unchanged, so the
		// preview stays as it was.
		UpdateShipIcon();
	}
}
