using UnityEngine;
using UnityEngine.UI;

public class SoundButton : MonoBehaviour {
	public Sprite SoundOnSprite;
	public Sprite SoundOffSprite;

	/// <summary>
	/// Shows the "on" sprite for 0 and the "off" sprite for 1, as SoundONOFF stores them.
	/// </summary>
	public void setSoundButtonTexture (int soundONOFF) {
		if (soundONOFF == 0)
		{
			GetComponent<Image>().sprite = SoundOnSprite;
		}
		else
		{
			GetComponent<Image>().sprite = SoundOffSprite;
		}
	}
}
