using UnityEngine;

public class InputManager : MonoBehaviour {
	public static event System.Action<float, float> MouseMoved;

	// Reports the mouse's movement each frame while the button is held.
	void Update () {
		if (Input.GetMouseButton(0) && MouseMoved != null)
		{
			MouseMoved(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
		}
	}
}
