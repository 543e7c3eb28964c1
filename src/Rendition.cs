/*
 * Swaps the sketch scene for product models and back. RenderSceneWithRealXModules walks every x
 * module and handles each visible cube, foot, segment module and connector in turn. For each one
 * it instantiates the prefab for the active StartupWizard toggle, places it at the sketch element,
 * hides the sketch element and adds the new object to GlobalAbstraction's rendered-objects list.
 * RenderSketch destroys the objects in that list and each module's parent, then calls
 * XSketchUtil.updateFlow. Each method also sets the camera background and the grid material for
 * its own mode.
 */
using UnityEngine;
using System.Collections;

public class Rendition {

	/**
	 * Render the scene where the x modules are the products.
	 */
	public static void RenderSceneWithRealXModules () {
		XModule[] xmodules = GlobalAbstraction.instance.getAllXModules();
		for(int i = 0; i < xmodules.Length; i++) {
			renderXModule(xmodules[i]);
		}

		
		// Only the first camera in Camera.allCameras gets the new background colour.
		Camera.allCameras[0].backgroundColor = Configuration.RENDER_WORLD_BACKGROUND_COLOR;
		// GameObject.Find returns null when no object has this name, and reading renderer from it
		// then throws NullReferenceException.
		GameObject grid = GameObject.Find(Configuration.SCENE_CONST);
		grid.renderer.material = Configuration.render_scene_material;
	}
	
	public static void RenderSketch () {
		XModule[] xmodules = GlobalAbstraction.instance.getAllXModules();
		for(int i = 0; i < xmodules.Length; i++) {
			// Destroying the parent also destroys every object under it in the hierarchy.
			Object.Destroy(xmodules[i].getParent());
		}
		foreach (GameObject instantiated in GlobalAbstraction.getRenderedObjectsList()) {
			Object.Destroy(instantiated);
		}
		XSketchUtil.updateFlow();
		
		Camera.allCameras[0].backgroundColor = Configuration.WORLD_BACKGROUND_COLOR;
		GameObject grid = GameObject.Find(Configuration.SCENE_CONST);
		grid.renderer.material = Configuration.sketch_scene_material;
		// With the default SendMessage options, Unity logs an error if no component on the grid
		// has updateSceneDimensions.
		grid.SendMessage("updateSceneDimensions");
	}
	
	private static void renderXModule (XModule xmodule) {
		xmodule.getParent().transform.RotateAround(xmodule.getConfiguration().getObjectCoordinate().getStartingPoint(), Vector3.up, xmodule.getRotationAngle()*-1);
		// Cubes and feet go under this container, which is turned with the module at the end.
		// Segment modules and connectors go under the module's rendering parent instead.
		GameObject staged = new GameObject();
		staged.transform.position = xmodule.getParent().transform.position;
	
		ArrayList cubeList = XModuleUtils.getCubesAsList(xmodule);
		foreach (Cube cube in cubeList) {	
			// Each rendered cube is hidden below, so calling this again on the same module skips
			// cubes that were already rendered instead of duplicating them.
			if(!cube.isVisible()) {
				continue;
			}
			GameObject rightCube;
			// The toggles are checked in a fixed order: 10x10 before 15x15 before 20x20, and the
			// techwire prefab is used when none of them is set. Every cube prefab gets a 0.1
			// scale.
			if(StartupWizard.toggle10x10) {
				rightCube = (GameObject) Object.Instantiate(Configuration.crosswire_cube);
				rightCube.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
			} else if (StartupWizard.toggle15x15) {
				rightCube = (GameObject) Object.Instantiate(Configuration.oem_cube);
				rightCube.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
			}  else if (StartupWizard.toggle20x20) {
				rightCube = (GameObject) Object.Instantiate(Configuration.trusswire_cube);
				rightCube.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
			} else {
				rightCube = (GameObject) Object.Instantiate(Configuration.techwire_cube);
				rightCube.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
			}
			
			rightCube.transform.parent = staged.transform;
			
			Vector3 cubePosition = cube.getElement().transform.position;
			Vector3 position;
			
			// The cube is lowered by half of its scale times the profile number. For 10x10 that is
			// 0.1 × 10 / 2 = 0.5 units, for 15x15 it is 0.75 and for the default it is 1.25. The
			// 20x20 cube keeps the element's height.
			if(StartupWizard.toggle10x10) {
				position = new Vector3(cubePosition.x, cubePosition.y - (rightCube.transform.localScale.x * 10)/2, cubePosition.z);
			} else if (StartupWizard.toggle15x15) {
				position = new Vector3(cubePosition.x, cubePosition.y - (rightCube.transform.localScale.x * 15)/2, cubePosition.z);
			} else if (StartupWizard.toggle20x20) {
				position = new Vector3(cubePosition.x, cubePosition.y, cubePosition.z);
			} else {
				position = new Vector3(cubePosition.x, cubePosition.y - (rightCube.transform.localScale.x * 25)/2, cubePosition.z);
			}
			
			rightCube.transform.position = position;
			cube.setVisible(false);
			GlobalAbstraction.getRenderedObjectsList().Add(rightCube);
			
			if(cube.hasFoot()) {
				Foot foot = cube.getFoot();
				
				GameObject xmodule_foot;
				if(StartupWizard.toggle10x10) {
					// Small feet keep the prefab's orientation; every larger foot is turned 90
					// degrees about y.
					if(foot.getFootSize().Equals(Configuration.Footsize.SMALL)) {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.crosswire_foot_16x16);
					} else {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.crosswire_foot_16x60);
						xmodule_foot.transform.Rotate(new Vector3(0,90,0));
					}
				} else if (StartupWizard.toggle15x15) {
					if(foot.getFootSize().Equals(Configuration.Footsize.SMALL)) {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.oem_foot_20x20);
					} else {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.oem_foot_20x60);
						xmodule_foot.transform.Rotate(new Vector3(0,90,0));
					}
				}  else if (StartupWizard.toggle20x20) {
					if(foot.getFootSize().Equals(Configuration.Footsize.SMALL)) {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.trusswire_foot_20x20);
					} else {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.trusswire_foot_20x60);
						xmodule_foot.transform.Rotate(new Vector3(0,90,0));
					}
				} else {
					if(foot.getFootSize().Equals(Configuration.Footsize.SMALL)) {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.techwire_foot_20x20);
					} else {
						xmodule_foot = (GameObject) Object.Instantiate(Configuration.techwire_foot_20x60);
						xmodule_foot.transform.Rotate(new Vector3(0,90,0));
					}
				} 
	
				xmodule_foot.transform.parent = staged.transform;
				// The container still has an identity transform at this point, so a local scale of
				// 0.1 equals a world scale of 0.1.
				xmodule_foot.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
					
				Vector3 f_position = foot.getElement().transform.position;
				// The foot sits 0.05 units below its sketch element.
				Vector3 vec = new Vector3(f_position.x, f_position.y - 0.05f, f_position.z);
				xmodule_foot.transform.position = vec;
				foot.setVisible(false);
				GlobalAbstraction.getRenderedObjectsList().Add(xmodule_foot);
			}
		}
		if(xmodule.getBottomSegment() != null) {
			// For modules, the bottom and top segments count as horizontal, while the left, right
			// and both column segments count as vertical.
			renderModules(xmodule.getBottomSegment().getModules(), true, xmodule.getRenderingParent());
		}
		if(xmodule.getTopSegment() != null) {
			renderModules(xmodule.getTopSegment().getModules(), true, xmodule.getRenderingParent());
		}
		if(xmodule.getLeftSegment() != null) {
			renderModules(xmodule.getLeftSegment().getModules(), false, xmodule.getRenderingParent());
		}
		if(xmodule.getRightSegment() != null) {
			renderModules(xmodule.getRightSegment().getModules(), false, xmodule.getRenderingParent());
		}
		
		if(xmodule.getColumnSegment1() != null) {
			renderModules(xmodule.getColumnSegment1().getModules(), false, xmodule.getRenderingParent());
		}
		if(xmodule.getColumnSegment2() != null) {
			renderModules(xmodule.getColumnSegment2().getModules(), false, xmodule.getRenderingParent());
		}

		
		// The connectors use the opposite flag to the modules: bottom and top pass false, so
		// renderConnectors turns their prefab 270 degrees about z, and the side and column
		// segments pass true.
		if(xmodule.getBottomSegment() != null) {
			renderConnectors(xmodule.getBottomSegment().getConnectors(), false, xmodule.getRenderingParent());
		}
		if(xmodule.getTopSegment() != null) {
			renderConnectors(xmodule.getTopSegment().getConnectors(), false, xmodule.getRenderingParent());
		}
		if(xmodule.getLeftSegment() != null) {
			renderConnectors(xmodule.getLeftSegment().getConnectors(), true, xmodule.getRenderingParent());
		}
		if(xmodule.getRightSegment() != null) {
			renderConnectors(xmodule.getRightSegment().getConnectors(), true, xmodule.getRenderingParent());
		}
		
		if(xmodule.getColumnSegment1() != null) {
			renderConnectors(xmodule.getColumnSegment1().getConnectors(), true, xmodule.getRenderingParent());
		}
		if(xmodule.getColumnSegment2() != null) {
			renderConnectors(xmodule.getColumnSegment2().getConnectors(), true, xmodule.getRenderingParent());
		}
		
		// The two 3D labels are hidden only when both of them exist.
		if(xmodule.get3DTextBack() != null && xmodule.get3DTextFront() != null) {
			xmodule.get3DTextBack().renderer.enabled = false;
			xmodule.get3DTextFront().renderer.enabled = false;
		}

		xmodule.getParent().transform.RotateAround(xmodule.getConfiguration().getObjectCoordinate().getStartingPoint(), Vector3.up, xmodule.getRotationAngle());
		// The container is turned by the same angle about the same point, so the cubes and feet
		// line up with the module that was turned back.
		staged.transform.RotateAround(xmodule.getConfiguration().getObjectCoordinate().getStartingPoint(), Vector3.up, xmodule.getRotationAngle());
	}
	
	/// <summary>
	/// The product family follows the same toggle order as the cubes, with techwire as the
	/// fallback.
	/// </summary>
	private static GameObject getNewRenderedObject(float directedSize) {
		if(StartupWizard.toggle10x10) {
			return getNewCrosswireObject(directedSize);
		} else if(StartupWizard.toggle15x15) {
			return getNewOEMObject (directedSize);
		} else if(StartupWizard.toggle20x20) {
			return getNewTrusswireObject (directedSize);
		} else {
			return getNewTechwireObject (directedSize);
		}
	}

	private static GameObject getNewCrosswireObject (float directedSize) { 
		// The prefab is looked up by length in tenths, rounded: a length of 3.0 gives 30 and loads
		// "Crosswire/Crosswire_30 cm". Resources.Load returns null when no asset matches, so a
		// prefab must exist for every length that is used. The Crosswire and Trusswire names have
		// a space before "cm"; the OEM and Techwire names do not.
		int prefabSize = Mathf.RoundToInt(directedSize*10);
		GameObject newRendered = (GameObject) Object.Instantiate(Resources.Load("Crosswire/Crosswire_" + prefabSize + " cm"));
		newRendered.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
		return newRendered;
	}
	
	private static GameObject getNewTrusswireObject (float directedSize) { 
		int prefabSize = Mathf.RoundToInt(directedSize*10);
		GameObject newRendered = (GameObject) Object.Instantiate(Resources.Load("Trusswire/Trusswire_" + prefabSize + " cm"));
		newRendered.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
		return newRendered;
	}
	
	private static GameObject getNewOEMObject (float directedSize) { 
		int prefabSize = Mathf.RoundToInt(directedSize*10);
		GameObject newRendered = (GameObject) Object.Instantiate(Resources.Load("OEM/OEM_" + prefabSize + "cm"));
		newRendered.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
		return newRendered;
	}
	
	private static GameObject getNewTechwireObject (float directedSize) { 
		int prefabSize = Mathf.RoundToInt(directedSize*10);
		GameObject newRendered = (GameObject) Object.Instantiate(Resources.Load("Techwire/Techwire_" + prefabSize + "cm"));
		newRendered.transform.localScale = new Vector3(0.1F, 0.1F, 0.1F);
		return newRendered;
	}


	private static void renderModules (Module[] modules, bool horizontal, GameObject renderingParent) {
		// Hidden modules are skipped, and each rendered module is hidden, so already rendered
		// modules are not rendered again.
		foreach(Module mod in modules) {
			if(!mod.isVisible()) {
				continue;
			}
			GameObject rightModule = null;
			float directedSize = 0;
			// Horizontal modules take their length from x scale and get a prefab turned 270
			// degrees about z. Vertical modules take their length from y scale.
			if(horizontal) {
				directedSize = mod.getElement().transform.localScale.x;
				rightModule = getNewRenderedObject(directedSize);
				rightModule.transform.Rotate(new Vector3(0,0,270));
			} else {
				directedSize = mod.getElement().transform.localScale.y;
				rightModule = getNewRenderedObject(directedSize);	
			}
			rightModule.transform.parent = renderingParent.transform;
			
			Vector3 moduleLocation = mod.getElement().transform.position;
			Vector3 position;
			// The prefab is placed at the element's centre minus half its length along that axis.
			// A length of 3 centred at x = 5 is placed at x = 3.5.
			if(horizontal) {
				position = new Vector3(moduleLocation.x - directedSize/2, moduleLocation.y, moduleLocation.z);
			} else {
				position = new Vector3(moduleLocation.x, moduleLocation.y - directedSize/2, moduleLocation.z);
			}
			rightModule.transform.position = position;
			mod.setVisible(false);
			GlobalAbstraction.getRenderedObjectsList().Add(rightModule);
		}
	}
	
	private static void renderConnectors (Connector[] connectors, bool horizontal, GameObject renderingParent) {
		foreach(Connector connector in connectors) {
			if(!connector.isVisible()) {
				continue;
			}
			// Every family uses the crosswire connector prefab, scaled 0.1, 0.15, 0.2 or 0.25 by
			// toggle. If no toggle is set, the prefab keeps its own scale.
			GameObject rightConnector = (GameObject) Object.Instantiate(Configuration.crosswire_connector);
			if(StartupWizard.toggle10x10) {
				rightConnector.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			} else if (StartupWizard.toggle15x15) {
				rightConnector.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
			} else if (StartupWizard.toggle20x20) {
				rightConnector.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
			} else if (StartupWizard.toggle25x25) {
				rightConnector.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
			}
			if(!horizontal) {
				rightConnector.transform.Rotate(new Vector3(0,0,270));
			}
			rightConnector.transform.parent = renderingParent.transform;
			
			Vector3 connectorLocation = connector.getElement().transform.position;
			Vector3 position;
			// The offsets are 0.1, 0.125 and 0.15 for 10x10, 15x15 and 20x20, and 0.175 otherwise.
			// They are subtracted from y for horizontal connectors and from x for vertical ones.
			if(StartupWizard.toggle10x10) {
				if(horizontal) {
					position = new Vector3(connectorLocation.x, connectorLocation.y - 0.1f, connectorLocation.z);
				} else {
					position = new Vector3(connectorLocation.x - 0.1f, connectorLocation.y, connectorLocation.z);
				}
			} else if (StartupWizard.toggle15x15) {
				if(horizontal) {
					position = new Vector3(connectorLocation.x, connectorLocation.y - 0.125f, connectorLocation.z);
				} else {
					position = new Vector3(connectorLocation.x - 0.125f, connectorLocation.y, connectorLocation.z);
				}
			} else if (StartupWizard.toggle20x20) {
				if(horizontal) {
					position = new Vector3(connectorLocation.x, connectorLocation.y - 0.15f, connectorLocation.z);
				} else {
					position = new Vector3(connectorLocation.x - 0.15f, connectorLocation.y, connectorLocation.z);
				}
			} else {
				if(horizontal) {
					position = new Vector3(connectorLocation.x, connectorLocation.y - 0.175f, connectorLocation.z);
				} else {
					position = new Vector3(connectorLocation.x - 0.175f, connectorLocation.y, connectorLocation.z);
				}
			}
			
			rightConnector.transform.position = position;
			connector.setVisible(false);
			GlobalAbstraction.getRenderedObjectsList().Add(rightConnector);
		}
	}
}
