using UnityEngine;

/// <summary>
/// The driver's controls on the train's track. InGameControler reads the target speed and
/// direction from the ZenFulcrum Track on the track object.
/// </summary>
public class SpeedHandler : MonoBehaviour {
	public static SpeedHandler Instance;
	public GameObject track;
	public bool reversebuttoncall;
	public GameObject ReverseDirectionShowTuto;

	void Awake () {
		Instance = this;
	}

	// Stops the train when the time is out.
	public void gameoverTime () {
		track.GetComponent<ZenFulcrum.Track.Track>().acceleration.targetSpeed = 0;
	}
}
