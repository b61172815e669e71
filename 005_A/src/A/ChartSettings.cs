/*
 * Holds the settings a chart or report is drawn with: the translator for texts, three colour
 * tables, the export image size and resolution, the legend count, the soil layer and zone display
 * types, the current model index, designation, symbol and operator texts, an execution time, six
 * icons and the project units. The one constructor stores every value once. Units is the only
 * property with a setter; all other values are fixed for the object's lifetime.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using XGSLabData.db;
using PRIROBEXLibrary.Classes;
using ValvoZa.Classes.Graphic;
using PRIROBEXLibrary.Classes.Matrix;
using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;
using devDept.Eyeshot;
using devDept.Geometry;
using DevExpress.XtraEditors;

namespace A
{
    public class ChartSettings
    {
        #region Private Attributes

        private Translator sl;
        /// <summary>
        /// The three colour tables are kept as the caller's array references, not copies, so
        /// changes the caller makes to an array later show through KColors, AN, MsColors, NN and
        /// MbColors.
        /// </summary>
        private Color[] KColor;
        private Color[] MsColor;
        private Color[] mbColor;
        private int delIndex;
        /// <summary>
        /// These initial sizes are overwritten by the constructor, which is the only constructor,
        /// so 780 and 1040 never reach ImpWidth or ImpHeight.
        /// </summary>
        private int impWidth = 780;
        private int impHeight = 1040;
        private int impRes = 5;
        private int totaLeg;
        private XGSLabGlobals.Enums.EnumSoilLayers TypeVis;
        private XGSLabGlobals.Enums.EnumSoilZones TypeZone;
        private int CurIndex;
        /// <summary>
        /// The empty-string starts are replaced by the constructor's arguments, so these texts can
        /// be null if the caller passes null.
        /// </summary>
        private string Desig = "";
        private string Symbol = "";
        private string Operator = "";
        private long _timeE;
        private Image _imageIcon1;
        private Image _imageIcon2;
        private Image _imageIcon3;
        private Image _imageIcon4;
        private Image _imageIcon5;
        private Image _imageIcon6;

        private PRIROBEXLibrary.Enums.ProjectUnits _units;

        #endregion

        #region Constructors

        public ChartSettings(Translator oSL, Color[] KColor, Color[] MsColor, Color[] mbColor, int delIndx,
            int impWidth, int impHeight, int impres, int totaLeg,
            XGSLabGlobals.Enums.EnumSoilLayers TypeVis,
            XGSLabGlobals.Enums.EnumSoilZones TypeZone,
            int CurrentModelIndex,
            string Desig, string Symbol, string Operator,
            long timeExcute, Image imageIcon1, Image imageIcon2, Image imageIcon3,
            Image imageIcon4, Image imageIcon5, Image imageIcon6, PRIROBEXLibrary.Enums.ProjectUnits vUnits
            )
        {
            sl = oSL;
            // The this. prefix is needed because the parameters have the same names as the fields;
            // without it each line would assign a parameter to itself and leave the field unset.
            this.KColor = KColor;
            this.MsColor = MsColor;
            this.mbColor = mbColor;
            this.delIndex = delIndx;
            this.impWidth = impWidth;
            this.impHeight = impHeight;
            this.totaLeg = totaLeg;
            this.TypeVis = TypeVis;
            this.TypeZone = TypeZone;
            this.CurIndex = CurrentModelIndex;
            this.Desig = Desig;
            this.Symbol = Symbol;
            this.Operator = Operator;
            _timeE = timeExcute;
            _imageIcon1 = imageIcon1;
            _imageIcon2 = imageIcon2;
            _imageIcon3 = imageIcon3;
            _imageIcon4 = imageIcon4;
            _imageIcon5 = imageIcon5;
            _imageIcon6 = imageIcon6;
            // Set through the property, the same path a later change of units takes.
            Units = vUnits;
        }

        #endregion

        #region Public Properties

        public Translator Sl
        {
            get { return sl; }
        }

        // Read by the charts as O (texts), AN and NN (colour tables).
        public Translator O => sl;
        /// <summary>
        /// AN returns the same array as KColors, and NN the same array as MsColors; they are two
        /// names for one table, not separate tables.
        /// </summary>
        public Color[] AN => KColor;
        public Color[] NN => MsColor;

        public Color[] KColors
        {
            get { return KColor; }
        }

        public Color[] MsColors
        {
            get { return MsColor; }
        }

        public Color[] MbColors
        {
            get { return mbColor; }
        }

        public int DelIndex
        {
            get { return delIndex; }
        }

        public int ImpWidth
        {
            get { return impWidth; }
        }

        public int ImpHeight
        {
            get { return impHeight; }
        }

        public int ImpResolution
        {
            get { return impRes; }
        }

        public int TotalLegend
        {
            get { return totaLeg; }
        }

        public XGSLabGlobals.Enums.EnumSoilLayers SoilLayerType
        {
            get { return TypeVis; }
        }

        public XGSLabGlobals.Enums.EnumSoilZones SoilZoneType
        {
            get { return TypeZone; }
        }

        public int CurrentIndex
        {
            get { return CurIndex; }
        }

        public string Designation
        {
            get { return Desig; }
        }

        public string SymbolText
        {
            get { return Symbol; }
        }

        public string OperatorName
        {
            get { return Operator; }
        }

        public long TimeExecute
        {
            get { return _timeE; }
        }

        /// <summary>
        /// Each icon is returned exactly as it was passed in, so any of the six can be null.
        /// </summary>
        public Image ImageIcon1
        {
            get { return _imageIcon1; }
        }

        public Image ImageIcon2
        {
            get { return _imageIcon2; }
        }

        public Image ImageIcon3
        {
            get { return _imageIcon3; }
        }

        public Image ImageIcon4
        {
            get { return _imageIcon4; }
        }

        public Image ImageIcon5
        {
            get { return _imageIcon5; }
        }

        public Image ImageIcon6
        {
            get { return _imageIcon6; }
        }

        /// <summary>
        /// Units is the only setter, so the report's unit system can be switched without building a
        /// new ChartSettings.
        /// </summary>
        public PRIROBEXLibrary.Enums.ProjectUnits Units
        {
            get { return _units; }
            // The change is seen by every holder of this instance, since the object is shared by
            // reference rather than rebuilt.
            set { _units = value; }
        }

        #endregion
    }
}
