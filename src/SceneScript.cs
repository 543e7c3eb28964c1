using UnityEngine;

/**
 * Script of the sketch's floor: applies the configuration and shows the button
 * that switches between the sketch and its rendition.
 */
public class SceneScript : MonoBehaviour {

	void Start () {
		Configuration.setup();
	}

	/**
	 * Sent by Rendition.RenderSketch when the floor is back to the sketch.
	 */
	void updateSceneDimensions () {
		Configuration.setup();
	}

	void OnGUI () {
		if(GUI.Button(new Rect(Screen.width - 110, 10, 100, 30), Configuration.getRenderButtonText())) {
			if(GlobalAbstraction.instance.isSketchMode()) {
				Rendition.RenderSceneWithRealXModules();
				GlobalAbstraction.instance.setApplicationMode(GlobalAbstraction.ApplicationMode.Render);
			} else {
				Rendition.RenderSketch();
				GlobalAbstraction.instance.setApplicationMode(GlobalAbstraction.ApplicationMode.Sketch);
			}
		}
	}
}
