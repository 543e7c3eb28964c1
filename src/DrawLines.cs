/*
 * Points a game object's line renderer along one straight segment, or empties it so no line is
 * drawn.
 */
using UnityEngine;

public class DrawLines {

	public static void drawLine (GameObject gameObject, Vector3 startPoint, Vector3 endPoint) { 
	    // The object's renderer must be a LineRenderer, or this cast throws.
	    LineRenderer lineRenderer = (LineRenderer) gameObject.renderer;
    	lineRenderer.SetVertexCount (2); 
    	lineRenderer.SetPosition (0, startPoint);
    	lineRenderer.SetPosition (1, endPoint);
	}
	
	public static void clearLines (GameObject gameObject) {
		LineRenderer lineRenderer = (LineRenderer) gameObject.renderer;
		lineRenderer.SetVertexCount(0);
	}
}
