/*
 * Holds the display settings for one result graph: the raw field range, the color filter range,
 * the legend (label) range, the drawing height and the mesh and label options. LoadLimits copies
 * the plot type and ranges from the calculator results for the selected graph. UpdateLabelLimits
 * then derives LabelDivisionValue, LabelMin and LabelMax from the filter range and PlotType as
 * they stand when it is called. ValueToHeight and HeightToValue map linearly between the label
 * range and 0..ZNormMax, and GetLegendValues uses that mapping to place the legend ticks.
 */
using System;
using System.Collections.Generic;
using XGSLab.Properties;
using XGSLabGlobals.Enums;
using A;

namespace A
{
    /// <summary>
    /// Limits used to display graphs
    /// </summary>
    public class IBN
    {
        //Control values
        private string _caption;
        private string _version;
        /// <summary>
        /// Default drawing height for the top of the label range, used until SetZNormMax replaces
        /// it with a value based on the area size.
        /// </summary>
        private double _zNormMax = 30;
        private double _quantityMax= 30;
        private double _quantityMin;
        private double _quantityMinFilter;
        private double _quantityMaxFilter;
        private double _EMax;
        /// <summary>
        /// The array is only stored and handed out here, so callers that read SafetyLimits share
        /// the same array instance.
        /// </summary>
        private double[] _safetyLimits;
        private NumParts _numPartShowed;
        private LimitsType _limitsType = LimitsType.DivisionValue;
        /// <summary>
        /// The label range defaults to 0..30, matching the field range defaults above, until
        /// UpdateLabelLimits or a setter changes it.
        /// </summary>
        private double _labelMax = 30;
        private double _labelMin;
        /// <summary>
        /// Starts at 0, but GetLegendValues divides by it in the linear case, so it needs a nonzero
        /// value first; UpdateLabelLimits sets it.
        /// </summary>
        private double _labelDivisionValue;
        private string _dir = "";
        /// <summary>
        /// Grid counts in x and y both default to 200.
        /// </summary>
        private int _frazL = 200;
        private int _frazW = 200;
        private bool _centerOfGravity = true;
        private string _labelUnit = "";
        private bool _showMesh = false;
        private bool _showMeshExtrusion = false;
        /// <summary>
        /// Read once from the application settings and rounded to three decimals; as a field
        /// initializer it does not pass through ClampTransparency, so a stored setting above 0.90
        /// is kept until the property is set.
        /// </summary>
        private double _transparency = System.Math.Round((double)Settings.Default.Transparency, 3);
        /// <summary>
        /// Passed with each value to XL.O to build the label string in the linear legend;
        /// UpdateLabelLimits resets it to 4.
        /// </summary>
        private int _labelValueMask = 4;
        private bool _showGradation = true;
        private bool _showAxes = true;
        private bool _showAreaCalc = true;
        private bool _showSymbols=true;
        private UF _plotType;
        private float _fontSize=12f;
        /// <summary>
        /// Constructor
        /// </summary>
        public IBN() { }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="caption"></param>
        public IBN(string caption) { Caption = caption; }

        /// <summary>
        /// Title
        /// </summary>
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// Version
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Height to draw in z axis
        /// </summary>
        public double ZNormMax
        {
            get
            {
                return _zNormMax;
            }
            set
            {
                _zNormMax = value;
            }
        }

        /// <summary>
        /// Upper limit 
        /// </summary>
        public double QuantityMax
        {
            get
            {
                return _quantityMax;
            }
            set
            {
                _quantityMax = value;
            }
        }
        
        /// <summary>
        /// Minimum limit 
        /// </summary>
        public double QuantityMin
        {
            get
            {
                return _quantityMin;
            }
            set
            {
                _quantityMin = value;
            }
        }

        /// <summary>
        /// Filter - Lower value for Filter Color
        /// </summary>
        public double QuantityMinFilter
        {
            get
            {
                return _quantityMinFilter;
            }
            set
            {
                _quantityMinFilter = value;
            }
        }

        /// <summary>
        /// Filter - Upper value for Filter Color
        /// </summary>
        public double QuantityMaxFilter
        {
            get
            {
                return _quantityMaxFilter;
            }
            set
            {
                _quantityMaxFilter = value;
            }
        }

        /// <summary>
        /// Some limit, such as E limit
        /// </summary>
        public double[] SafetyLimits
        {
            get
            {
                return _safetyLimits;
            }
            set
            {
                _safetyLimits = value;
            }
        }

        /// <summary>
        /// Choosed part of graph.
        /// </summary>
        public NumParts NumPartShowed
        {
            get
            {
                return _numPartShowed;
            }
            set
            {
                _numPartShowed = value;
            }
        }

        /// <summary>
        /// to get the values E or Division Value or Palette Test
        /// </summary>
        public LimitsType LimitsType
        {
            get {
                return _limitsType;
            }
            set {
                _limitsType = value;
            }
        }

        /// <summary>
        /// Directory to save
        /// </summary>
        public string Dir
        {
            get
            {
                return _dir;
            }
            set
            {
                _dir = value;
            }
        }

        /// <summary>
        /// Upper limit on E
        /// </summary>
        public double EMax
        { 
            get { return _EMax; } 
            set {_EMax = value; } 
        }

        /// <summary>
        /// Number of squares in x direction. Note that square = vertices*vertices
        /// </summary>
        public int FrazL
        {
            get
            {
                return _frazL;
            }
            set
            {
                _frazL = value;
            }
        }

        /// <summary>
        /// Number of squares in Y direction
        /// </summary>
        public int FrazW
        {
            get
            {
                return _frazW;
            }
            set
            {
                _frazW = value;
            }
        }

        public bool CenterOfGravity
        {
            get
            {
                return _centerOfGravity;
            }
            set
            {
                _centerOfGravity = value;
            }
        }
        
        /// <summary>
        /// Default Unit for Graphs
        /// </summary>
        public string LabelUnit
        {
            get { return _labelUnit; }
            set { _labelUnit = value;}
        }
        
        /// <summary>
        /// Division value for the legend color.
        /// LabelDivisionValue, warning dont get confused with QuantityDivisionValue
        /// </summary>
        public double LabelDivisionValue
        {
            get { return _labelDivisionValue; }
            set { _labelDivisionValue = value;}
        }
        
        /// <summary>
        /// Max value
        /// </summary>
        public double LabelMax
        {
            get { return _labelMax; }
            set { _labelMax = value; }
        }
        
        /// <summary>
        /// Min value
        /// </summary>
        public double LabelMin
        {
            get { return _labelMin; }
            set { _labelMin = value;}
        }
        
        /// <summary>
        /// Transparency to plot mesh
        /// </summary>
        public double Transparency {
            get { return _transparency; }
            // Writes go through ClampTransparency, so anything above 0.90 is stored as 0.90, while
            // lower values, including negatives, pass unchanged.
            set { _transparency = ClampTransparency(value); }
        }

        /// <summary>
        /// Mask value for labels
        /// </summary>
        public int LabelValueMask
        {
            get { return _labelValueMask; }
            set { _labelValueMask = value; }
        }

        public bool ShowGradation
        {
            get { return _showGradation; }
            set { _showGradation = value;}
        }
        public bool ShowMesh
        {
            get { return _showMesh; }
            set { _showMesh = value; }
        }
        public bool ShowMeshExtrusion
        {
            get { return _showMeshExtrusion; }
            set { _showMeshExtrusion = value; }
        }
        public bool ShowAxes
        {
            get { return _showAxes; }
            set { _showAxes = value; }
        }
        public bool ShowAreaCalc
        {
            get { return _showAreaCalc; }
            set { _showAreaCalc = value; }
        }
        public bool ShowSymbols
        {
            get { return _showSymbols; }
            set { _showSymbols = value; }
        }

        /// <summary>
        /// Linear or exponential graph
        /// </summary>
        public UF PlotType
        {
            get { return _plotType; }
            set { _plotType = value; }
        }

        public float FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }


        /// <summary>
        /// Copies the plot type, filter range and field range of the chosen result family into this
        /// object. Returns true only if the filter range is ordered and lies inside the field
        /// range, within a 0.1% tolerance.
        /// </summary>
        /// <summary>LoadLimits, SetZNormMax, SetMeshExtrusion and UpdateLabelLimits under the names their callers use.</summary>
        public bool O(EnumerationGraph graph, XGSLab.Calculator.CalcSettings results) => LoadLimits(graph, results);

        public void O(ResultAreaFrame vufTerrains) => SetZNormMax(vufTerrains);

        public void O(EnumerationGraph selection, IApplication eyeshotGraphics) => SetMeshExtrusion(selection, eyeshotGraphics);

        public void kyc() => UpdateLabelLimits();

        /// <summary>
        /// Picks the result family from the graph kind: both voltage graphs read AcPot, touch
        /// graphs read AcTV and step graphs read AcSV. The three magnetic graphs read AcMF and the
        /// three EMF graphs read AcEF. Any unlisted kind falls back to AcPot.
        /// </summary>
        public bool LoadLimits (EnumerationGraph graph, XGSLab.Calculator.CalcSettings results)
        {
            PlotBase valueLimits = null;
            switch (graph)
            {
                case EnumerationGraph.Voltages1:
                case EnumerationGraph.Voltages2:
                    valueLimits = results.AcPot;
                    break;
                case EnumerationGraph.Touch1:
                case EnumerationGraph.Touch2:
                    valueLimits = results.AcTV;
                    break;
                case EnumerationGraph.Step1:
                case EnumerationGraph.Step2:
                    valueLimits = results.AcSV;
                    break;
                case EnumerationGraph.MagneticD1:
                case EnumerationGraph.MagneticD2:
                case EnumerationGraph.MagneticD3:
                    valueLimits = results.AcMF;
                    break;
                case EnumerationGraph.EMF1:
                case EnumerationGraph.EMF2:
                case EnumerationGraph.EMF3:
                    valueLimits = results.AcEF;
                    break;
                // Profile graphs leave valueLimits null, so no limits are loaded for them.
                case EnumerationGraph.Profile1:
                    break;
                case EnumerationGraph.Profile2:
                    break;
                case EnumerationGraph.Profile3:
                    break;
                default:
                    valueLimits = results.AcPot;
                    break;
            }
            
            // Returns before any property is written, so a profile graph or a missing result
            // family leaves the previous limits in place.
            if (valueLimits == null)
                return false;

            // QuantityMin and QuantityMax receive the field range here, but UpdateLabelLimits
            // reads only the filter range and PlotType.
            PlotType = valueLimits.PlotScaleType;
            QuantityMinFilter = valueLimits.FilterMin;
            QuantityMaxFilter = valueLimits.FilterMax;
            QuantityMin = valueLimits.FieldMin;
            QuantityMax = valueLimits.FieldMax;


            // The tolerance is scaled by the sign of each bound, so the allowed band widens
            // outward. QuantityMax 100 allows a filter max up to 100.1, and QuantityMax -100
            // allows up to -99.9. QuantityMin 10 allows a filter min down to 9.99, and -10 allows
            // down to -10.01. A bound of exactly 0 gets no tolerance.
            double U = 0.001; //0.1% of error

            return QuantityMinFilter <= QuantityMaxFilter &&
                    QuantityMaxFilter <= (1 + System.Math.Sign(QuantityMax) * U) * QuantityMax &&
                    QuantityMinFilter >= (1 - System.Math.Sign(QuantityMin) * U) * QuantityMin;
        }

        /// <summary>
        /// The height is 60% of the larger side of the area, rounded up: Length 50 and Width 33
        /// give ceil(30) = 30, and Length 21 and Width 10 give ceil(12.6) = 13.
        /// </summary>
        public void SetZNormMax(ResultAreaFrame vufTerrains)
        {
            //Do the variable
            ZNormMax = System.Math.Ceiling(System.Math.Max(vufTerrains.Length, vufTerrains.Width)*0.60);
        }


        public void SetMeshExtrusion(EnumerationGraph selection, IApplication eyeshotGraphics)
        {
            // Only Voltages1/2, MagneticD1/2 and EMF1/2 follow the application's extrusion
            // setting; MagneticD3, EMF3 and every other kind switch it off.
            if (selection == EnumerationGraph.Voltages1 ||
                selection == EnumerationGraph.Voltages2 ||
                selection == EnumerationGraph.MagneticD1 ||
                selection == EnumerationGraph.MagneticD2 ||
                selection == EnumerationGraph.EMF1 ||
                selection == EnumerationGraph.EMF2
                )
               ShowMeshExtrusion = eyeshotGraphics.Properties.Graphics.ShowMeshExtrusion;
            else
                ShowMeshExtrusion = false;
        }

        private double ClampTransparency(double value)
        {
            return value > 0.90 ? 0.90 : value;
        }

        /// <summary>
        /// Maps a value to the normalized height.
        /// Linear function
        /// </summary>
        public double ValueToHeight(double value)
        {
            // Maps against the label range, not the field or filter range, so the result reflects
            // the last UpdateLabelLimits call or label setter.
            return ScaleToHeight(value, LabelMax, LabelMin, ZNormMax);
        }

        /// <summary>
        /// Maps a normalized height back to a value.
        /// Linear function
        /// </summary>
        public double HeightToValue(double value)
        {
            return ScaleToValue(value, LabelMax, LabelMin, ZNormMax);
        }

        /// <summary>
        /// Maps a normalized height back to the value range
        /// </summary>
        /// <param name="value"></param>
        /// <param name="limitMax"></param>
        /// <param name="limitMin"></param>
        /// <param name="heightNorm"></param>
        /// <param name="normMin"></param>
        /// <returns></returns>
        private double ScaleToValue(double value, double limitMax, double limitMin, double heightNorm, double normMin = 0)
        {
            // Works as the inverse of ScaleToHeight, clamped at both ends. With a label range of
            // 10..50 and a height of 20, a height of 10 gives 40 * 10 / 20 + 10 = 30. A negative
            // height gives 10, and a height above 20 gives 50.
            if (value < normMin)
                return limitMin;
            if (value > heightNorm)
                return limitMax;
            else
            {
                double dLimits = System.Math.Abs(limitMax - limitMin);
                double dNorm = System.Math.Abs(heightNorm - normMin);
                return dLimits * (value - normMin) / dNorm + limitMin;
            }
        }

        /// <summary>
        /// Maps a value of the range to the normalized height
        /// </summary>
        private double ScaleToHeight(double value, double limitMax, double limitMin, double heightNorm, double normMin = 0)
        {
            //Out of range
            if (value < limitMin)
                return normMin;

            // Values outside the label range are clamped to the bottom or top rather than
            // extrapolated.
            if (value > limitMax)
                return heightNorm;

            //In relation D
            double dLimits = System.Math.Abs(limitMax - limitMin);
            double dNorm = System.Math.Abs(heightNorm - normMin);

            // With a label range of 10..50 and ZNormMax 20, the value 30 gives 20 * (30 - 10) / 40
            // + 0 = 10. When LabelMax equals LabelMin, dLimits is 0, and a value equal to both
            // gives 0/0, which is NaN in double arithmetic.
            return dNorm * (value - limitMin) / dLimits + normMin;
        }

        /// <summary>
        /// Gets the legend color values
        /// </summary>
        public List<System.Tuple<double, string>> GetLegendValues()
        {
            double max = LabelMax;
            double min = LabelMin;
            double divValue = LabelDivisionValue;
            int mask = LabelValueMask;
            // The entry count truncates the span divided by the step, then adds one for the lower
            // end. With min 0, max 32 and division 5, this gives (int)6.4 + 1 = 7 entries at 0, 5
            // and so on up to 30. A top value that is not a whole number of steps past min gets no
            // entry of its own.
            int entryCount = (int)(System.Math.Abs(max - min) / divValue)+1;
            double iVal;
            double zVal;
            string x;

            List<System.Tuple<double, string>> vLim = new List<System.Tuple<double, string>>();
            // Multipliers for the in-between ticks of each decade: 10^k * (1 + 1) and 10^k * (1 +
            // 4) give the 2 and 5 ticks.
            double[] exponential = { 1, 4 };
            if (PlotType == UF.Linear)
            {
                for (int i = 0; i < entryCount; i++)
                {
                    iVal = min + i * divValue;
                    zVal = ValueToHeight(iVal);
                    // Heights come from the value itself, while the label string comes from XL.O
                    // with the current LabelValueMask.
                    x = XL.O(iVal, mask);

                    vLim.Add(new System.Tuple<double, string>(zVal, x));
                }
            }
            else
            {
                // In this branch the label range holds exponents of ten, and UpdateLabelLimits
                // sets the division to 1 for it. With min -1, max 2 and division 1, leftExp is -1
                // and rightExp is 3. The main ticks then sit at exponents -1, 0, 1 and 2, with
                // values 0.1, 1, 10 and 100.
                int leftExp = (int)(min / divValue);
                int rightExp = (int)(max / divValue) - leftExp;

                for (int i = 0; i <= rightExp; i++)
                {
                    double iExp = i + leftExp;
                    double expVal = System.Math.Pow(10, i + leftExp);

                    // A main tick's height uses the exponent directly, since ValueToHeight is
                    // linear over the exponent range.
                    zVal = ValueToHeight(iExp);
                    x = XL.O(expVal, 4);
                    vLim.Add(new System.Tuple<double, string>(zVal, x));

                    // The i < rightExp test skips the 2 and 5 ticks after the top decade, so the
                    // legend ends on a power of ten. In the example above, 0.2, 0.5, 2, 5, 20 and
                    // 50 are added between the main ticks.
                    for (int j = 0; j < exponential.Length && i < rightExp; j++)
                    {
                        expVal = System.Math.Pow(10, i + leftExp);
                        expVal += System.Math.Pow(10, i + leftExp) * exponential[j];

                        // The height of these ticks comes from ValueToHeight of XL.O(expVal,
                        // true), and labels in this branch always use mask 4 rather than
                        // LabelValueMask.
                        iExp = XL.O(expVal, true);
                        zVal = ValueToHeight(iExp);
                        x = XL.O(expVal, 4);
                        vLim.Add(new System.Tuple<double, string>(zVal, x));
                    }
                }
            }

            return vLim;
        }

        /// <summary>
        /// Computes the legend division value and limits
        /// </summary>
        public void UpdateLabelLimits()
        {
            //Division value
            if (QuantityMinFilter > 0)
                LabelDivisionValue = VL.O(System.Math.Abs(QuantityMaxFilter - 0));
            else
                LabelDivisionValue = VL.O(System.Math.Abs(QuantityMaxFilter - QuantityMinFilter));

            // The step chosen above comes from the filter span: from 0 to the filter max when the
            // filter min is positive, otherwise from the filter min to the filter max. For
            // exponential plots it is replaced by 1, since the label range then counts powers of
            // ten in GetLegendValues.
            bool isExp = (PlotType == UF.Exponential);
            if (isExp)
                LabelDivisionValue = 1;
            (double max, double min) grade = VL.O(LabelDivisionValue, QuantityMaxFilter, QuantityMinFilter, isExp);
            
            // The legend range comes from VL.O over the division and the filter range, not from
            // QuantityMin and QuantityMax, and LabelValueMask goes back to 4 on every call.
            LabelMax = grade.max;
            LabelMin = grade.min;
            LabelValueMask = 4;
        }
    }
}
