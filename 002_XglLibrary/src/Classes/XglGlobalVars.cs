/*
 * Holds process-wide static state shared across the library: index constants, geometry and scaling
 * defaults, bar and file names, OpenGL blend values, and tables of colours, layers, views and
 * message strings. Initialize fills the colour map, default layers, tessellation map and Strings.
 * InitializeViews fills the view list from a language manager. Both clear their collections before
 * refilling, so a repeat call resets the entries instead of adding them twice. Until they run, the
 * collections are empty, and reading a key from UsedColors or Strings through the indexer throws
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Classes
{
    public static class XglGlobalVars
    {
        #region PUBLIC FIELDS
        /// <summary>
        /// These indexes and block numbers are compile-time constants, so their values are copied
        /// into any assembly that uses them.
        /// </summary>
        public const uint IDX_POSITIONS = 0;
        public const uint IDX_COLORS = 1;
        public const uint IDX_NORMALS = 2;
        public const int BLK_DYNAMIC = 0;
        public const int BLK_STATIC = 1;
        #endregion PUBLIC FIELDS

        #region CONSTANTS
        /// <summary>
        /// EPSILON is the only const in this region. The other values are public static fields, so
        /// any code can change them at runtime and every reader sees the change.
        /// </summary>
        public const float EPSILON = 0.00001f;
        public static int ARC_ELEM_MIN = 5;
        public static int CIRCLE_ELEM_MIN = 4;
        public static int CIRCLE_ELEM_MAX = 100;
        public static float DEF_FR_SIZE = 500;
        public static float DEF_PLANE_DIST = 200;
        public static float DEF_FR_NEAR = -500f;
        public static float DEF_FR_FAR = 500;
        public static float Z_SCALE_FACTOR = 5f;
        public static float DIST_FACTOR = 90.0f;
        public static float SIZE_FACTOR = 160.0f;
        public static float FONT_FACTOR = 50.0f;
        public static float AUREA = 1.618f;
        public static float DIST_MARGIN = 4;
        public static float SCALE_FACTOR_MAX = 1000;
        public static float SCALE_FACTOR_MIN = 0.001f;
        public static float SCALE_FACTOR = 1.5f;
        public static float ROD_SIZE = 0.800f;
        public static float LN_MARKER_SIZE = 1.60f;
        public static float CORNER_SIZE = 1.20f;

        public static float LINE_WIDTH_FACTOR = 1000;
        /// <summary>
        /// The masks are 16-bit values: 0x100 | 0x0001 = 257 sets bits 0 and 8, and 255 sets the
        /// low eight bits.
        /// </summary>
        public static ushort DOTTED_LINE_MASK = (0x100 | 0x0001);
        public static ushort DASHED_LINE_MASK = 255;
        public static ushort DASH_DOT_DASH_LINE_MASK = (7239);
        public static string BARNAME_FILES = "Files";
        public static string BARNAME_DRAWOBJECT = "Draw Object";
        public static string BARNAME_OPERATIONS = "Operations";
        public static string BARNAME_APPEARANCE = "Appearance";
        public static string BARNAME_XGSLAB_VIEWER = "XGSLabViewer";
        public static string BARNAME_3D_SHAPES = "3D Shapes";
        public static string BARNAME_COMMANDS = "CAD Inputs";
        public static string LAYER_BACKGROUND_NAME = "Background";
        public static string FILE_VIEWS = "xglviewsmap.xml";
        public static string DEFAULT_VIEW = "SE";
        public static int FRAME_RATE_MIN = 0;
        public static int FRAME_RATE_MAX = 200;
        public static int FONT_SIZE_MIN = 0;
        public static int FONT_SIZE_MAX = 100;
        public static float MARKER_SPLIT = 5.0f;
        public static float SCROLL_ROT_ANGLE = 1.0f;
        public static int PIXEL_MOVE_RANGE = 5;
        /// <summary>
        /// These values match the OpenGL blend-factor enumerants, e.g. GL_SRC_ALPHA is 0x0302 = 770
        /// and GL_CONSTANT_ALPHA is 0x8003 = 32771.
        /// </summary>
        public static uint GL_ONE = 1;
        public static uint GL_ZERO = 0;
        public static uint GL_SRC_ALPHA = 770;
        public static uint GL_DST_ALPHA = 772;
        public static uint GL_CONSTANT_ALPHA = 32771;
        #endregion CONSTANTS

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, which is why Initialize clears this map before
        /// adding.
        /// </summary>
        public static Dictionary<ColorAliasNames, Color> UsedColors { get; set; } = new Dictionary<ColorAliasNames, Color>();
        public static List<XglLayer> DefaultLayers { get; set; } = new List<XglLayer>();
        public static XglViewsCollection Views { get; set; } = new XglViewsCollection();
        /// <summary>
        /// Initialize fills this with the four corners of the unit square in the order (0,0),
        /// (0,1), (1,1), (1,0).
        /// </summary>
        public static List<Tuple<float, float>> TesselationMap { get; set; } = new List<Tuple<float, float>>();
        #endregion PUBLIC PROPERTIES

        #region CLASS METHODS
        public static void Initialize()
        {
            UsedColors.Clear();
            UsedColors.Add(ColorAliasNames.AreaLine, Color.LightCyan);
            UsedColors.Add(ColorAliasNames.Edges, Color.WhiteSmoke);
            UsedColors.Add(ColorAliasNames.MarkerEnd, Color.Aquamarine);
            UsedColors.Add(ColorAliasNames.MarkerBegin, Color.YellowGreen);
            UsedColors.Add(ColorAliasNames.MarkerMiddle, Color.GreenYellow);
            UsedColors.Add(ColorAliasNames.MarkerHighlight1, Color.LightSalmon);
            UsedColors.Add(ColorAliasNames.MarkerHighlight2, Color.LightGreen);
            UsedColors.Add(ColorAliasNames.MarkerHighlight3, Color.LightYellow);
            UsedColors.Add(ColorAliasNames.MarkerOrtho, Color.LightCyan);
            UsedColors.Add(ColorAliasNames.Selection1, Color.Cyan);
            UsedColors.Add(ColorAliasNames.Selection2, Color.LightGreen);
            UsedColors.Add(ColorAliasNames.Distance, Color.LightCyan);
            UsedColors.Add(ColorAliasNames.RefPoint, Color.Red);
            UsedColors.Add(ColorAliasNames.AreaCorner, Color.Red);
            UsedColors.Add(ColorAliasNames.OffsetLines, Color.LightCyan);

            DefaultLayers.Clear();
            // The enum is written with its full name because the DefaultLayers property shadows
            // the type name here. The layers get IDs 1 and 2 and the names "Default" and
            // "Background".
            DefaultLayers.Add(new XglLayer(1, XglLibrary.Classes.DefaultLayers.Default.ToString(), Color.White));
            DefaultLayers.Add(new XglLayer(2, XglLibrary.Classes.DefaultLayers.Background.ToString(), Color.White));

            TesselationMap.Clear();
            TesselationMap.Add(new Tuple<float, float>(0, 0));
            TesselationMap.Add(new Tuple<float, float>(0, 1));
            TesselationMap.Add(new Tuple<float, float>(1, 1));
            TesselationMap.Add(new Tuple<float, float>(1, 0));

            // Keys are grouped by prefix (DBG, INF, WRN, ERR, QST). Keys with empty text still
            // exist, so looking them up returns an empty string instead of throwing. DBG_01 holds
            // {0} and {1} placeholders to be filled by string.Format.
            Strings.Clear();
            Strings.Add("DBG_01", "RestoreOpenGL() DrawBox Tag {0}, Scene Tag {1}");
            Strings.Add("DBG_02", "");

            Strings.Add("INF_01", "File saved!");
            Strings.Add("INF_02", "");
            Strings.Add("INF_03", "");
            Strings.Add("INF_04", "");
            Strings.Add("INF_05", "");
            Strings.Add("INF_06", "");
            Strings.Add("INF_07", "");
            Strings.Add("INF_08", "");
            Strings.Add("INF_09", "");
            Strings.Add("INF_10", "");
            Strings.Add("INF_11", "");

            Strings.Add("WRN_01", "Warning: The file is empty or not valid! Check it out.");
            Strings.Add("WRN_02", "Warning: No selected lines!");
            Strings.Add("WRN_03", "Warning: Layer not selected!");
            Strings.Add("WRN_04", "Warning: functionality allowed only in 2D view! (Top View)");
            Strings.Add("WRN_05", "Warning: select just one group or single lines.");
            Strings.Add("WRN_06", "Warning: Get distance is allowed only in 2D view! (Top View)");
            Strings.Add("WRN_07", "Warning: Select 2 segments before to proceed!");
            Strings.Add("WRN_08", "Warning: 3DShape non selected!");
            Strings.Add("WRN_09", "Warning: Select just one line.");
            Strings.Add("WRN_10", "");
            Strings.Add("WRN_11", "");

            Strings.Add("ERR_01", "Scene not defined!");
            Strings.Add("ERR_02", "Error: line could not be cut!");   
            Strings.Add("ERR_03", "");
            Strings.Add("ERR_04", "");
            Strings.Add("ERR_05", "");
            Strings.Add("ERR_06", "");
            Strings.Add("ERR_07", "");
            Strings.Add("ERR_08", "");
            Strings.Add("ERR_09", "");
            Strings.Add("ERR_10", "");
            Strings.Add("ERR_11", "");
            
            Strings.Add("QST_01", "Do you confim delete?");
            Strings.Add("QST_02", "");
            Strings.Add("QST_03", "");
            Strings.Add("QST_04", "");
            Strings.Add("QST_05", "");
            Strings.Add("QST_06", "");
            Strings.Add("QST_07", "");
            Strings.Add("QST_08", "");
            Strings.Add("QST_09", "");
            Strings.Add("QST_10", "");

        }
        /// <summary>
        /// Each view name is a localized label from lang plus a suffix, with three angle values.
        /// Views come in pairs that share a suffix: XY, ZX, ZY. The four corner views (NW, NE, SE,
        /// SW) share the first angle -60 and differ in the third by steps of 90: -45, -135, -225,
        /// -315. DEFAULT_VIEW "SE" matches one of these suffixes.
        /// </summary>
        public static void InitializeViews(XglLanguageManager lang)
        {
            Views.Items.Clear();

            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0476") + " XY", 0, 0, 0));
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0479") + " XY", 180, 0, 0));

            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0477") + " ZX", -90, 0, 0));
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0480") + " ZX", -90, 0, -180));

            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0478") + " ZY", -90, 0, -90));
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0481") + " ZY", -90, 0, 90));
            
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0475") + " NW", -60, 0, -45));
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0475") + " NE", -60, 0, -135));
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0475") + " SE", -60, 0, -225));
            Views.Items.Add(new XglView(lang.RetString("ID_LBL_0475") + " SW", -60, 0, -315));
        }

        /// <summary>
        /// Strings is a public field rather than a property. It stays empty until Initialize runs.
        /// </summary>
        public static Dictionary<string, string> Strings = new Dictionary<string, string>();
        #endregion CLASS METHODS
    }
}
