/*
 * Pans the object it is attached to within its own plane while the right mouse button is held.
 * While panning, it claims the shared mouse-drag module as TranslateScene, and it sets that module
 * back to None after the button is released.
 */
using UnityEngine;
public class TranslateScript : MonoBehaviour {

	private float xdir;
	private float ydir;
	private float speed = 2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Mouse.disable || MouseDragUtil.filterMouseDrag(MouseDragUtil.MouseDragModule.TranslateScene)) {
			return;
		}
		if(Input.GetMouseButton(Configuration.RIGHT_MOUSE_BUTTON)) {
			GlobalAbstraction.instance.setMouseDragModule(MouseDragUtil.MouseDragModule.TranslateScene);
			ydir = Input.GetAxis("Mouse Y");
			xdir = Input.GetAxis("Mouse X");
			// The object moves opposite to the mouse motion, at two units per unit of axis input.
			transform.Translate(-xdir*speed, -ydir*speed, 0, Space.Self);
		} else if(GlobalAbstraction.instance.getMouseDragModule().Equals(MouseDragUtil.MouseDragModule.TranslateScene)) {
			GlobalAbstraction.instance.setMouseDragModule(MouseDragUtil.MouseDragModule.None);
		}
	}
}
