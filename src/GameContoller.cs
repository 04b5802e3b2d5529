using UnityEngine;

/// <summary>
/// The saved game state, shared by both scenes. It is loaded from PlayerPrefs once and lives
/// through scene loads; the copy in a reloaded main menu destroys itself.
/// </summary>
public class GameContoller : MonoBehaviour {
	// 0 is on, 1 is off.
	public int SoundONOFF;
	public int totalCoin;
	public int UnlockedLevelNo;
	public int CurrentLevelNo;
	public int istutorialComplite;

	private static GameContoller _instance;
	public static GameContoller SharedInstance {
		get {
			if (_instance == null) {
				_instance = GameObject.FindObjectOfType (typeof(GameContoller)) as GameContoller;
			}
			return _instance;
		}
	}

	void Awake () {
		if (SharedInstance != this)
		{
			Destroy(gameObject);
			return;
		}
		DontDestroyOnLoad(gameObject);
		SoundONOFF = PlayerPrefs.GetInt("SoundONOFF");
		totalCoin = PlayerPrefs.GetInt("totalCoin");
		// Level 1 is open when nothing is saved.
		UnlockedLevelNo = PlayerPrefs.GetInt("UnlockedLevelNo", 1);
		CurrentLevelNo = PlayerPrefs.GetInt("CurrentLevelNo");
		istutorialComplite = PlayerPrefs.GetInt("istutorialComplite");
	}

	/// <summary>
	/// Adds coins, or takes them away when negative, and saves the total.
	/// </summary>
	public void AddCoins (int coins) {
		totalCoin = totalCoin + coins;
		PlayerPrefs.SetInt("totalCoin", totalCoin);
	}
}
