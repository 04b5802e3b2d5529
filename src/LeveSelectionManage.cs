using UnityEngine;

/// <summary>
/// One level button on the level select panel. GameManager shows both parts once the level is
/// unlocked.
/// </summary>
public class LeveSelectionManage : MonoBehaviour {
	public GameObject unlockedButton;
	public GameObject StarsObject;
}
