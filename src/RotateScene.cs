/*
 * Turns the object it is attached to into a spinning grid platform. Each frame it sizes the object
 * from the wizard's width and length sliders at ten units per slider unit, picks the grid material
 * for the active profile toggle, and sets the texture tiling and offset. It also spins the object
 * about world up.
 */
using UnityEngine;

public class RotateScene : MonoBehaviour {

	private Vector3 scale;
	private Vector2 mainTextureScale;
	private Vector2 offset;
	
	// Use this for initialization
	void Start () {
		// Start applies the scale and tiling once, so the first frame already matches the sliders;
		// Update keeps them current after that.
		transform.localScale = new Vector3((StartupWizard.getWidthSliderValue() * 10), transform.localScale.y, (StartupWizard.getLengthSliderValue() * 10));
		renderer.material.mainTextureScale = new Vector2(StartupWizard.getWidthSliderValue(), StartupWizard.getLengthSliderValue());
	}
	
	// Update is called once per frame
	void Update () {
		scale = new Vector3((StartupWizard.getWidthSliderValue() * 10), transform.localScale.y, (StartupWizard.getLengthSliderValue() * 10));
		// The scale is assigned only when it changed.
		if(!transform.localScale.Equals(scale)) {
			transform.localScale = scale;
		}
		offset = new Vector2(0,0);
		if(StartupWizard.toggle10x10) {
			// After a material is assigned, the renderer's instance is named with a " (Instance)"
			// suffix. Comparing against that name keeps the material from being reassigned every
			// frame.
			if(!renderer.material.name.Equals(Configuration.grid10x10Material.name + " (Instance)")) {
				renderer.material = Configuration.grid10x10Material;
			}
			mainTextureScale = new Vector2(StartupWizard.getWidthSliderValue(), StartupWizard.getLengthSliderValue());
		} else if (StartupWizard.toggle15x15) {
			if(!renderer.material.name.Equals(Configuration.grid15x15Material.name + " (Instance)")) {
				renderer.material = Configuration.grid15x15Material;
			}
			// For 15x15, tiling is the slider value divided by 1.5, and the offset is that result
			// mod 3. A width of 6 gives tiling 4 and offset 1.
			mainTextureScale = new Vector2(StartupWizard.getWidthSliderValue()/1.5f, StartupWizard.getLengthSliderValue()/1.5f);
			float dx = StartupWizard.getWidthSliderValue()/1.5f%3;
			float dy = StartupWizard.getLengthSliderValue()/1.5f%3;
			offset = new Vector2(dx , dy);
		} else if (StartupWizard.toggle20x20) {
			if(!renderer.material.name.Equals(Configuration.grid20x20Material.name + " (Instance)")) {
				renderer.material = Configuration.grid20x20Material;
			}
			mainTextureScale = new Vector2(StartupWizard.getWidthSliderValue(), StartupWizard.getLengthSliderValue());
		} else {
			if(!renderer.material.name.Equals(Configuration.grid25x25Material.name + " (Instance)")) {
				renderer.material = Configuration.grid25x25Material;
			}
			mainTextureScale = new Vector2(StartupWizard.getWidthSliderValue(), StartupWizard.getLengthSliderValue());
		}
		renderer.material.mainTextureScale = mainTextureScale;
		renderer.material.mainTextureOffset = offset;
		
		// The spin is 20 degrees per second around world up, independent of frame rate.
		transform.Rotate(Vector3.up * Time.deltaTime * 20, Space.World);
	}
}
