/*
 * Zooms this camera each frame by changing its field of view from scroll-wheel and key input, then
 * clamps it to 1–150 degrees.
 */
using UnityEngine;

public class ScrollWheelZoomScript : MonoBehaviour {

	public float zoomfactor = 15.0f;
	private float zDir;
	private float zoomstep = 0.2f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Mouse.disable) {
			return;
		}
		zDir = Input.GetAxis("Mouse ScrollWheel");
		if(zDir != 0) {
			// With the default factor, a scroll delta of 0.1 adds 1.5 degrees.
			camera.fieldOfView = camera.fieldOfView+zDir*zoomfactor;
		}
		if(Input.GetKey(KeyCode.Period) || Input.GetKey(KeyCode.KeypadPlus)) {
			// Each held frame changes the view by 0.2 * 15 / 4 = 0.75 degrees, so the zoom rate
			// follows the frame rate.
			camera.fieldOfView = camera.fieldOfView + -zoomstep * zoomfactor/4;
		}
		if(Input.GetKey(KeyCode.KeypadMinus) || Input.GetKey(KeyCode.Minus)) {
			camera.fieldOfView = camera.fieldOfView + zoomstep * zoomfactor/4;
		}
		if(camera.fieldOfView < 1) {
			camera.fieldOfView = 1;
		} else if(camera.fieldOfView > 150) {
			camera.fieldOfView = 150;
		}
	}
}
