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

        /// <summary>The skin name; "Default" stands for the program's own skin.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Default")]
        public string XN
        {
            get { return (string)this["XN"]; }
            set { this["XN"] = value; }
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
        public string NN
        {
            get { return (string)this["NN"]; }
            set { this["NN"] = value; }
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

        /// <summary>Whether lengths are shown in metric units.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UseMetric
        {
            get { return (bool)this["UseMetric"]; }
            set { this["UseMetric"] = value; }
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

        /// <summary>The background colour of the drawing windows, as a colour text (GL).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("White")]
        public string BackColorCAD
        {
            get { return (string)this["BackColorCAD"]; }
            set { this["BackColorCAD"] = value; }
        }

        /// <summary>The background colour the result views keep, as a colour text (GL).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("White")]
        public string BackColor
        {
            get { return (string)this["BackColor"]; }
            set { this["BackColor"] = value; }
        }

        /// <summary>The keys of the notices (JJX) the user asked not to see again, one per line.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string HiddenNotices
        {
            get { return (string)this["HiddenNotices"]; }
            set { this["HiddenNotices"] = value; }
        }
    }
}
