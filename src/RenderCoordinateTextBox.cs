/*
 * Draws one shared GUI box in the lower-right screen corner and keeps its text. reset and
 * renderTextBox are called during GUI drawing; they create the rectangle on first use and fade it
 * out or in over 0.4 seconds. The other methods only set the text that the next draw shows.
 */
using UnityEngine;

public class RenderCoordinateTextBox  {

	static LTRect rectangle;
	private static GUIContent content = new GUIContent();

	public static void reset () {
		if(rectangle == null) {
			rectangle = new LTRect(Screen.width-145,Screen.height-50,130,45);
			rectangle.setAlpha(1);
		} 
		// Above 0.1 alpha a fade tween is started; once the alpha is at or below that, it snaps
		// straight to 0.
		if(rectangle.alpha > 0.1f){
			LeanTween.alpha(rectangle, 0f, 0.4f).setEase(LeanTweenType.easeOutQuad);
		} else {
			rectangle.setAlpha(0);
		}
		
		GUI.Box (rectangle.rect, content);
		GUI.color = new Color (1, 1, 1, 1);
	}
		
	public static void renderTextBox () {
		if(rectangle == null) {
			rectangle = new LTRect(Screen.width-145,Screen.height-50,130,45);
			rectangle.setAlpha(0);
		}
		if(rectangle.alpha < 0.9f){
			LeanTween.alpha(rectangle, 1f, 0.4f).setEase(LeanTweenType.easeOutQuad);
		} else {
			rectangle.setAlpha(1);
		}
		GUI.Box (rectangle.rect, content);
		GUI.color = new Color (1, 1, 1, 1);
	}
	
	public static void renderCoordinateTextBox (Vector3 starting, Vector3 width) {
		renderCoordinateTextBox(starting, width, Vector3.zero);
	}
	
	public static void renderCoordinateTextBox (Vector3 starting, Vector3 width, Vector3 height) {
		content.text = ObjectCoordinate.getDimensionsAsString(starting, width, height);
	}
	
	public static void renderHeightOfAccessory (Vector3 height) {
		// d is the absolute y of height times ten, rounded: y = 0.53 gives 5.3, which rounds to 5.
		// A result of exactly 2 is shown as 0.
		float d = Mathf.Round(Vector3.Distance(new Vector3(height.x, 0, height.z), height) * 10);
		if(d == 2) {
			d = 0;
		}
		string units = " cm";
		if(StartupWizard.us) {
			units = "\"";
			if(d > 0){
				d = Mathf.Round(d / Configuration.US_MEASURES_CONSTANT);
			}
		}		
		content.text = "Height: " + d + units;
	}
}
