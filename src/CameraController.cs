/*
 * Spins this object from mouse motion: deltas from InputManager.MouseMoved add to two rates, which
 * each frame decay toward zero and are added to the euler angles.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

    [SerializeField]
    [Range(0f,1f)]
    private float _lerpRate;

     private float _xRotation;
    private float   _yRotation;

    private void Rotate (float xMovement, float yMovement)
    {
        _xRotation = _xRotation + xMovement;
        _yRotation = _yRotation + yMovement;
        
    }

	// Use this for initialization
	void Start () {

        InputManager.MouseMoved += Rotate;

    }
	
	// Update is called once per frame
	void Update () {

        // At _lerpRate 0.5 a rate of 8 falls to 4, then 2; at 1 it is cleared before use.
        _xRotation = Mathf.Lerp(_xRotation, 0f, _lerpRate);
        _yRotation = Mathf.Lerp(_yRotation, 0f, _lerpRate);

        transform.eulerAngles += new Vector3(0f, _xRotation, -_yRotation);
	}

    private void OnDestroy()
    {
        InputManager.MouseMoved -= Rotate;
    }
}
