/*
 * Process-wide settings shared across the library as static members: fixed names for bars, layers
 * and line styles, a disabled colour, fonts, a top view, an arrow base size, a tesselation list,
 * the currently selected drawing input and a table of default input values. Most properties have
 * private setters, so their first values hold for the life of the process, though the list and
 * dictionary they reference can still be modified. Until Initialize runs, the default input table
 * is empty.
 */
using XglCadLibrary.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using devDept.Geometry;
using DevExpress.XtraBars;
using XglCadLibrary;

namespace XglCadLibrary
{
    public static class XglGlobalVars
    {
        public static readonly string DEF_NAMESPACE = "XglCadLibrary";  // this will necessary to determine to images relative path on resources

        /// <summary>
        /// Declared static readonly rather than const, so other assemblies read these values at run
        /// time instead of compiling copies of them in.
        /// </summary>
        public static readonly string BARNAME_FILES = "Must_Free_Control_BARNAME_FILES";
        public static readonly string BARNAME_DRAWOBJECT = "Must_Free_Control_BARNAME_DRAWOBJECT";
        public static readonly string BARNAME_OPERATIONS = "Must_Free_Control_BARNAME_OPERATIONS";
        public static readonly string BARNAME_APPEARANCE = "Must_Free_Control_BARNAME_APPEARANCE";
        public static readonly string BARNAME_XGSLAB_VIEWER = "Must_Free_Control_BARNAME_XGSLAB_VIEWER";
        public static readonly string BARNAME_3D_SHAPES = "Must_Free_Control_BARNAME_3D_SHAPES";
        public static readonly string BARNAME_COMMANDS = "Must_Free_Control_BARNAME_COMMANDS";
        public static readonly string BARNAME_TRANSFORMATION = "Must_Free_Control_BARNAME_TRANSFORMATION";
        public static readonly string BARNAME_SYMBOLS = "Must_Free_Control_BARNAME_SYMBOLS";
        public static readonly string BARNAME_VIEWS = "Must_Free_Control_BARNAME_VIEWS";
        public static readonly string BARNAME_EDIT = "Must_Free_Control_BARNAME_EDIT";

        public static readonly string BARNAME_ZONE_CALC = "Must_Free_Control_BARNAME_ZONE_CALC";

        public static readonly string TEXT_DEFAULT = "Status bar text  ";

        public static readonly string LAYER_DEFAULT = "Status bar text  ";
        public static readonly string LAYER_SHAPE_NAME = "Must_Free_Layer_Shape";
        public static readonly string LAYER_BACKGROUND_NAME = "Must_Free_Layer_Background";
        public static readonly string LAYER_REGION = "Must_Free_Layer_Region";
        public static readonly string LAYER_CONNECTION = "Must_Free_Layer_Connection";

        public static readonly string LINESTYLE_REGION = "Must_Free_LineStyle_Region";
        public static readonly string LINESTYLE_CONNECTION = "Must_Free_LineStyle_Connection";
        public static readonly string LINESTYLE_CONTINUOUS = "Continuous";

        /// <summary>
        /// Private setters on this and the following properties mean only this class can replace
        /// the instance callers share.
        /// </summary>
        public static System.Drawing.Color DisabledColor { get; private set; } = Color.Gray;

        /// <summary>
        /// One shared instance: every caller receives the same object, so a change made through one
        /// reference is seen by all.
        /// </summary>
        public static XglView TopView { get; private set; } = new XglView(ViewType.TopXY, 90, 90, 0);

        //unit is dependants  in mm is 1
        public static double XglArrowBaseSize { get; private set; } = 0.1;

        /// <summary>
        /// A regular 10-point Arial font shared by every caller and never disposed here, so it
        /// lives for the whole process.
        /// </summary>
        public static System.Drawing.Font XglTahomaFont { get; private set; } = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// Starts empty; no member of this class adds entries to it.
        /// </summary>
        public static List<Tuple<float, float>> TesselationMap { get; private set; } = new List<Tuple<float, float>>();

        // Default Symbols Font Family and size input[0]
        public static Font DefaultSymbolsFont { get; private set; } = new Font("Arial", 10, FontStyle.Regular);

        // Drawind Variables Input
        public static InputBoxValues CurrentInput { get; set; } = InputBoxValues.Null;

        /// <summary>
        /// Get-only, but the dictionary itself is mutable; Add throws on a duplicate key, which is
        /// why Initialize checks Count first.
        /// </summary>
        public static Dictionary<InputBoxValues, double> DefaultsInput { get; } = new Dictionary<InputBoxValues, double>();

        public static void Initialize()
        {
            // Default Catenary Input
            if (DefaultsInput.Count > 0)
                return;
            // Reached only when the table is empty, so a second call adds nothing; if any other
            // entry was added before Initialize, these three zero defaults are never added.
            DefaultsInput.Add(InputBoxValues.CatenaryA, 0);
            DefaultsInput.Add(InputBoxValues.VerticalLenght, 0);
            DefaultsInput.Add(InputBoxValues.Offset, 0);
        }
    }
}
