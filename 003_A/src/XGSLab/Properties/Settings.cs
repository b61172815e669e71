using System.Configuration;

namespace XGSLab.Properties
{
    /// <summary>
    /// The user settings of the program, kept by the .NET settings provider between sessions.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono's settings provider writes a value still at its default as an empty text, so after
        /// one Save every string setting (FN, the units) read back empty. Setting each value to
        /// itself gives it its text before the provider writes it.
        /// </summary>
        protected override void OnSettingsSaving(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                value.PropertyValue = value.PropertyValue;
            }
            base.OnSettingsSaving(sender, e);
        }

        /// <summary>The skin name; "Default" stands for the program's own skin (program.cs).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Default")]
        public string SkinName
        {
            get { return (string)this["SkinName"]; }
            set { this["SkinName"] = value; }
        }

        /// <summary>
        /// The width of the result images in pixels: ChartSettings's impWidth (GraphForm passes XN there), the
        /// result maps' area and bitmap (PlotArea(0, 0, ImpHeight, XN), Bitmap(ImpHeight + 1, XN + 1)).
        /// The default is ChartSettings's own (780).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("780")]
        public int XN
        {
            get { return (int)this["XN"]; }
            set { this["XN"] = value; }
        }

        /// <summary>
        /// The height of the result images in pixels: ChartSettings's impHeight, read as an int under the name
        /// FN (the unit system) by the result maps. The default is ChartSettings's own (1040).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1040")]
        public int ImpHeight
        {
            get { return (int)this["ImpHeight"]; }
            set { this["ImpHeight"] = value; }
        }

        /// <summary>The resolution of the printed result images: ChartSettings's impres. The default is ChartSettings's own (5).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int ImpRes
        {
            get { return (int)this["ImpRes"]; }
            set { this["ImpRes"] = value; }
        }

        /// <summary>
        /// The rotation step of the drawing boxes (XglDrawBox's rotStep, which QJN and EJN pass as
        /// (double)CN). The default is XglDrawBox's own (1).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int CN
        {
            get { return (int)this["CN"]; }
            set { this["CN"] = value; }
        }

        /// <summary>The unit system, the name of a ProjectUnits value.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Metric")]
        public string FN
        {
            get { return (string)this["FN"]; }
            set { this["FN"] = value; }
        }

        /// <summary>The language of the texts, a culture name.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// Whether the unit system (FN) is metric; the drawings pick metres or feet by it and pass
        /// !NN where a value is to be converted. Read from FN as GraphicSettings.IsMetric reads its units.
        /// </summary>
        public bool NN
        {
            get { return (PRIROBEXLibrary.Enums.ProjectUnits)System.Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), FN) == PRIROBEXLibrary.Enums.ProjectUnits.Metric; }
        }

        /// <summary>Whether the unit system is metric, under the name the import window reads: the same as NN.</summary>
        public bool xjCheckBoxMetric
        {
            get { return NN; }
        }

        /// <summary>The unit system under the name the result exports read: the same setting as FN.</summary>
        public string UnitNotation
        {
            get { return FN; }
            set { FN = value; }
        }

        /// <summary>The unit system under the name the forms read: the same setting as FN.</summary>
        public string Units
        {
            get { return FN; }
            set { FN = value; }
        }

        /// <summary>How complex values are shown and typed: 0 as real and imaginary parts, 1 as magnitude and phase (JW, LW, CW, EW).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int BN
        {
            get { return (int)this["BN"]; }
            set { this["BN"] = value; }
        }

        /// <summary>
        /// The graphics enhancements of the drawing boxes (GraphicSettings.GraphicsMode; QJN and EJN
        /// read it under the name O). Disabled by default, as XglDrawBox's own enhancedGraphics = false.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Disabled")]
        public XGSLabGlobals.Enums.EnhancedGraphics GraphicsMode
        {
            get { return (XGSLabGlobals.Enums.EnhancedGraphics)this["GraphicsMode"]; }
            set { this["GraphicsMode"] = value; }
        }

        /// <summary>Whether distribution graphs mark their points with symbols.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowSymb
        {
            get { return (bool)this["ShowSymb"]; }
            set { this["ShowSymb"] = value; }
        }

        /// <summary>Whether distribution graphs show their maximum and minimum.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowDistribMaxMin
        {
            get { return (bool)this["ShowDistribMaxMin"]; }
            set { this["ShowDistribMaxMin"] = value; }
        }

        /// <summary>Whether the layout drawing shows the element texts.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool LYTexts
        {
            get { return (bool)this["LYTexts"]; }
            set { this["LYTexts"] = value; }
        }

        /// <summary>The shield type chosen in the project panel: true for the second entry.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShieldType
        {
            get { return (bool)this["ShieldType"]; }
            set { this["ShieldType"] = value; }
        }

        /// <summary>Whether the drawing snaps to the grid.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SnapGrid
        {
            get { return (bool)this["SnapGrid"]; }
            set { this["SnapGrid"] = value; }
        }

        /// <summary>Whether switched-off conductors are drawn.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OffConductors
        {
            get { return (bool)this["OffConductors"]; }
            set { this["OffConductors"] = value; }
        }

        /// <summary>Whether the drawing shows its background image (Ctrl+Shift toggles it).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BackG
        {
            get { return (bool)this["BackG"]; }
            set { this["BackG"] = value; }
        }

        /// <summary>An orientation flag the report export resets to false on each run.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Orientation
        {
            get { return (bool)this["Orientation"]; }
            set { this["Orientation"] = value; }
        }

        /// <summary>Whether the model check writes trace entries to the project log.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LogTrace
        {
            get { return (bool)this["LogTrace"]; }
            set { this["LogTrace"] = value; }
        }

        /// <summary>Whether the one-time reminder on the graph properties is still shown.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IndicardepintarPropGrafi
        {
            get { return (bool)this["IndicardepintarPropGrafi"]; }
            set { this["IndicardepintarPropGrafi"] = value; }
        }

        /// <summary>Whether the surface covering layer counts as insulating.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BR_SCL_InsulatedSurface
        {
            get { return (bool)this["BR_SCL_InsulatedSurface"]; }
            set { this["BR_SCL_InsulatedSurface"] = value; }
        }

        /// <summary>Whether lengths are shown in metric units, under the name the project panel reads: the same as NN.</summary>
        public bool UseMetric
        {
            get { return NN; }
        }

        /// <summary>Whether number texts are read with the current culture.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UseTrueDoubleConversion
        {
            get { return (bool)this["UseTrueDoubleConversion"]; }
            set { this["UseTrueDoubleConversion"] = value; }
        }

        /// <summary>The diameter below which a hole of the mesh is ignored.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double SmallHoliDiam
        {
            get { return (double)this["SmallHoliDiam"]; }
            set { this["SmallHoliDiam"] = value; }
        }

        /// <summary>The depth at which new drawing entities are placed.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public float CadDefaultZ
        {
            get { return (float)this["CadDefaultZ"]; }
            set { this["CadDefaultZ"] = value; }
        }

        /// <summary>The transparency of the drawing surfaces, from 0 to 1.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public float Transparency
        {
            get { return (float)this["Transparency"]; }
            set { this["Transparency"] = value; }
        }

        /// <summary>The step of the finite element recalculation.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FEM_RecalculationStep
        {
            get { return (int)this["FEM_RecalculationStep"]; }
            set { this["FEM_RecalculationStep"] = value; }
        }

        /// <summary>How many processors the finite element solver uses.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int FEM_NumCpusToUse
        {
            get { return (int)this["FEM_NumCpusToUse"]; }
            set { this["FEM_NumCpusToUse"] = value; }
        }

        /// <summary>The most levels the finite element legend holds.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int FEM_MaxLevels
        {
            get { return (int)this["FEM_MaxLevels"]; }
            set { this["FEM_MaxLevels"] = value; }
        }

        /// <summary>The background colour of the drawing windows, as a colour text (ColorText).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("White")]
        public string BackColorCAD
        {
            get { return (string)this["BackColorCAD"]; }
            set { this["BackColorCAD"] = value; }
        }

        /// <summary>The background colour the result views keep, as a colour text (ColorText).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("White")]
        public string BackColor
        {
            get { return (string)this["BackColor"]; }
            set { this["BackColor"] = value; }
        }

        /// <summary>
        /// The legend total ChartSettings keeps (its totaLeg), which the graph window (GraphForm) passed under the name NN
        /// (the metric flag). No caller reads it back; the type's default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int TotalLegend
        {
            get { return (int)this["TotalLegend"]; }
            set { this["TotalLegend"] = value; }
        }

        /// <summary>The keys of the notices (HideableNoticeForm) the user asked not to see again, one per line.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string HiddenNotices
        {
            get { return (string)this["HiddenNotices"]; }
            set { this["HiddenNotices"] = value; }
        }

        /// <summary>
        /// The reference width of the charts: XEX.O's referenceWidth (FD, CoronaForm), CEX.O's scaleY, MainWindow.Graphs's
        /// slice count. The code shows no default but a comment's example; 500 is that example.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public double EN
        {
            get { return (double)this["EN"]; }
            set { this["EN"] = value; }
        }

        /// <summary>
        /// The reference height of the charts: XEX.O's referenceHeight (FD, CoronaForm), CEX.O's scaleX, MainWindow.Graphs's
        /// error slice. The code shows no default but a comment's example; 500 is that example.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public double JN
        {
            get { return (double)this["JN"]; }
            set { this["JN"] = value; }
        }

        /// <summary>
        /// The number of levels of the profile and forces charts (GraphForm.SetProfileData/SetForcesData's
        /// levels) and of RPN's insulator colours. 10 is chosen (no default in the code).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int QN
        {
            get { return (int)this["QN"]; }
            set { this["QN"] = value; }
        }

        /// <summary>An index: ChartSettings's delIndx (GraphForm). 0 is chosen (no default in the code).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int RN
        {
            get { return (int)this["RN"]; }
            set { this["RN"] = value; }
        }

        /// <summary>The dash style of the chart marker line, a DashStyle value (MainWindow.Distribution). 0 (solid) is chosen.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int VN
        {
            get { return (int)this["VN"]; }
            set { this["VN"] = value; }
        }

        private System.Drawing.Color[] objectColors;
        private System.Drawing.Color[] paletteColors;
        private System.Drawing.Color[] interfaceColors;
        private readonly System.Collections.Generic.Dictionary<string, string> layerColors = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// The scale palette (16; RPN's result maps take their levels from the slots before the
        /// last, with slot 0 or 15 as the defect colour; ChartSettings's KColor, first of ChartSettings's three tables as
        /// PaletteColors is GraphicSettings' first), at GraphicSettings' default palette 0
        /// (white, 14 colours, black). Kept for the session.
        /// </summary>
        public System.Drawing.Color[] O
        {
            get
            {
                return paletteColors ?? (paletteColors = new[]
                {
                    System.Drawing.Color.White, System.Drawing.Color.Magenta, System.Drawing.Color.Violet, System.Drawing.Color.DarkViolet,
                    System.Drawing.Color.Indigo, System.Drawing.Color.DarkBlue, System.Drawing.Color.Blue, System.Drawing.Color.Turquoise,
                    System.Drawing.Color.Green, System.Drawing.Color.YellowGreen, System.Drawing.Color.Yellow, System.Drawing.Color.Gold,
                    System.Drawing.Color.Orange, System.Drawing.Color.Coral, System.Drawing.Color.Red, System.Drawing.Color.Black
                });
            }
        }

        /// <summary>
        /// The object colours (16; the trace lines take slots 1-14, the scalar graphs 0-14; ChartSettings's
        /// MsColor, second of ChartSettings's three tables as ObjectColors is GraphicSettings' second), at
        /// GraphicSettings' defaults (SetDefaultColors). Kept for the session.
        /// </summary>
        public System.Drawing.Color[] AN
        {
            get
            {
                return objectColors ?? (objectColors = new[]
                {
                    System.Drawing.Color.White, System.Drawing.Color.Blue, System.Drawing.Color.Lime, System.Drawing.Color.Aqua,
                    System.Drawing.Color.Gold, System.Drawing.Color.Magenta, System.Drawing.Color.Brown, System.Drawing.Color.RosyBrown,
                    System.Drawing.Color.DarkCyan, System.Drawing.Color.Salmon, System.Drawing.Color.Olive, System.Drawing.Color.MediumSpringGreen,
                    System.Drawing.Color.OrangeRed, System.Drawing.Color.DarkRed, System.Drawing.Color.RoyalBlue, System.Drawing.Color.Black
                });
            }
        }

        /// <summary>
        /// The interface colours (25; [2] text, [3] background of the graphs, ChartSettings's mbColor), at
        /// GraphicSettings' defaults (SetDefaultColors). Read under the name NN by the graph windows.
        /// Kept for the session.
        /// </summary>
        public System.Drawing.Color[] InterfaceColors
        {
            get
            {
                return interfaceColors ?? (interfaceColors = new[]
                {
                    System.Drawing.Color.Black, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black, System.Drawing.Color.White,
                    System.Drawing.Color.Black, System.Drawing.Color.Black, System.Drawing.Color.Gray, System.Drawing.Color.Red,
                    System.Drawing.Color.Lime, System.Drawing.Color.Red, System.Drawing.Color.Yellow, System.Drawing.Color.FromArgb(128, 0, 64),
                    System.Drawing.Color.DarkOrange, System.Drawing.Color.Red, System.Drawing.Color.Red, System.Drawing.Color.DodgerBlue,
                    System.Drawing.Color.MediumBlue, System.Drawing.Color.MediumBlue, System.Drawing.Color.Green, System.Drawing.Color.FromArgb(96, 96, 96),
                    System.Drawing.Color.FromArgb(144, 144, 144), System.Drawing.Color.FromArgb(236, 249, 255), System.Drawing.Color.FromArgb(247, 238, 238),
                    System.Drawing.Color.FromArgb(235, 255, 235), System.Drawing.Color.FromArgb(240, 240, 240)
                });
            }
        }

        /// <summary>
        /// The interface colours under the name TT's graphs read (globals.Settings.GraphColors: [3] the
        /// background, and the palette its grid drawing takes where FD and CoronaForm pass InterfaceColors).
        /// </summary>
        public System.Drawing.Color[] GraphColors
        {
            get { return InterfaceColors; }
        }

        /// <summary>
        /// EN and JN under the names TT's graphs read: TT passes GridTextColor and GridForeColor to
        /// its grid drawing (XEX.O / XEX.XN) where FD and CoronaForm pass EN and JN, the reference width and
        /// height.
        /// </summary>
        public double GridTextColor
        {
            get { return EN; }
        }

        public double GridForeColor
        {
            get { return JN; }
        }

        /// <summary>
        /// The layer colours by layer name, as colour texts (GraphicSettings.LayerColors). Its
        /// default list is a hidden text, so it starts empty. Kept for the session.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> LayerColors
        {
            get { return layerColors; }
        }

        /// <summary>The colour of a layer, or the caller's fallback when it has none (GraphicSettings.GetLayerColor).</summary>
        public System.Drawing.Color GetLayerColor(string layerName, System.Drawing.Color defaultColor)
        {
            if (layerColors.ContainsKey(layerName))
            {
                return A.ColorText.AN(layerColors[layerName]);
            }
            return defaultColor;
        }

        /// <summary>
        /// The legend font of the result maps (RPN sets its StdFont from it). Until one is saved it is
        /// the maps' own legend font, EPN's StdFont default (11 pt; its family is a hidden text).
        /// </summary>
        [UserScopedSetting]
        public System.Drawing.Font FontLegend
        {
            get { return (System.Drawing.Font)this["FontLegend"] ?? new System.Drawing.Font(A.GDN.O(14329), 11f); }
            set { this["FontLegend"] = value; }
        }

        /// <summary>
        /// How the parameter forms are laid out (LD reads it as Settings.BN, which is the complex
        /// number format, so LD reads this named setting). No caller shows a default: the type's.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Tabs")]
        public A.XGSLabSettings.ParForms ParForms
        {
            get { return (A.XGSLabSettings.ParForms)this["ParForms"]; }
            set { this["ParForms"] = value; }
        }
        /// <summary>
        /// The most steps of a transient calculation (CalculationManager logs it as "Maximum number of Steps" and
        /// hands it to the run), where CalculationManager read the palette O as a number. No default is shown.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double MaxSteps
        {
            get { return (double)this["MaxSteps"]; }
            set { this["MaxSteps"] = value; }
        }

        /// <summary>
        /// The length of the sub-segments a self term is integrated over (PIN cuts an element of
        /// length L into ceil(1 + L / SegmentLength) parts), where PIN read the palette O as a number.
        /// No default is shown.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public double SegmentLength
        {
            get { return (double)this["SegmentLength"]; }
            set { this["SegmentLength"] = value; }
        }
        /// <summary>
        /// The fault calculation type MZImpedances shows its columns by: 0 shows magnitude and angle,
        /// any other value resistance and reactance. No default is shown.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FaultCalculationType
        {
            get { return (int)this["FaultCalculationType"]; }
            set { this["FaultCalculationType"] = value; }
        }
    }
}
