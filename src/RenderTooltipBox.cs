using UnityEngine;

public class RenderTooltipBox {

	private static GUIContent content = new GUIContent();

	/**
	 * Draws a box with the text beside the mouse pointer.
	 */
	public static void renderTextBox (Vector3 mousePosition, string text) {
		content.text = text;
		int lines = text.Split('\n').Length;
		GUI.Box (new Rect(mousePosition.x + 15, Screen.height - mousePosition.y, 250, lines * 20 + 10), content);
	}
}
