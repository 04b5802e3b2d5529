/*
 * Runs the front-end menus of a train game. Each button handler plays the click sound at index 1
 * of the shared sound list, hides every panel through DisableAllObject and then shows one panel,
 * and Update gives the Escape key the same panel switches. Train selection steps a static
 * PlayerIndex through 0 to 4, and showcarINFO shows the matching train and either a Play or a Buy
 * button based on a PlayerPrefs purchase flag. purchasePlayer stores the price in PlayerCost,
 * which the buy popup's Yes handler then deducts. Coins, sound state and level progress are read
 * from and written to GameContoller.SharedInstance.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour {
	/// <summary>
	/// Set by Start to the first GameManager that runs it; any later instance whose Start sees a
	/// different value destroys its own GameObject.
	/// </summary>
	public static GameManager current;
	public Transform myTransform;

	public GameObject MainMenu;
	public GameObject ExitMain;
	public GameObject SettingMenu;
	public GameObject trainSelection;
	public GameObject LevelSelection;
	public GameObject UnsufficentCoins;
	public GameObject buyPopUp;
	public GameObject LoadingMenu;
	public GameObject InappMenu;
	public GameObject SoundButton;
	public GameObject Mainsoundbutton;
	public float yPosCredits = 400;
	public GameObject TrainSeletionPlayButtion ;
	public GameObject TrainSeletionBuyButtion ;
	public GameObject buyPopUpSelectBtn ;
	public GameObject buyPopUpBuyBtn ;

	/// <summary>
	/// Backing field for SharedInstance; filled lazily on first access and not connected to
	/// current.
	/// </summary>
	private static GameManager _instance;
	public int btnnumber;
	public  bool soundStatus;
	public float xPos ;
	public float yPos ;
	public float xpos1;
	public float ypos1;
	private float musicSliderValue;
	private float musicThumbValue;
	private float soundSliderValue;
	private float soundThumbValue;
	public bool isYouWin;
	private bool isGameExitFlag;
	public Text TrainSelectionCoinstext ;
	public Text UnsufficiantCoinmenuCoinstext ;
	public Text BuyMenuCoinstext ;
	public Text InappMenuCointext ;
	public bool isBackKeyPressed;


	public bool  calloncepurchase;
	public bool isProductNotAvailable;
	public bool isPurchaseSuccess;
	public int purchaseID;
	public bool isPurchaseNotSuccess;

	/// <summary>
	/// On first use this searches the scene with FindObjectOfType and caches the result; if no
	/// GameManager exists it returns null and searches again on the next access.
	/// </summary>
	public static GameManager SharedInstance {
		get {
			if (_instance == null) {
				_instance = GameObject.FindObjectOfType (typeof(GameManager)) as GameManager;
			}
			return _instance;
		}
	}

	void Awake(){


	}
	// Use this for initialization
	public void Start () {
		// Destroy(gameObject) takes effect at the end of the frame, so a duplicate still runs the
		// sound-button update below.
		if (current != null && current != this)
		{
			Destroy(gameObject);
		}
		else
		{
			current = this;
			myTransform = transform;
		}
		// Both branches pass the same stored SoundONOFF value, so the button texture always
		// mirrors it; in SettingSoundONOFFButton, 0 means sound on and 1 means sound off.
		if (GameContoller.SharedInstance.SoundONOFF==0) 
		{
			SoundButton.GetComponent<SoundButton>().setSoundButtonTexture(GameContoller.SharedInstance.SoundONOFF);
		}
		else
		{
			SoundButton.GetComponent<SoundButton>().setSoundButtonTexture(GameContoller.SharedInstance.SoundONOFF);
		}
	}
	public GameObject[] PlayerMeshObjs;

	public Text PlayerNameText;
	public Text PlayerPriceDisplayText;

	private float lastSwipeTime;
	/// <summary>
	/// Static, so the chosen train survives scene loads; the next and previous handlers keep it in
	/// 0..4 by wrapping, and purchasePlayer and the purchase key both use it.
	/// </summary>
	public static int PlayerIndex;

	/// <summary>
	/// Indexed by showcarINFO. Train_AllEngine through Train_3Dabba need at least 5 elements,
	/// Train_4Dabba at least 4 and Train_5Dabba at least 2, or the switch throws
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Train_AllEngine;
	public GameObject[] Train_1Dabba;
	public GameObject[] Train_2Dabba;
	public GameObject[] Train_3Dabba;
	public GameObject[] Train_4Dabba;
	public GameObject[] Train_5Dabba;

	public int totalXP=0;	
	/// <summary>
	/// Static hand-off between purchasePlayer, which sets the price, and BuypoupYesButton, which
	/// subtracts it.
	/// </summary>
	public static int PlayerCost;


	public void showInterstitial()
	{
		// Sets btnnumber to 1 on the ad integration before requesting the interstitial; this class
		// only passes the value along.
		AdmobIntegration.SharedInstance.btnnumber = 1;
		AdmobIntegration.SharedInstance.ShowInterstitial("interstitial");
	}
	public void showRewarded()
	{
		AdmobIntegration.SharedInstance.btnnumber = 1;
		AdmobIntegration.SharedInstance.ShowRewarded("rewarded");
	}
	/// <summary>
	/// Grants a flat 10 coins through GameContoller.AddCoins, which also changes the totals that
	/// Update copies into the coin labels.
	/// </summary>
	public void gotoRewardedAgain()
	{
		GameContoller.SharedInstance.AddCoins(10);
	}
	void Update() {
		// The checks run in a fixed order. The main menu opens the exit confirmation. The in-app,
		// level-selection and insufficient-coins panels all go back to train selection. Any other
		// state, such as settings, the exit dialog or train selection itself, goes to the main
		// menu, so pressing Escape twice from the main menu opens and then closes the exit dialog.
		if(Input.GetKeyUp(KeyCode.Escape)) {
			SoundController.Static.AllSound[1].Play();
			if(MainMenu.activeInHierarchy == true)
			{
				DisableAllObject();
				ExitMain.SetActive(true);
			}else if(InappMenu.activeInHierarchy == true)
			{
				DisableAllObject();
				trainSelection.SetActive(true);
			}else if(LevelSelection.activeInHierarchy == true)
			{
				DisableAllObject();
				trainSelection.SetActive(true);
			}else if(UnsufficentCoins.activeInHierarchy == true)
			{
				DisableAllObject();
				trainSelection.SetActive(true);
			}else{
				DisableAllObject();
				MainMenu.SetActive(true);
			}
		}



		// The coin labels are refreshed every frame instead of when the coin count changes, so
		// grants and purchases show up at once. The null checks let a scene leave out any of the
		// four labels.
		if(TrainSelectionCoinstext!=null)
				TrainSelectionCoinstext.text=""+GameContoller.SharedInstance.totalCoin;
		if(UnsufficiantCoinmenuCoinstext!=null)
			UnsufficiantCoinmenuCoinstext.text=""+GameContoller.SharedInstance.totalCoin;
		if(BuyMenuCoinstext!=null)
			BuyMenuCoinstext.text=""+GameContoller.SharedInstance.totalCoin;
		if(InappMenuCointext!=null)
			InappMenuCointext.text=""+GameContoller.SharedInstance.totalCoin;

	}
	/// <summary>
	/// Cancels the exit confirmation and returns to the main menu.
	/// </summary>
	public void ExitMeniNobutton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		MainMenu.SetActive(true);
	}
	public void ExitMeniYesbutton()
	{
		SoundController.Static.AllSound[1].Play();
		// Application.Quit ends the player on device builds; it does nothing in the editor.
		Application.Quit();
	}
	public void MainMenuplayButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		trainSelection.SetActive(true);
	}
	public void MainMenuSettingButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		SettingMenu.SetActive(true);
	}
	public void MainMenuFacebookButton()
	{
		SoundController.Static.AllSound[1].Play();
	
	}
	public void MainMenuGplusButton()
	{
		SoundController.Static.AllSound[1].Play();
	}
	public void MainMenuLeaderBordButton()
	{
		SoundController.Static.AllSound[1].Play();
	}
	public void MainMenuExitButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		ExitMain.SetActive(true);
	}

	public void SettingSoundButton()
	{
		SoundController.Static.AllSound[1].Play();
	}
	public void SettingSoundONOFFButton()
	{
		// Flips SoundONOFF between 0 (on) and 1 (off), saves it under the "SoundONOFF" key, starts
		// or stops all sounds and updates the button texture. Only the switch-off branch plays the
		// click, after StopAllSound.
		if(GameContoller.SharedInstance.SoundONOFF==0)
		{
			GameContoller.SharedInstance.SoundONOFF = 1;
			PlayerPrefs.SetInt("SoundONOFF",GameContoller.SharedInstance.SoundONOFF);
			SoundController.Static.StopAllSound();
			SoundButton.GetComponent<SoundButton>().setSoundButtonTexture(GameContoller.SharedInstance.SoundONOFF);
			SoundController.Static.AllSound[1].Play();
		}else
		{
			GameContoller.SharedInstance.SoundONOFF = 0;
			PlayerPrefs.SetInt("SoundONOFF",GameContoller.SharedInstance.SoundONOFF);
			SoundController.Static.PlayAllSound();
			SoundButton.GetComponent<SoundButton>().setSoundButtonTexture(GameContoller.SharedInstance.SoundONOFF);
		}
	}
	public void SettingPrivecyPolicyButton()
	{
		SoundController.Static.AllSound[1].Play();
		// Opens an external privacy-policy page in the system browser.
		Application.OpenURL("http://studio.example/privacy-policy/");
	}
	public void SettingBackButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		MainMenu.SetActive(true);
	}
	public void TrainSelectionBACKButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		MainMenu.SetActive(true);
	}
	public void TrainSelectionNextButton()
	{
		SoundController.Static.AllSound[1].Play();
		// showNextPlayer also plays the click sound, so it is requested again after this line.
		showNextPlayer();
	}
	public void TrainSelectionPrvButton()
	{
		SoundController.Static.AllSound[1].Play();
		showPreviousPlayer();
	}
	public void TrainSelectionBuyButton()
	{
		SoundController.Static.AllSound[1].Play();
		purchasePlayer();
	}

	/// <summary>
	/// The panel is activated before the level buttons and stars are refreshed, so the refresh runs
	/// on objects under an active parent.
	/// </summary>
	public void TrainSelectionSelectButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		LevelSelection.SetActive(true);
		LevelSelectionLockUnlockItems();
		ShowsStarCollected();

	}
	/// <summary>
	/// Wraps backwards: index 0 becomes -1 and is reset to 4, the last train.
	/// </summary>
	private void showPreviousPlayer()
	{
		SoundController.Static.AllSound[1].Play();
		PlayerIndex--;
		if (PlayerIndex < 0)
		{
			PlayerIndex = 4;
		}
		showcarINFO();		
	}
	/// <summary>
	/// Wraps forwards: index 4 becomes 5 and is reset to 0, the free train.
	/// </summary>
	private void showNextPlayer()
	{
		SoundController.Static.AllSound[1].Play();
		PlayerIndex++;
		if (PlayerIndex > 4)
		{
			PlayerIndex = 0;
		}
		showcarINFO();
	}
	/// <summary>
	/// Completes a purchase that purchasePlayer started. It sets key
	/// "isPlayer"+PlayerIndex+"Purchased" to 1 (index 2 gives isPlayer2Purchased, the key
	/// showcarINFO reads) and adds -PlayerCost, for example -2000. It then calls showcarINFO so the
	/// Play button replaces the Buy button. The coin balance is not checked again here.
	/// </summary>
	public void BuypoupYesButton()
	{
		SoundController.Static.AllSound[1].Play();
		PlayerPrefs.SetInt("isPlayer"+PlayerIndex+"Purchased",1);
		GameContoller.SharedInstance.AddCoins (-PlayerCost);
		buyPopUpSelectBtn.SetActive (true);
		buyPopUpBuyBtn.SetActive (false);
		trainSelection.SetActive(true);
		buyPopUp.SetActive(false);
		showcarINFO();
	}
	/// <summary>
	/// Closes the buy popup without changing coins or purchase flags.
	/// </summary>
	public void BuypoupNoButton()
	{
		SoundController.Static.AllSound[1].Play();
		trainSelection.SetActive(true);
		buyPopUp.SetActive(false);
	}
	public void UnsufficentCoinsOkButton()
	{
		// Instead of going back to train selection, the player is sent to the in-app coin store.
		SoundController.Static.AllSound[1].Play();
		InappMenu.SetActive(true);
		UnsufficentCoins.SetActive(false);
	}
	public void InappBackButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		trainSelection.SetActive(true);
	}
	public void openFacebookPageURL()
	{
		Application.OpenURL("https://www.facebook.com/examplestudiopage/");
	}
	public void openGooglePageURL()
	{
		Application.OpenURL("https://plus.google.com/000000000000000000000");
	}
	/// <summary>
	/// Maps ids 1 to 4 to four store product identifiers and hands them to InAppIntegration; any
	/// other id does nothing. The purchase result is not handled in this method.
	/// </summary>
	public void purchaseproduct(int  productId)
	{
		if(productId == 1)
		{
			InAppIntegration.SharedInstance.purchaseProduct ("com.trainsimulator.100coins");
		}else if(productId == 2)
		{
			InAppIntegration.SharedInstance.purchaseProduct ("com.trainsimulator.500coins");
		}else if(productId == 3)
		{
			InAppIntegration.SharedInstance.purchaseProduct ("com.trainsimulator.1000coins");
		}else if(productId == 4)
		{
			InAppIntegration.SharedInstance.purchaseProduct ("com.trainsimulator.3000coins");
		}
	}

	/// <summary>
	/// For index i, this activates element i of Train_AllEngine, Train_1Dabba, Train_2Dabba and
	/// Train_3Dabba and deactivates the rest. Train_4Dabba and Train_5Dabba follow their own
	/// mapping: index 0 uses [0] and [0], index 1 uses [1] and none, index 2 uses none of either,
	/// index 3 uses [2] and [1], and index 4 uses [3] and none. An index outside 0..4 changes
	/// nothing.
	/// </summary>
	private void showcarINFO()
	{
		switch(PlayerIndex)
		{
		// Train 0 is free, so no purchase flag is read and Play is always shown.
		case 0:
			PlayerNameText.text="Nord Express";
			PlayerPriceDisplayText.text="FREE ";
			Train_AllEngine[0].SetActive(true);
			Train_AllEngine[1].SetActive(false);
			Train_AllEngine[2].SetActive(false);
			Train_AllEngine[3].SetActive(false);
			Train_AllEngine[4].SetActive(false);
			Train_1Dabba[0].SetActive(true);
			Train_1Dabba[1].SetActive(false);
			Train_1Dabba[2].SetActive(false);
			Train_1Dabba[3].SetActive(false);
			Train_1Dabba[4].SetActive(false);
			Train_2Dabba[0].SetActive(true);
			Train_2Dabba[1].SetActive(false);
			Train_2Dabba[2].SetActive(false);
			Train_2Dabba[3].SetActive(false);
			Train_2Dabba[4].SetActive(false);
			Train_3Dabba[0].SetActive(true);
			Train_3Dabba[1].SetActive(false);
			Train_3Dabba[2].SetActive(false);
			Train_3Dabba[3].SetActive(false);
			Train_3Dabba[4].SetActive(false);
			Train_4Dabba[0].SetActive(true);
			Train_4Dabba[1].SetActive(false);
			Train_4Dabba[2].SetActive(false);
			Train_4Dabba[3].SetActive(false);
			Train_5Dabba[0].SetActive(true);
			Train_5Dabba[1].SetActive(false);
			TrainSeletionPlayButtion.SetActive(true);
			TrainSeletionBuyButtion.SetActive(false);
			break;

		case 1:
			
			Train_AllEngine[1].SetActive(true);
			Train_AllEngine[0].SetActive(false);
			Train_AllEngine[2].SetActive(false);
			Train_AllEngine[3].SetActive(false);
			Train_AllEngine[4].SetActive(false);

			Train_1Dabba[1].SetActive(true);
			Train_1Dabba[0].SetActive(false);
			Train_1Dabba[2].SetActive(false);
			Train_1Dabba[3].SetActive(false);
			Train_1Dabba[4].SetActive(false);

			Train_2Dabba[1].SetActive(true);
			Train_2Dabba[0].SetActive(false);
			Train_2Dabba[2].SetActive(false);
			Train_2Dabba[3].SetActive(false);
			Train_2Dabba[4].SetActive(false);

			Train_3Dabba[1].SetActive(true);
			Train_3Dabba[0].SetActive(false);
			Train_3Dabba[2].SetActive(false);
			Train_3Dabba[3].SetActive(false);
			Train_3Dabba[4].SetActive(false);

			Train_4Dabba[1].SetActive(true);
			Train_4Dabba[0].SetActive(false);
			Train_4Dabba[2].SetActive(false);
			Train_4Dabba[3].SetActive(false);

			Train_5Dabba[0].SetActive(false);
			Train_5Dabba[1].SetActive(false);

			PlayerNameText.text="Palatino Express";
			PlayerPriceDisplayText.text="1000 COINS ";
			// An unset key returns 0, so a train counts as owned only when the flag is exactly 1.
			// When owned, the price text is replaced by a blank.
			if(PlayerPrefs.GetInt ("isPlayer1Purchased", 0)==1)
			{
				PlayerPriceDisplayText.text=" ";			
				TrainSeletionPlayButtion.SetActive(true);
				TrainSeletionBuyButtion.SetActive(false);
			}else
			{
				TrainSeletionBuyButtion.SetActive(true);
				TrainSeletionPlayButtion.SetActive(false);
			}
			break;

		case 2 :
			Train_AllEngine[2].SetActive(true);
			Train_AllEngine[0].SetActive(false);
			Train_AllEngine[1].SetActive(false);
			Train_AllEngine[3].SetActive(false);
			Train_AllEngine[4].SetActive(false);

			Train_1Dabba[2].SetActive(true);
			Train_1Dabba[0].SetActive(false);
			Train_1Dabba[1].SetActive(false);
			Train_1Dabba[3].SetActive(false);
			Train_1Dabba[4].SetActive(false);

			Train_2Dabba[2].SetActive(true);
			Train_2Dabba[0].SetActive(false);
			Train_2Dabba[1].SetActive(false);
			Train_2Dabba[3].SetActive(false);
			Train_2Dabba[4].SetActive(false);

			Train_3Dabba[2].SetActive(true);
			Train_3Dabba[0].SetActive(false);
			Train_3Dabba[1].SetActive(false);
			Train_3Dabba[3].SetActive(false);
			Train_3Dabba[4].SetActive(false);

			// With every Train_4Dabba and Train_5Dabba element off, train 2 shows only its engine
			// and the first three carriage sets.
			Train_4Dabba[3].SetActive(false);
			Train_4Dabba[0].SetActive(false);
			Train_4Dabba[1].SetActive(false);
			Train_4Dabba[2].SetActive(false);

			Train_5Dabba[0].SetActive(false);
			Train_5Dabba[1].SetActive(false);
			PlayerNameText.text="EC Stendahl";
			PlayerPriceDisplayText.text="2000 COINS";
			if(PlayerPrefs.GetInt ("isPlayer2Purchased", 0)==1)
			{
				PlayerPriceDisplayText.text=" ";			
				TrainSeletionPlayButtion.SetActive(true);
				TrainSeletionBuyButtion.SetActive(false);
			}else
			{
				TrainSeletionBuyButtion.SetActive(true);
				TrainSeletionPlayButtion.SetActive(false);
			}
			break;

		case 3 :
			// Indexes are written out of order here, but the result is the same: only element 3
			// stays active in each of the first four arrays.
			Train_AllEngine[2].SetActive(false);
			Train_AllEngine[0].SetActive(false);
			Train_AllEngine[1].SetActive(false);
			Train_AllEngine[3].SetActive(true);
			Train_AllEngine[4].SetActive(false);

			Train_1Dabba[2].SetActive(false);
			Train_1Dabba[0].SetActive(false);
			Train_1Dabba[1].SetActive(false);
			Train_1Dabba[3].SetActive(true);
			Train_1Dabba[4].SetActive(false);

			Train_2Dabba[2].SetActive(false);
			Train_2Dabba[0].SetActive(false);
			Train_2Dabba[1].SetActive(false);
			Train_2Dabba[3].SetActive(true);
			Train_2Dabba[4].SetActive(false);

			Train_3Dabba[2].SetActive(false);
			Train_3Dabba[0].SetActive(false);
			Train_3Dabba[1].SetActive(false);
			Train_3Dabba[3].SetActive(true);
			Train_3Dabba[4].SetActive(false);

			Train_4Dabba[0].SetActive(false);
			Train_4Dabba[1].SetActive(false);
			Train_4Dabba[2].SetActive(true);
			Train_4Dabba[3].SetActive(false);

			Train_5Dabba[0].SetActive(false);
			Train_5Dabba[1].SetActive(true);
			PlayerNameText.text="EN Hans Albers";
			PlayerPriceDisplayText.text="3000 COINS";
			if(PlayerPrefs.GetInt ("isPlayer3Purchased", 0)==1)
			{
				PlayerPriceDisplayText.text=" ";			
				TrainSeletionPlayButtion.SetActive(true);
				TrainSeletionBuyButtion.SetActive(false);
			}else
			{
				TrainSeletionBuyButtion.SetActive(true);
				TrainSeletionPlayButtion.SetActive(false);
			}
			break;

		case 4 :
			// Train 4 turns on the last element of the five-element arrays and Train_4Dabba[3],
			// the last element used in that array.
			Train_AllEngine[2].SetActive(false);
			Train_AllEngine[0].SetActive(false);
			Train_AllEngine[1].SetActive(false);
			Train_AllEngine[3].SetActive(false);
			Train_AllEngine[4].SetActive(true);

			Train_1Dabba[2].SetActive(false);
			Train_1Dabba[0].SetActive(false);
			Train_1Dabba[1].SetActive(false);
			Train_1Dabba[3].SetActive(false);
			Train_1Dabba[4].SetActive(true);

			Train_2Dabba[2].SetActive(false);
			Train_2Dabba[0].SetActive(false);
			Train_2Dabba[1].SetActive(false);
			Train_2Dabba[3].SetActive(false);
			Train_2Dabba[4].SetActive(true);

			Train_3Dabba[2].SetActive(false);
			Train_3Dabba[0].SetActive(false);
			Train_3Dabba[1].SetActive(false);
			Train_3Dabba[3].SetActive(false);
			Train_3Dabba[4].SetActive(true);

			Train_4Dabba[2].SetActive(false);
			Train_4Dabba[0].SetActive(false);
			Train_4Dabba[1].SetActive(false);
			Train_4Dabba[3].SetActive(true);

			Train_5Dabba[0].SetActive(false);
			Train_5Dabba[1].SetActive(false);
			PlayerNameText.text="Sibirjak";
			PlayerPriceDisplayText.text="4000 COINS";
			if(PlayerPrefs.GetInt ("isPlayer4Purchased", 0)==1)
			{
				PlayerPriceDisplayText.text=" ";			
				TrainSeletionPlayButtion.SetActive(true);
				TrainSeletionBuyButtion.SetActive(false);
			}else
			{
				TrainSeletionBuyButtion.SetActive(true);
				TrainSeletionPlayButtion.SetActive(false);
			}
			break;
		}
	}

	private void purchasePlayer()
	{
		// The price is 1000 times the index, compared with >=. Index 3 with 2999 coins opens the
		// insufficient-coins panel, while exactly 3000 opens the buy popup with PlayerCost 3000.
		// Index 0 has no case, so buying the free train does nothing.
		switch(PlayerIndex)
		{
		case 1:
			if (GameContoller.SharedInstance.totalCoin>=1000)
			{
				PlayerCost=1000;
				buyPopUp.SetActive(true);
				trainSelection.SetActive(false);
			}else
			{
				UnsufficentCoins.SetActive(true);
				trainSelection.SetActive(false);
			}
			break;
		case 2:
			if (GameContoller.SharedInstance.totalCoin>=2000)
			{
				PlayerCost=2000;
				buyPopUp.SetActive(true);
				trainSelection.SetActive(false);
			}else
			{
				UnsufficentCoins.SetActive(true);
				trainSelection.SetActive(false);
			}
			break;
		case 3:
			if (GameContoller.SharedInstance.totalCoin>=3000)
			{
				PlayerCost=3000;
				buyPopUp.SetActive(true);
				trainSelection.SetActive(false);
			}else
			{
				UnsufficentCoins.SetActive(true);
				trainSelection.SetActive(false);
			}
			break;
		case 4:
			if (GameContoller.SharedInstance.totalCoin>=4000)
			{
				PlayerCost=4000;
				buyPopUp.SetActive(true);
				trainSelection.SetActive(false);
			}else
			{
				UnsufficentCoins.SetActive(true);
				trainSelection.SetActive(false);
			}
			break;
		}
		
	}
	/// <summary>
	/// Each element must carry a LeveSelectionManage component with unlockedButton and StarsObject
	/// set.
	/// </summary>
	public  GameObject[] Levels;


	public void LevelSelectionBACKButton()
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		trainSelection.SetActive(true);
	}

	// THis is to Lock and UnLock Levels
	public void LevelSelectionLockUnlockItems()
	{
		// The loop is bounded by both UnlockedLevelNo and Levels.Length, so a stored count above
		// the array size cannot overrun it. For example, UnlockedLevelNo 3 unlocks Levels[0..2].
		// It only activates objects, so the locked look of the others comes from their starting
		// state in the scene.
		for(int i=0;i<GameContoller.SharedInstance.UnlockedLevelNo && i<Levels.Length ;i++)
		{
			Levels[i].GetComponent<LeveSelectionManage>().unlockedButton.SetActive(true);
			Levels[i].GetComponent<LeveSelectionManage>().StarsObject.SetActive(true);

		}
	}
	private string Name;


	public void LevelSelectionPlayButton(string levelno)
	{
		SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		LoadingMenu.SetActive(true);
		// int.Parse throws FormatException on a non-numeric argument, so every button wired here
		// must pass a plain integer string. The scene itself is not loaded here; AfterLoading does
		// that later.
		GameContoller.SharedInstance.CurrentLevelNo = int.Parse (levelno);
		print("CurrentLevelNo : "+GameContoller.SharedInstance.CurrentLevelNo);

	}

	/// <summary>
	/// Hides the panels and starts loading the "InGame" scene asynchronously; CurrentLevelNo, set
	/// by LevelSelectionPlayButton, stays on GameContoller for that scene.
	/// </summary>
	public void AfterLoading()
	{
		DisableAllObject();
		Application.LoadLevelAsync("InGame");
		
	}
	public GameObject[] Stars;
	/// <summary>
	/// Shows or hides each star from the PlayerPrefs key Level{n}Star{k}. A missing key reads as 0,
	/// so the star is hidden. Stars needs 75 elements.
	/// </summary>
	public void ShowsStarCollected()
	{
		// Level 1 is placed after level 10, at Stars[27..29].
		if (PlayerPrefs.GetInt("Level1Star1")>0)
		{
			Stars[27].SetActive(true);
		}else
		{
			Stars[27].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level1Star2")>0)
		{
			Stars[28].SetActive(true);
		}else
		{
			Stars[28].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level1Star3")>0)
		{
			Stars[29].SetActive(true);
		}else
		{
			Stars[29].SetActive(false);
		}
		// Levels 2 to 10 use index 3*(n-2)+(k-1). For example, Level5Star2 gives 3*3+1 = 10.
		if (PlayerPrefs.GetInt("Level2Star1")>0)
		{
			Stars[0].SetActive(true);
		}else
		{
			Stars[0].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level2Star2")>0)
		{
			Stars[1].SetActive(true);
		}else
		{
			Stars[1].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level2Star3")>0)
		{
			Stars[2].SetActive(true);
		}else
		{
			Stars[2].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level3Star1")>0)
		{
			Stars[3].SetActive(true);
		}else
		{
			Stars[3].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level3Star2")>0)
		{
			Stars[4].SetActive(true);
		}else
		{
			Stars[4].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level3Star3")>0)
		{
			Stars[5].SetActive(true);
		}else
		{
			Stars[5].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level4Star1")>0)
		{
			Stars[6].SetActive(true);
		}else
		{
			Stars[6].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level4Star2")>0)
		{
			Stars[7].SetActive(true);
		}else
		{
			Stars[7].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level4Star3")>0)
		{
			Stars[8].SetActive(true);
		}else
		{
			Stars[8].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level5Star1")>0)
		{
			Stars[9].SetActive(true);
		}else
		{
			Stars[9].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level5Star2")>0)
		{
			Stars[10].SetActive(true);
		}else
		{
			Stars[10].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level5Star3")>0)
		{
			Stars[11].SetActive(true);
		}else
		{
			Stars[11].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level6Star1")>0)
		{
			Stars[12].SetActive(true);
		}else
		{
			Stars[12].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level6Star2")>0)
		{
			Stars[13].SetActive(true);
		}else
		{
			Stars[13].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level6Star3")>0)
		{
			Stars[14].SetActive(true);
		}else
		{
			Stars[14].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level7Star1")>0)
		{
			Stars[15].SetActive(true);
		}else
		{
			Stars[15].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level7Star2")>0)
		{
			Stars[16].SetActive(true);
		}else
		{
			Stars[16].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level7Star3")>0)
		{
			Stars[17].SetActive(true);
		}else
		{
			Stars[17].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level8Star1")>0)
		{
			Stars[18].SetActive(true);
		}else
		{
			Stars[18].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level8Star2")>0)
		{
			Stars[19].SetActive(true);
		}else
		{
			Stars[19].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level8Star3")>0)
		{
			Stars[20].SetActive(true);
		}else
		{
			Stars[20].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level9Star1")>0)
		{
			Stars[21].SetActive(true);
		}else
		{
			Stars[21].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level9Star2")>0)
		{
			Stars[22].SetActive(true);
		}else
		{
			Stars[22].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level9Star3")>0)
		{
			Stars[23].SetActive(true);
		}else
		{
			Stars[23].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level10Star1")>0)
		{
			Stars[24].SetActive(true);
		}else
		{
			Stars[24].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level10Star2")>0)
		{
			Stars[25].SetActive(true);
		}else
		{
			Stars[25].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level10Star3")>0)
		{
			Stars[26].SetActive(true);
		}else
		{
			Stars[26].SetActive(false);
		}

		// From level 11 the index becomes 3*(n-1)+(k-1), continuing after level 1's slots.
		// Level11Star1 gives 30 and Level25Star3 gives 74, the last index.
		if (PlayerPrefs.GetInt("Level11Star1")>0)
		{
			Stars[30].SetActive(true);
		}else
		{
			Stars[30].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level11Star2")>0)
		{
			Stars[31].SetActive(true);
		}else
		{
			Stars[31].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level11Star3")>0)
		{
			Stars[32].SetActive(true);
		}else
		{
			Stars[32].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level12Star1")>0)
		{
			Stars[33].SetActive(true);
		}else
		{
			Stars[33].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level12Star2")>0)
		{
			Stars[34].SetActive(true);
		}else
		{
			Stars[34].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level12Star3")>0)
		{
			Stars[35].SetActive(true);
		}else
		{
			Stars[35].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level13Star1")>0)
		{
			Stars[36].SetActive(true);
		}else
		{
			Stars[36].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level13Star2")>0)
		{
			Stars[37].SetActive(true);
		}else
		{
			Stars[37].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level13Star3")>0)
		{
			Stars[38].SetActive(true);
		}else
		{
			Stars[38].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level14Star1")>0)
		{
			Stars[39].SetActive(true);
		}else
		{
			Stars[39].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level14Star2")>0)
		{
			Stars[40].SetActive(true);
		}else
		{
			Stars[40].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level14Star3")>0)
		{
			Stars[41].SetActive(true);
		}else
		{
			Stars[41].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level15Star1")>0)
		{
			Stars[42].SetActive(true);
		}else
		{
			Stars[42].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level15Star2")>0)
		{
			Stars[43].SetActive(true);
		}else
		{
			Stars[43].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level15Star3")>0)
		{
			Stars[44].SetActive(true);
		}else
		{
			Stars[44].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level16Star1")>0)
		{
			Stars[45].SetActive(true);
		}else
		{
			Stars[45].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level16Star2")>0)
		{
			Stars[46].SetActive(true);
		}else
		{
			Stars[46].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level16Star3")>0)
		{
			Stars[47].SetActive(true);
		}else
		{
			Stars[47].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level17Star1")>0)
		{
			Stars[48].SetActive(true);
		}else
		{
			Stars[48].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level17Star2")>0)
		{
			Stars[49].SetActive(true);
		}else
		{
			Stars[49].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level17Star3")>0)
		{
			Stars[50].SetActive(true);
		}else
		{
			Stars[50].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level18Star1")>0)
		{
			Stars[51].SetActive(true);
		}else
		{
			Stars[51].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level18Star2")>0)
		{
			Stars[52].SetActive(true);
		}else
		{
			Stars[52].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level18Star3")>0)
		{
			Stars[53].SetActive(true);
		}else
		{
			Stars[53].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level19Star1")>0)
		{
			Stars[54].SetActive(true);
		}else
		{
			Stars[54].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level19Star2")>0)
		{
			Stars[55].SetActive(true);
		}else
		{
			Stars[55].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level19Star3")>0)
		{
			Stars[56].SetActive(true);
		}else
		{
			Stars[56].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level20Star1")>0)
		{
			Stars[57].SetActive(true);
		}else
		{
			Stars[57].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level20Star2")>0)
		{
			Stars[58].SetActive(true);
		}else
		{
			Stars[58].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level20Star3")>0)
		{
			Stars[59].SetActive(true);
		}else
		{
			Stars[59].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level21Star1")>0)
		{
			Stars[60].SetActive(true);
		}else
		{
			Stars[60].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level21Star2")>0)
		{
			Stars[61].SetActive(true);
		}else
		{
			Stars[61].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level21Star3")>0)
		{
			Stars[62].SetActive(true);
		}else
		{
			Stars[62].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level22Star1")>0)
		{
			Stars[63].SetActive(true);
		}else
		{
			Stars[63].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level22Star2")>0)
		{
			Stars[64].SetActive(true);
		}else
		{
			Stars[64].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level22Star3")>0)
		{
			Stars[65].SetActive(true);
		}else
		{
			Stars[65].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level23Star1")>0)
		{
			Stars[66].SetActive(true);
		}else
		{
			Stars[66].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level23Star2")>0)
		{
			Stars[67].SetActive(true);
		}else
		{
			Stars[67].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level23Star3")>0)
		{
			Stars[68].SetActive(true);
		}else
		{
			Stars[68].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level24Star1")>0)
		{
			Stars[69].SetActive(true);
		}else
		{
			Stars[69].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level24Star2")>0)
		{
			Stars[70].SetActive(true);
		}else
		{
			Stars[70].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level24Star3")>0)
		{
			Stars[71].SetActive(true);
		}else
		{
			Stars[71].SetActive(false);
		}

		if (PlayerPrefs.GetInt("Level25Star1")>0)
		{
			Stars[72].SetActive(true);
		}else
		{
			Stars[72].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level25Star2")>0)
		{
			Stars[73].SetActive(true);
		}else
		{
			Stars[73].SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level25Star3")>0)
		{
			Stars[74].SetActive(true);
		}else
		{
			Stars[74].SetActive(false);
		}

	}
	/// <summary>
	/// Hides every menu panel, so each caller can then show exactly one. LoadingMenu and the sound
	/// buttons are not in this list and keep their current state.
	/// </summary>
	public void DisableAllObject()
	{
		MainMenu.SetActive(false);
		ExitMain.SetActive(false);
		SettingMenu.SetActive(false);
		trainSelection.SetActive(false);
		LevelSelection.SetActive(false);
		trainSelection.SetActive(false);
		UnsufficentCoins.SetActive(false);
		buyPopUp.SetActive(false);
		InappMenu.SetActive(false);
	}
}
