/*
 * Holds the application's settings as mutable static fields: UI strings, names of scene objects
 * and resources, materials and prefabs loaded from Resources, colours read from those materials,
 * and size limits. The loads and colour reads run during static initialization, the first time any
 * member of the class is touched. setup() copies the choices made in StartupWizard into the
 * current module size, grid alignment, banner spacer and sketch title, and then resizes and
 * retextures the scene grid. setup() therefore needs the wizard values in place and the scene grid
 * object present before it is called. The create and get methods instantiate prefabs from
 * Resources by name, while getDummyCube and getLineRenderers build their objects once and cache
 * them in static fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Configuration
{
    public enum Footsize { SMALL, LARGE };

    //Custom images.
    public static Texture2D xsketchLogo = null;
    public static Texture2D xmoduleLogo = null;

    public static GUISkin fileDialogSkin;

    public static String VERSION = "3.4.2";
    /// <summary>
    /// These match the button indices Unity's Input.GetMouseButton family uses: 0 for the primary
    /// (left) button and 1 for the secondary (right) one.
    /// </summary>
    public static int LEFT_MOUSE_BUTTON = 0;
    public static int RIGHT_MOUSE_BUTTON = 1;

    /* GameObject names */
    public static String SCENE_CONST = "Scene";
    /// <summary>
    /// SCENE_CONST and this value are looked up with GameObject.Find in setup, so the scene objects
    /// must carry exactly these names.
    /// </summary>
    public static String INVISIBLE_SCENE_CONST = "InvisibleScene";
    /// <summary>
    /// The two connector strings also serve as Resources paths in createHorizontalConnector and
    /// createVerticalConnector, so a matching prefab must exist under a Resources folder.
    /// </summary>
    public static String HORIZONTAL_CONNECTOR = "HorizontalConnector";
    public static String VERTICAL_CONNECTOR = "VerticalConnector";
    /// <summary>
    /// The four foot strings are passed to Resources.Load by the createSmallFoot and
    /// createLargeFoot methods, so each string must name a prefab under a Resources folder.
    /// </summary>
    public static String FOOT_16x16 = "Foot16x16";
    public static String FOOT_16x60 = "Foot16x60";
    public static String FOOT_20x20 = "Foot22x22";
    public static String FOOT_20x60 = "Foot20x60";

    /*wizard names*/
    public static String WIZARD_LEVEL_NAME = "startupWizard";
    public static String XMODULE_LEVEL_NAME = "xmoduleLevel";

    /*Materials*/
    public static Material cubeMaterial = (Material)Resources.Load("CubeMaterial");
    /// <summary>
    /// Resources.Load returns null for a path it cannot find, and casting null to Material
    /// succeeds, so a missing asset leaves its field null rather than failing here.
    /// </summary>
    public static Material cubeMaterialVertical = (Material)Resources.Load("CubeMaterialVertical");
    public static Material cubeMaterialHorizontal = (Material)Resources.Load("CubeMaterialHorizontal");
    public static Material canvasMaterial = (Material)Resources.Load("CanvasMaterial");
    public static Material selectionColorMaterial = (Material)Resources.Load("SelectionColorMaterial");
    public static Material hightlightMaterial = (Material)Resources.Load("HighlightMaterial");
    public static Material hightlightEndMaterial = (Material)Resources.Load("HighlightEndMaterial");
    public static Material backgroundMaterial = (Material)Resources.Load("BackgroundMaterial");
    public static Material worldBackgroundMaterial = (Material) Resources.Load("WorldBackgroundMaterial");
    public static Material renderWorldBackgroundMaterial = (Material)Resources.Load("RenderWorldBackgroundMaterial");
    public static Material sketch_scene_material = (Material)Resources.Load("SketchSceneMaterial");
    public static Material render_scene_material = (Material)Resources.Load("RenderSceneMaterial"); 
    public static Material startButtonHightlightMaterial1 = (Material)Resources.Load("startButtonHightlightMaterial1"); 
    public static Material startButtonHightlightMaterial2 = (Material)Resources.Load("startButtonHightlightMaterial2"); 

    /// <summary>
    /// setup() assigns one of these four grid materials to the scene grid, chosen by whichever
    /// system toggle is set in StartupWizard.
    /// </summary>
    public static Material grid10x10Material = (Material)Resources.Load("SketchSceneMaterial10x10");
    public static Material grid15x15Material = (Material)Resources.Load("SketchSceneMaterial15x15");
    public static Material grid20x20Material = (Material)Resources.Load("SketchSceneMaterial20x20");
    public static Material grid25x25Material = (Material)Resources.Load("SketchSceneMaterial25x25");


    /*Models*/ 
    public static GameObject crosswire_cube = (GameObject)Resources.Load("Crosswire/Crosswire_cube");
    /// <summary>
    /// These fields hold the loaded prefab assets, not scene objects; a caller must Instantiate one
    /// to place it in the scene.
    /// </summary>
    public static GameObject crosswire_connector = (GameObject)Resources.Load("Crosswire/Crosswire_connector");
    public static GameObject crosswire_foot_16x16 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x16cm");
    public static GameObject crosswire_foot_16x60 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x60cm");

    public static GameObject trusswire_cube = (GameObject)Resources.Load("Trusswire/Trusswire_cube");
    public static GameObject trusswire_connector = (GameObject)Resources.Load("Trusswire/Trusswire_connector");
    public static GameObject trusswire_foot_20x20 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x16cm");
    public static GameObject trusswire_foot_20x60 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x60cm");
   
    public static GameObject oem_cube = (GameObject)Resources.Load("OEM/OEM_cube");
    public static GameObject oem_connector = (GameObject)Resources.Load("OEM/OEM_connector");
    public static GameObject oem_foot_20x20 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x16cm");
    public static GameObject oem_foot_20x60 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x60cm");

    public static GameObject techwire_cube = (GameObject)Resources.Load("Techwire/Techwire_cube");
    public static GameObject techwire_connector = (GameObject)Resources.Load("Techwire/Techwire_connector");
    public static GameObject techwire_foot_20x20 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x16cm");
    public static GameObject techwire_foot_20x60 = (GameObject)Resources.Load("Crosswire/Crosswire_foot_16x60cm");

    /*Colors*/
    public static Color SELECTION_COLOR = selectionColorMaterial.color;
    /// <summary>
    /// C# runs static field initializers in textual order, so the materials above are loaded before
    /// these colours are read from them. If any of those materials is missing, reading .color
    /// throws during type initialization, and every later use of the class fails.
    /// </summary>
    public static Color FRAME_COLOR = cubeMaterial.color;
    public static Color CANVAS_COLOR = canvasMaterial.color;
    public static Color HIGHLIGHT_COLOR1 = hightlightEndMaterial.color;
    public static Color HIGHLIGHT_COLOR2 = hightlightMaterial.color;
    public static Color LINE_COLOR = Color.yellow;
    public static Color BACKGROUND_COLOR = backgroundMaterial.color;
    public static Color WORLD_BACKGROUND_COLOR = worldBackgroundMaterial.color;
    public static Color RENDER_WORLD_BACKGROUND_COLOR = renderWorldBackgroundMaterial.color;
    public static Color START_BUTTON_HIGHLIGHT_COLOR1 = startButtonHightlightMaterial1.color;
    public static Color START_BUTTON_HIGHLIGHT_COLOR2 = startButtonHightlightMaterial2.color;
    /// <summary>
    /// Color is a struct, so this field copies LINE_COLOR once at initialization; later changes to
    /// either field do not affect the other. getLineRenderers reads this copy.
    /// </summary>
    public static Color lineColor = LINE_COLOR;

    /*tooltips*/
    public static String BOTTOM_TOOLTIP = "Move Module:\n\nLeft click and hold the mouse\nbutton down to move the module";
    public static String CANVAS_TOOLTIP = "Delete Module:\nLeft click on banner to select\nand then press delete\nDelete Banner: Clik on banner to select\nand the press 'B'";
    public static String TOP_TOOLTIP = "Adjust heigth: Left click and hold\nBuild new module:\nClick to build a new module on top\nToggle Banner:\nRight click to delete/add banner";
    public static String RIGHT_TOOLTIP = "Adjust width:\nLeft click and hold while dragging\nto adjust width";
    public static String LEFT_TOOLTIP = "Adjust width:\nLeft click and hold while dragging\nto adjust width";
    public static String LOWER_RIGHT_TOOLTIP = "Add module:\nLeft click to start building";
    public static String LOWER_LEFT_TOOLTIP = "Add module:\nLeft click to start building";
    public static String ACCESSORIES_TOOLTIP = "Left click and drag\nmoves object on the floor.\nRight click and drag moves object up/down\nRight click rotates object 90 degrees";
    
    /*Material List names*/
    public static String MATERIAL_LIST_MODULES_LABEL = "Modules";
    public static String MATERIAL_LIST_CUBES_LABEL = "Cubes";
    public static String MATERIAL_LIST_CONNECTORS_LABEL = "Connectors";
    public static String MATERIAL_LIST_SMALL_FEET_CROSSWIRE_LABEL = "16x16 Feet";
    public static String MATERIAL_LIST_SMALL_FEET_CROSSWIRE_LABEL_US = "6x6\" Feet";
    public static String MATERIAL_LIST_LARGE_FEET_CROSSWIRE_LABEL = "16x60 Feet";
    public static String MATERIAL_LIST_LARGE_FEET_CROSSWIRE_LABEL_US = "6x24\" Feet";
    
    public static String MATERIAL_LIST_SMALL_FEET_TRUSSWIRE_LABEL = "20x20 Feet";
    public static String MATERIAL_LIST_SMALL_FEET_TRUSSWIRE_LABEL_US = "7.5x7.5\" Feet";
    public static String MATERIAL_LIST_LARGE_FEET_TRUSSWIRE_LABEL = "20x60 Feet";
    public static String MATERIAL_LIST_LARGE_FEET_TRUSSWIRE_LABEL_US = "7.5x28\" Feet";

    public static String MATERIAL_LIST_SMALL_FEET_OEM_LABEL = "20x20 Feet";
    public static String MATERIAL_LIST_SMALL_FEET_OEM_LABEL_US = "7.5x7.5\" Feet";
    public static String MATERIAL_LIST_LARGE_FEET_OEM_LABEL = "20x60 Feet";
    public static String MATERIAL_LIST_LARGE_FEET_OEM_LABEL_US = "7.5x28\" Feet";

    public static String MATERIAL_LIST_SMALL_FEET_TECHWIRE_LABEL = "20x20 Feet";
    public static String MATERIAL_LIST_SMALL_FEET_TECHWIRE_LABEL_US = "7.5x7.5\" Feet";
    public static String MATERIAL_LIST_LARGE_FEET_TECHWIRE_LABEL = "20x60 Feet";
    public static String MATERIAL_LIST_LARGE_FEET_TECHWIRE_LABEL_US = "7.5x28\" Feet";

    public static String MATERIAL_LIST_BANNERS_LABEL = "Banners";
	public static String MATERIAL_LIST_ACCESSORIES_LABEL = "Accessories";


    /*sketch wizard -  title*/
    public static String WIZARD_HOW_TO_TITLE = "<B>HOW TO X-SKETCH?</B>\nclick for a short introduction";
    public static String WIZARD_INFO_TITLE = "      CONFIGURATION";
    /// <summary>
    /// The &lt;b&gt; tags are Unity rich-text markup and appear bold only where the GUI style that
    /// draws them has rich text enabled.
    /// </summary>
    public static String WIZARD_DIMENSION_TITLE_TEXT = "<b>1. enter dimension</b>";
    public static String WIZARD_CHOOSE_SYSTEM_TYPE_TEXT = "<b>2. choose system</b>";
    /*sketch wizard - dimension*/
    public static String WIZARD_LENGTH_TEXT = "length (m)";
    public static String WIZARD_LENGTH_TEXT_US = "length (in)";
    public static String WIZARD_WIDTH_TEXT = "width (m)";
    public static String WIZARD_WIDTH_TEXT_US = "width (in)";
    public static String WIZARD_SQUAREFEET_TEXT = "Size (m²):  ";
    public static String WIZARD_SQUAREFEET_TEXT_US = "Size (in²):  ";
    /*sketch wizard - pillar type*/
    public static String WIZARD_TYPE_OF_SYSTEM_10_X_10 = "CROSSwire 10x10cm";
    public static String WIZARD_TYPE_OF_SYSTEM_10_X_10_US = "CROSSwire 4\" x 4\"";

    public static String WIZARD_TYPE_OF_SYSTEM_15_X_15 = "EXPOwire 15x15cm";
    public static String WIZARD_TYPE_OF_SYSTEM_15_X_15_US = "EXPOwire 6\" x 6\"";

    public static String WIZARD_TYPE_OF_SYSTEM_20_X_20 = "TRUSSwire 20x20cm";
    public static String WIZARD_TYPE_OF_SYSTEM_20_X_20_US = "TRUSSwire 8\" x 8\"";

    public static String WIZARD_TYPE_OF_SYSTEM_25_X_25 = "TECHwire 25x25cm";
    public static String WIZARD_TYPE_OF_SYSTEM_25_X_25_US = "TECHwire 10\" x 10\"";

    public static String WIZARD_CHOOSE_MAX_LENGTH_TEXT = "<b>3. enter max. length of module</b>";
    /*sketch wizard - max module length text*/
    public static String WIZARD_MAX_LENGTH_TEXT = "length (cm)";
    public static String WIZARD_MAX_LENGTH_TEXT_US = "length (in)";
    /*sketch wizard - metric outputs  text*/
    public static String WIZARD_CHOOSE_UNITS_TEXT = "<b>4. choose units</b>";
    public static String WIZARD_METRIC_UNITS_TEXT = "Metric";
    public static String WIZARD_US_UNITS_TEXT = "US";
    /*sketch wizard - sketch title*/
    public static String WIZARD_SKETCH_TITLE_TEXT = "<b>5. Enter Sketch Title</b>";
    /*sketch wizard - go button*/
    public static String WIZARD_EXIT = "<b>start building</b>";

    /*list of materials type*/
    public static String LIST_OF_MATERIALS_CROSSWIRE_SYSTEM = "CROSSwire";
    public static String LIST_OF_MATERIALS_OEM_SYSTEM = "EXPOwire";
    public static String LIST_OF_MATERIALS_TRUSSWIRE_SYSTEM = "TRUSSwire";
    public static String LIST_OF_MATERIALS_TECHWIRE_SYSTEM = "TECHwire";

    /*validation label - move module*/
    public static String VALIDATION_OUTSIDE_BOUNDING_BOX = "Position is outside of scene";
    public static String VALIDATION_COLLISION_WITH_OTHER_OBJECTS = "Module collides with another module";
    public static String VALIDATION_POSITION_EXCEEDS_MAX_MODULE_SIZE = "Position exceeds max size as setup in the configuration";
    public static String VALIDATION_POSITION_LESS_THAN_MIN_MODULE_SIZE = "Module is smaller than the minimum size";
    public static String VALIDATION_INVALID_POSITION = "Position is invalid";

    /*validation label - add pillar*/
    public static String VALIDATION_MODULE_NOT_TALL_ENOUGH = "Module is not tall enough";

    /*validation label - add pillar*/
    public static String VALIDATION_MODULE_TOO_TALL = "Module is too tall";

    /*menu files buttons*/
    public static String MENU_BUTTON = "Menu...";

    public static string BUTTON_AREA_TITLE_TEXT = "Functions";
    public static String PRINT_BUTTON_TEXT = "Print";
    public static String PRINT_BUTTON_SCREEN_TEXT = "Screen";
    public static String PRINT_BUTTON_LIST_OF_MATERIALS_TEXT = "Materials";
    public static String CLEAR_BUTTON_TEXT = "Clear";
    public static String RESTART_BUTTON_TEXT = "Restart";
    public static String RENDER_BUTTON_TEXT = "Render";
    public static String SKETCH_BUTTON_TEXT = "Sketch";
    public static String SAVE_BUTTON_TEXT = "Save X-Sketch";
    public static String FILE_BUTTON_TEXT = "File";
    public static String EDIT_BUTTON_TEXT = "Edit";
    public static String LOAD_XSKETCH_TEXT = "Open X-Sketch";
    public static String LOAD_TEMPLATE_TEXT = "Open Template";
    public static String LOAD_ACCESSORY_TEXT = "Add Accessory";
    public static String EXIT_BUTTON_TEXT = "Exit";

    /*distance between module pillars*/
    public static float MIN_DISTANCE_BETWEEN_XMODULE_PILLARS_CROSSWIRE = 30.0f; //10x10
    public static float MIN_DISTANCE_BETWEEN_XMODULE_PILLARS_EXPOWIRE = 60.0f; //15x15
    public static float MIN_DISTANCE_BETWEEN_XMODULE_PILLARS_TRUSSWIRE = 80.0f; //20x20
    public static float MIN_DISTANCE_BETWEEN_XMODULE_PILLARS_TECHWIRE = 1000.0f; //25x25

    /*module minimum height and maximum:*/
    public static float MIN_HEIGHT_OF_XMODULE_CROSSWIRE = 30;        //minimum height of crosswire (10cm) = 10cm*3 
    public static float MIN_HEIGHT_OF_XMODULE_OEM = 45;        //minimum height of OEM
    public static float MIN_HEIGHT_OF_XMODULE_TRUSSWIRE = 80;        //minimum height of trusswire (20cm) = 20cm*4 
    public static float MIN_HEIGHT_OF_XMODULE_TECHWIRE = 100;        //minimum height of techwire (25cm) = 25cm*4 
    

    /*setup configuration - max y drag length */
    public static float MAX_NUMBER_OF_COUPLED_ELEMENTS = 3.0f;

    /*sketch grid max size of floor*/
    public static float MAX_SIZE_OF_FLOOR = 20;
    public static float MIN_SIZE_OF_FLOOR = 2;

    public static float MIN_SIZE_OF_FLOOR_US = 80;
    public static float MAX_SIZE_OF_FLOOR_US = 800;
    
    /*setup configuration - max heigt*/
    public static float GENERAL_MAX_HEIGTH = 800; //8 meters must be enough for anyone....

    /*setup configuration - max size of pillar module*/
    public static float CROSSWIRE_SMALLEST_MODULE_SIZE = 10.0f;
    public static float CROSSWIRE_LARGEST_MODULE_SIZE = 200.0f;
    public static float CROSSWIRE_DELTA_MODULE_SIZE = 10.0f;
    
    public static float CROSSWIRE_SMALLEST_MODULE_SIZE_US =  4.0f;
    public static float CROSSWIRE_LARGEST_MODULE_SIZE_US = 80.0f;
    
    
    public static float TRUSSWIRE_SMALLEST_MODULE_SIZE = 40.0f;
    public static float TRUSSWIRE_SMALLEST_MODULE_SIZE_US =16.0f;
    public static float TRUSSWIRE_LARGEST_MODULE_SIZE_US = 80.0f;                       
    public static float TRUSSWIRE_LARGEST_MODULE_SIZE  = 200.0f;
    public static float TRUSSWIRE_DELTA_MODULE_SIZE = 40.0f;
    
    public static float OEM_SMALLEST_MODULE_SIZE = 15.0f;
    public static float OEM_SMALLEST_MODULE_SIZE_US = 6.0f;
    public static float OEM_LARGEST_MODULE_SIZE_US = 80.0f;
    public static float OEM_LARGEST_MODULE_SIZE = 240.0f;
    public static float OEM_DELTA_MODULE_SIZE = 15.0f;
    
    public static float TECHWIRE_SMALLEST_MODULE_SIZE = 25.0f;
    public static float TECHWIRE_SMALLEST_MODULE_SIZE_US = 10.0f;
    public static float TECHWIRE_LARGEST_MODULE_SIZE_US = 100.0f;
    public static float TECHWIRE_LARGEST_MODULE_SIZE = 200.0f;
    public static float TECHWIRE_DELTA_MODULE_SIZE = 25.0f;
    
    /// <summary>
    /// This default is overwritten at the start of setup() with
    /// StartupWizard.getMaxLengthSliderValue().
    /// </summary>
    public static float MAX_MODULE_SIZE = 100.0f;

    /// <summary>
    /// The default of 10 matches the 10x10 branch in setup(). setup() replaces it only when one of
    /// the four wizard toggles is true.
    /// </summary>
    public static float CURRENT_MODULE_SIZE = 10.0f;
    
    /// <summary>
    /// setup() overwrites this placeholder with StartupWizard.sketch_title.
    /// </summary>
    public static string SKETCH_TITLE = "Module is";


    /// <summary>
    /// In every branch of setup(), x and z equal minus CURRENT_MODULE_SIZE divided by 20, and y
    /// stays 0.2. For a size of 15 that gives -0.75, and for 25 it gives -1.25.
    /// </summary>
    public static Vector3 GRID_ALIGNMENT_CONSTANT = new Vector3(-0.5f, 0.2f, -0.5f);
    public static Vector3 CENTER_CONSTANT = new Vector3(0.0f, 0.1f, 0.0f);
    public static float DRAG_DELAY_CONSTANT = 0.18f;
    public static float BANNER_LABEL_POSITION = 0.2f;
    public static float BANNER_SPACER_SIZE_TRUSSWIRE = 2.0f;
    public static float BANNER_SPACER_SIZE_OEM = 3.0f;
    public static float BANNER_SPACER_SIZE_CROSSWIRE = 4.0f;
    public static float BANNER_SPACER_SIZE_TECHWIRE = 5.0f;
    /// <summary>
    /// This holds the current spacer value. setup() switches it to one of the four per-system
    /// constants above, and the default matches the 10x10 branch.
    /// </summary>
    public static float BANNER_SPACER_SIZE = BANNER_SPACER_SIZE_TRUSSWIRE;
    public static float US_MEASURES_CONSTANT = 2.5f;        //divide by this constant to convert from metric -> US measures
    public static float US_MEASURES_EXACT_CONSTANT = 2.54f; //multiply by this constant to convert from metric -> US measures

    /// <summary>
    /// This is the cache behind getDummyCube; it stays null until the first call.
    /// </summary>
    static GameObject dummyCube = null;

    /*load images*/
    public static void loadImages()
    {
    }
    

    /*run the setup configuration*/
    public static void setup()
    {
        /*setup configuration - maximum length and width of sketch with module*/                
        MAX_MODULE_SIZE = StartupWizard.getMaxLengthSliderValue();
        
        /*setup module size*/
        if (StartupWizard.toggle10x10 == true)
        {
            // setup() first copies the max-length slider into MAX_MODULE_SIZE. The toggles are
            // then tested in the order 10x10, 15x15, 20x20, 25x25, and the first true one wins. If
            // none is true, CURRENT_MODULE_SIZE, GRID_ALIGNMENT_CONSTANT and BANNER_SPACER_SIZE
            // keep their previous values.
            CURRENT_MODULE_SIZE = 10.0f;
            GRID_ALIGNMENT_CONSTANT = new Vector3(-0.5f, 0.2f, -0.5f);
            BANNER_SPACER_SIZE = BANNER_SPACER_SIZE_TRUSSWIRE;
        }
        else if (StartupWizard.toggle15x15 == true)
        {
            CURRENT_MODULE_SIZE = 15.0f;
            GRID_ALIGNMENT_CONSTANT = new Vector3(-0.75f, 0.2f, -0.75f);
            BANNER_SPACER_SIZE = BANNER_SPACER_SIZE_OEM;
        }
        else if (StartupWizard.toggle20x20 == true)
        {
            CURRENT_MODULE_SIZE = 20.0f;
            GRID_ALIGNMENT_CONSTANT = new Vector3(-1.0f, 0.2f, -1.0f);
            BANNER_SPACER_SIZE = BANNER_SPACER_SIZE_CROSSWIRE;
        }
        else if (StartupWizard.toggle25x25 == true)
        {
            CURRENT_MODULE_SIZE = 25.0f;
            GRID_ALIGNMENT_CONSTANT = new Vector3(-1.25f, 0.2f, -1.25f);
            BANNER_SPACER_SIZE = BANNER_SPACER_SIZE_TECHWIRE;
        }
        
        SKETCH_TITLE = StartupWizard.sketch_title;

        /*update the bounding box*/
        GameObject grid = GameObject.Find(SCENE_CONST);
        // GameObject.Find returns null when no active object has the given name. grid is used
        // below without a check, so an active object named SCENE_CONST must exist before setup
        // runs.
        GameObject invisible_grid = GameObject.Find(INVISIBLE_SCENE_CONST);

        // Unlike the chain above, this one ends in a plain else, so the 25x25 grid material is
        // applied whenever none of the first three toggles is set.
        if (StartupWizard.toggle10x10 == true)
        {
            // In Unity, reading renderer.material gives this renderer its own material instance.
            // The texture scale and offset set below therefore change that instance, not the
            // shared loaded asset.
            grid.renderer.material = grid10x10Material; 
        }
        else if (StartupWizard.toggle15x15 == true)
        {
            grid.renderer.material = grid15x15Material; 
        }
        else if (StartupWizard.toggle20x20 == true)
        {
            grid.renderer.material = grid20x20Material; 
        }
        else
        {
            grid.renderer.material = grid25x25Material; 
        }
        
        // Only the width slider is tested. When it reads zero, the grid keeps its current scale,
        // texture tiling and offset.
        if (StartupWizard.getWidthSliderValue() != 0)
        {
            // The slider values are multiplied by 10 for x and z, and y is kept. For example,
            // width 4 and length 6 give a scale of (40, y, 60).
            grid.transform.localScale = new Vector3( (StartupWizard.getWidthSliderValue() * 10),
                                                      grid.transform.localScale.y,
                                                     (StartupWizard.getLengthSliderValue() * 10)
                                                   );

            if (StartupWizard.toggle15x15 == true)
            {
                // For the 15x15 system, the texture repeats once per 1.5 slider units, so width 6
                // tiles 4 times.
                grid.renderer.material.mainTextureScale = new Vector2( (StartupWizard.getWidthSliderValue() / 1.5f ),
                                                                       (StartupWizard.getLengthSliderValue() / 1.5f ));
                // The offset is the tile count modulo 3 as a float. Width 7.5 gives 5 tiles and an
                // offset of 2; width 9 gives 6 tiles and an offset of 0.
                float xOffsetMod = (StartupWizard.getWidthSliderValue() / 1.5f) % 3;
                float yOffsetMod = (StartupWizard.getLengthSliderValue() / 1.5f) % 3;
                grid.renderer.material.mainTextureOffset = new Vector2(xOffsetMod, yOffsetMod);
                
            }
            else
            {
                // The other systems tile the texture once per slider unit, so width 4 and length 6
                // give 4 by 6 tiles, and the offset is set to zero.
                grid.renderer.material.mainTextureScale = new Vector2( StartupWizard.getWidthSliderValue(),
                                                                       StartupWizard.getLengthSliderValue());
                grid.renderer.material.mainTextureOffset = new Vector2(0, 0);
            }

        }
    }
    /// <summary>
    /// Only one collider cube is created and it is reused by every caller. Unity's overloaded null
    /// check treats a destroyed object as null, so if the cube is destroyed, the next call
    /// instantiates a fresh one.
    /// </summary>
    public static GameObject getDummyCube(){
        if (dummyCube == null)
        {
            dummyCube = (GameObject) GameObject.Instantiate(Resources.Load("ColliderCube"));
        }
        return dummyCube;
    }

    /// <summary>
    /// Each call instantiates a new copy of the canvas prefab, and the caller owns it.
    /// </summary>
    public static GameObject getCanvasPrefab()
    {
        GameObject canvas = (GameObject)GameObject.Instantiate(Resources.Load("CanvasPrefab"));
        return canvas;
    }

    /// <summary>
    /// This is the cache of five line-drawing objects shared by every caller of getLineRenderers.
    /// </summary>
    private static GameObject[] lineRendererGameObjects;
    public static GameObject[] getLineRenderers()
    {
        // The set is rebuilt when the array is missing or when its first object has been
        // destroyed, because Unity compares destroyed objects equal to null. Only index 0 is
        // tested.
        if (lineRendererGameObjects == null || lineRendererGameObjects[0] == null){
            lineRendererGameObjects = new GameObject[5];
            for (int i = 0; i < lineRendererGameObjects.Length; i++)
            {
                // The objects are named LineRendererGameObject0 through LineRendererGameObject4 by
                // their index.
                lineRendererGameObjects[i] = new GameObject();
                lineRendererGameObjects[i].name = "LineRendererGameObject"+i;
                // This uses the string overload of AddComponent, so the result must be cast to
                // LineRenderer.
                LineRenderer lineRenderer = (LineRenderer)lineRendererGameObjects[i].AddComponent("LineRenderer");
                // The colour is taken from lineColor at creation time. Changing lineColor later
                // does not recolour renderers that already exist until the set is rebuilt.
                lineRenderer.SetColors(lineColor, lineColor);
                lineRenderer.material = new Material(Shader.Find("GUI/Text Shader"));
                // A vertex count of zero means the line draws nothing until a caller sets its
                // points.
                lineRenderer.SetVertexCount(0);
                // lineWidth is a const declared after this method; C# allows a const to be used
                // before its declaration.
                lineRenderer.SetWidth(lineWidth, lineWidth); 
            }
        }
        return lineRendererGameObjects;
    }

    /// <summary>
    /// Because this is a const, its value is compiled into every place that uses it.
    /// </summary>
    public const float lineWidth = 0.1f;

    public static GameObject create3DText(){
        // Each call returns a new instance of the named prefab. Destroying it is up to the caller.
        GameObject text = (GameObject)GameObject.Instantiate(Resources.Load("3DText"));
        return text;
    }

    public static GameObject createModulesText(){
        GameObject text = (GameObject)GameObject.Instantiate(Resources.Load("ModulesText"));
        return text;
    }

    public static GameObject createHorizontalConnector()
    {
        // The same string serves both as the GameObject name constant and as the Resources path of
        // the prefab.
        GameObject connector = (GameObject)GameObject.Instantiate(Resources.Load(HORIZONTAL_CONNECTOR));
        return connector;
    }

    public static GameObject createVerticalConnector()
    {
        GameObject connector = (GameObject)GameObject.Instantiate(Resources.Load(VERTICAL_CONNECTOR));
        return connector;
    }

    public static GameObject createSmallFootCrosswire()
    {
        // Each foot factory loads the prefab named by its string constant and returns a new
        // instance on every call.
        GameObject foot = (GameObject)GameObject.Instantiate(Resources.Load(FOOT_16x16));
        return foot;
    }

    public static GameObject createLargeFootCrosswire()
    {
        GameObject foot = (GameObject)GameObject.Instantiate(Resources.Load(FOOT_16x60));
        return foot;
    }

    public static GameObject createSmallFootTrusswire()
    {
        GameObject foot = (GameObject)GameObject.Instantiate(Resources.Load(FOOT_20x20));
        return foot;
    }

    public static GameObject createLargeFootTrusswire()
    {
        GameObject foot = (GameObject)GameObject.Instantiate(Resources.Load(FOOT_20x60));
        return foot;
    }

    public static string getRenderButtonText()
    {
        // The result is the label for the button that switches modes: it reads Render while the
        // application is in Sketch mode and Sketch in any other mode.
        if (GlobalAbstraction.instance.getApplicationMode().Equals(GlobalAbstraction.ApplicationMode.Sketch))
            return RENDER_BUTTON_TEXT;
        else
            return SKETCH_BUTTON_TEXT;
    }
}
