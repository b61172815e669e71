/*
 * Turns the graph kind fixed at construction into a drawn result plot. XN asks GetExportKind for
 * an export mode and runs at most one Draw method. Each Draw method reads result arrays and
 * settings from fio, builds grid nodes through GetAreaSize, GetGridPoint and GetGridValue (or line
 * lists for conductors and traces), fills Params, and passes the result with colors from
 * GetGraphColors to base drawing methods. They share Params, MultiAC, Levels, the mo fields and
 * fiw, which GetGraphColors writes through its out parameter. Each Draw method catches any
 * exception thrown inside its try, and some pass the message to VL.
 */
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace A
{
    /// <summary>
    /// The kind, caption and Params set in the constructor are what every later step reads. The
    /// fields written during drawing, such as Params, moAreaSize or MultiAC, are not declared in
    /// this class.
    /// </summary>
    public class RPN : EPN
    {
        /// <summary>
        /// Stores the graph kind that GetExportKind and every Draw method switch on, and takes the
        /// window caption from GraphTitles for that kind. Params becomes a fresh IBN built from
        /// that caption, with transparency and legend font from the application settings.
        /// DrawConductorScalars, DrawTrace and DrawGraphFromResults write into this instance, while
        /// the area and shield methods may replace it with their own.
        /// </summary>
        public RPN(IApplication p, XGSLabGlobals.Enums.EnumerationGraph graph) :base(p)
        {
            this.XGSLabKind = graph;
            this.FormCaption = p.Properties.Graphics.GraphTitles[graph];

            // Enum.Parse throws when Settings.FN is not the name of a ProjectUnits member, so such
            // a setting makes construction fail before Params is assigned.
            PRIROBEXLibrary.Enums.ProjectUnits projectUnits = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.fio.Settings.FN);
            this.Params = new IBN(FormCaption);
            this.Params.Transparency = XGSLab.Properties.Settings.Default.Transparency;
            this.StdFont = XGSLab.Properties.Settings.Default.FontLegend;
        }

        /// <summary>
        /// Entry point for drawing. A non-empty TitleOverrule replaces FormCaption before any Draw
        /// method runs, because the area and shield methods copy FormCaption into Params.Caption.
        /// An empty one keeps the caption taken from GraphTitles.
        /// </summary>
        public void XN(MessagesPanel ErrListForm, string TitleOverrule = "")
        {
            if (TitleOverrule != "") FormCaption = TitleOverrule;
            // The out flag is true only for the two electromagnetic force kinds. Only the
            // ShieldMap branch uses it, where it switches DrawGraphFromResults from ordinary
            // results to force data.
            this.XglViewerKind = GetExportKind(out bool b);
            // Each mode runs one Draw method. Modes with no case here, including None, draw
            // nothing.
            switch (XglViewerKind)
            {
                case XGSLabGlobals.Enums.XglResultExport.Scalars:
                    DrawConductorScalars();
                    break;
                case XGSLabGlobals.Enums.XglResultExport.Trace:
                    DrawTrace();
                    break;
                case XGSLabGlobals.Enums.XglResultExport.ShieldMap:
                    // ShieldMap is the mode GetExportKind returns for the per-conductor result
                    // kinds, so these are drawn as conductor lines rather than as a shield grid.
                    DrawGraphFromResults(ErrListForm, b);
                    break;
                case XGSLabGlobals.Enums.XglResultExport.Area:
                    DrawAreaResults();
                    break;
                case XGSLabGlobals.Enums.XglResultExport.Codes:
                    DrawCodedAreaResults();
                    break;
                case XGSLabGlobals.Enums.XglResultExport.CalcAreaPicture:
                    DrawShieldGrid();
                    break;
                case XGSLabGlobals.Enums.XglResultExport.CalcAreaPictureField:
                    DrawShieldCombined();
                    break;
                case XGSLabGlobals.Enums.XglResultExport.CalcAreaPictureFieldTouchVoltages:
                    DrawShieldUvca();
                    break;
                default:
                    break;
            }
            CompleteExport();
        }

        private void CompleteExport()
        {
        }

        /// <summary>
        /// Classifies XGSLabKind into flags and returns the mode of the first flag that holds, in
        /// the order scalars, trace, conductorGraph, calcArea, area, codes, shieldGrid,
        /// shieldCombined, shieldUvca; with none set it returns None. The flags are built so that
        /// at most one holds for a kind. The touch and step rules below move a kind from area to
        /// codes.
        /// </summary>
        private XGSLabGlobals.Enums.XglResultExport GetExportKind(out bool EMagnForce)
        {
            bool scalars = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Scalars;
            bool trace = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Trace;
            // Assigned on every call, whatever mode is returned, so XN always receives a defined
            // value.
            EMagnForce = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElettroMagnForcesModulus
                      || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElettroMagnForcesReal;

            // Every per-conductor quantity in modulus and real form, plus the two force kinds; all
            // of them map to ShieldMap.
            bool conductorGraph =
                (
                EMagnForce
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricGradient
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.MagneticField
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricField
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Potentials
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.CurrentDensity
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PowerLosses
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Currents
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Fluxes
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricGradientReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PotentialsReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.CurrentDensityReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PowerLossesReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.CurrentsReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.FluxesReal
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.LeakageCurrents
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.LeakageCurrentsReal);

            bool mf =
                   this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldModAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldRealAreaPicture;

            bool ef =
                   this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldModulusAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldRealAreaPicture;

            // Potential, touch and step area kinds. Together with mf and ef they form area, which
            // the rules below may turn into codes.
            bool areaResult =
                   this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PotentialModAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PotentialRealAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage;

            bool area = areaResult || mf || ef;
            // PropertiesArea is the only kind that is coded from the outset.
            bool codes = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea;

            // AcTV is cast to PlotBase here without a check, so a settings object of another type
            // throws before any mode is chosen.
            bool actualTouch = ((PlotBase)this.fio.Properties.Gui.AcTV).ColCode == ColorCode.HzLevels;
            // Set when the touch-voltage settings ask for all elements or all points; only the two
            // touch branches below use it.
            bool allElements = this.fio.Properties.Gui.AcTV.IsAllElements || this.fio.Properties.Gui.AcTV.IsAllPoints;

            // Touch kinds switch from Area to Codes when the touch settings use HzLevels or ask
            // for all elements or points. Step kinds switch only on HzLevels, and both read AcTV
            // rather than the step settings. For example, TrueTouchVoltage with IsAllPoints set
            // and another color code gives Codes, while TrueStepVoltage with the same settings
            // stays Area.
            if (XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage && (actualTouch || allElements))
            {
                codes = true;
                area = false;
            }

            else if (XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage && (actualTouch || allElements))
            {
                codes = true;
                area = false;
            }
            else if (XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage && actualTouch)
            {
                codes = true;
                area = false;
            }

            else if (XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage && actualTouch)
            {
                codes = true;
                area = false;
            }

            bool shieldGrid = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Longitude
                           || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude;
            bool shieldCombined = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude_PSH_Longitude;
            bool shieldUvca = this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.Shield_UVCA;

            // Calculation-area kinds are tested before area in the chain below, though the two
            // sets share no kind.
            bool calcArea =
                   this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PotentialAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldAreaPicture
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PotentialArcGraph
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldArcGraph
                || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldArcGraph;

            if (scalars)
            {
                return XGSLabGlobals.Enums.XglResultExport.Scalars;
            }
            else if (trace)
            {
                return XGSLabGlobals.Enums.XglResultExport.Trace;
            }
            else if (conductorGraph)
            {
                return XGSLabGlobals.Enums.XglResultExport.ShieldMap;
            }
            else if (calcArea)
            {
                return XGSLabGlobals.Enums.XglResultExport.CalcArea;
            }
            else if (area)
            {
                return XGSLabGlobals.Enums.XglResultExport.Area;
            }
            else if (codes)
            {
                return XGSLabGlobals.Enums.XglResultExport.Codes;
            }
            else if (shieldGrid)
            {
                return XGSLabGlobals.Enums.XglResultExport.CalcAreaPicture;
            }
            else if (shieldCombined)
            {
                return XGSLabGlobals.Enums.XglResultExport.CalcAreaPictureField;
            }
            else if (shieldUvca)
            {
                return XGSLabGlobals.Enums.XglResultExport.CalcAreaPictureFieldTouchVoltages;
            }

            else return XGSLabGlobals.Enums.XglResultExport.None;
        }

        /// <summary>
        /// Fills moAreaGriddedVals from the AC_Shield arrays for the two single-quantity shield
        /// kinds and draws them as a scalar mesh. It returns at once when AC_Shield.X is null,
        /// since the grid size comes from its dimensions. Any later exception is caught and drawing
        /// stops without a message.
        /// </summary>
        private void DrawShieldGrid()
        {
            if (fio.PostPro.AC_Shield.X == null) return;
            try
            {
                // For shield kinds GetAreaSize builds a square frame from a calculation region.
                // The null-conditional call covers kinds for which it returns null.
                this.moAreaSize = this.GetAreaSize(this.XGSLabKind);

                this.moAreaSize?.O(!this.fio.Settings.NN);

                IBN areaParams = new IBN();
                areaParams.ShowGradation = true;
                areaParams.ShowMesh = true;

                // X is indexed [column, row], and index 0 in each direction is left out. For an 11
                // × 6 X array, Columns is 10 and Rows is 5. The loops run i = 1..5 and j = 1..10
                // and store each node at [i - 1, j - 1], filling the 5 × 10 grid exactly.
                int Columns = this.fio.PostPro.AC_Shield.X.GetLength(0) - 1;
                int Rows = this.fio.PostPro.AC_Shield.X.GetLength(1) - 1;

                this.moAreaGriddedVals = new GridNode[Rows, Columns];

                // Seeded with the opposite extremes so that the first node sets both bounds. If
                // the grid is empty the scalar bounds stay at these sentinels and reach Params
                // unchanged.
                double areaMinX = double.MaxValue;
                double areaMaxX = double.MinValue;
                double areaMinY = double.MaxValue;
                double areaMaxY = double.MinValue;
                double areaMinArg = double.MaxValue;
                double areaMaxArg = double.MinValue;

                Point3D point;

                XGSLabGlobals.Enums.NumParts showedPart = XGSLabGlobals.Enums.NumParts.No;
                string unit = "";

                // ColCode here is the shield setting. With HzLevels each cell also carries a
                // status from SafeMap, and GetGraphColors returns the three-color set.
                ColCode = fio.Properties.Gui.Shield.ColCode;
                bool isTwoColorized = ColCode == ColorCode.HzLevels;
                if (isTwoColorized)
                {
                    // Runs before the loop, so whatever AC_Shield.O updates from the safety
                    // tolerance and the lines whose JN is 0 is in place when GetGridValue reads
                    // SafeMap for every cell.
                    double SafetyToll = YB.ksa(fio).SafetyToll;
                    List<JLX> listABB = fio.Lines.O(BVN.kxb(fio), (List<XGSLabData.db.Conductors>)null, (List<JLX>)null).Where(p => p.JN == 0).ToList();
                    fio.PostPro.AC_Shield.O(SafetyToll, listABB);
                }

                for (int i = 1; i <= Rows; i++)
                {
                    for (int j = 1; j <= Columns; j++)
                    {
                        // GetGridPoint takes (column, row), so j goes first. The same !NN flag is
                        // passed to the point, the value and the frame conversions, keeping the
                        // three consistent.
                        point = YSN.FN(
                            this.GetGridPoint(j, i, this.XGSLabKind),
                        !this.fio.Settings.NN);

                        double scalarValue;
                        uint shieldStatus = 0;

                        (scalarValue, showedPart, unit, shieldStatus) = GetGridValue(j, i, areaParams.PlotType, this.XGSLabKind);

                        scalarValue = ImperialConversion.XN(scalarValue, !fio.Settings.NN);

                        GridNode data;
                        // Two-color mode stores the SafeMap status in a DSN node. Otherwise a
                        // plain GridNode holds only the indices, position and value.
                        if (isTwoColorized)
                            data = new DSN(i - 1, j - 1, point.X, point.Y, scalarValue, shieldStatus);
                        else
                            data = new GridNode(i - 1, j - 1, point.X, point.Y, scalarValue);

                        if (data.X > areaMaxX)
                            areaMaxX = data.X;
                        if (data.X < areaMinX)
                            areaMinX = data.X;
                        if (data.Y > areaMaxY)
                            areaMaxY = data.Y;
                        if (data.Y < areaMinY)
                            areaMinY = data.Y;

                        // Scalar extremes over all cells. For values 2, 7 and 4 they end as 2 and
                        // 7, which then become both the quantity and the filter bounds below.
                        if (data.Scalar > areaMaxArg)
                            areaMaxArg = data.Scalar;
                        if (data.Scalar < areaMinArg)
                            areaMinArg = data.Scalar;

                        this.moAreaGriddedVals[i - 1, j - 1] = data;


                    }
                }


                areaParams.ShowSymbols = false;

                areaParams.NumPartShowed = showedPart;
                areaParams.Dir = unit;

                // The filter bounds equal the full data range, so no cell is filtered out.
                // ZNormMax and both labels use the same extremes.
                areaParams.QuantityMin = areaMinArg;
                areaParams.QuantityMinFilter = areaMinArg;

                areaParams.QuantityMax = areaMaxArg;
                areaParams.QuantityMaxFilter = areaMaxArg;

                areaParams.ZNormMax = areaMaxArg;
                areaParams.LabelMax = areaMaxArg;

                areaParams.LabelMin = areaMinArg;

                areaParams.Caption = this.FormCaption;

                // Params is replaced before ScalarMesh is built, so the mesh and the base call see
                // these settings rather than the constructor's.
                this.Params = areaParams;

                this.moXGSAreaMesh = new ScalarMesh(
                    this.Params,
                    this.moAreaSize,
                    this.moAreaGriddedVals);

                // GetGraphColors writes fiw through its out parameter before base.XN runs.
                base.XN(GetGraphColors(this.XGSLabKind, out fiw));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Builds the combined shield plot. The grid array is allocated but never filled, so every
        /// cell reaches ScalarMesh as null. The min and max stay at their double sentinels, and the area
        /// size is set to double.MinValue.
        /// </summary>
        private void DrawShieldCombined()
        {
            // Same early exit as DrawShieldGrid, because the row and column counts below come from
            // AC_Shield.X.
            if (fio.PostPro.AC_Shield.X == null) return;
            try
            {
                this.moAreaSize = this.GetAreaSize(this.XGSLabKind);
                this.moAreaSize?.O(!this.fio.Settings.NN);
                IBN areaParams = new IBN();
                areaParams.ShowGradation = true;
                areaParams.ShowMesh = true;

                int Columns = this.fio.PostPro.AC_Shield.X.GetLength(0) - 1;
                int Rows = this.fio.PostPro.AC_Shield.X.GetLength(1) - 1;

                this.moAreaGriddedVals = new GridNode[Rows, Columns];

                double areaMaxX = double.MinValue;
                double areaMaxY = double.MinValue;
                double areaMinArg = double.MaxValue;
                double areaMaxArg = double.MinValue;

                XGSLabGlobals.Enums.NumParts showedPart = XGSLabGlobals.Enums.NumParts.No;
                string unit = "";

                moAreaSize.Length = areaMaxY;
                moAreaSize.Width = areaMaxX;

                areaParams.ShowSymbols = false;

                areaParams.NumPartShowed = showedPart;
                areaParams.Dir = unit;

                areaParams.QuantityMin = areaMinArg;
                areaParams.QuantityMinFilter = areaMinArg;

                areaParams.QuantityMax = areaMaxArg;
                areaParams.QuantityMaxFilter = areaMaxArg;

                areaParams.ZNormMax = areaMaxArg;
                areaParams.LabelMax = areaMaxArg;

                areaParams.LabelMin = areaMinArg;

                areaParams.Caption = this.FormCaption;

                this.Params = areaParams;

                this.moXGSAreaMesh = new ScalarMesh(
                    this.Params,
                    this.moAreaSize,
                    this.moAreaGriddedVals);

                // The combined shield colors go to base.FN, where DrawShieldGrid calls base.XN.
                base.FN(GetGraphColors(this.XGSLabKind, out fiw));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets up Params for the UVCA shield plot without building a grid or mesh here.
        /// GetAreaSize has no case for Shield_UVCA and returns null, so the null-conditional call
        /// below is skipped. Exceptions are caught and discarded.
        /// </summary>
        private void DrawShieldUvca()
        {
            try
            {

                ResultAreaFrame areaSize = this.GetAreaSize(this.XGSLabKind);
                IBN areaParams = new IBN();
                // ZNormMax is zero here, whereas the other shield methods set it to the data
                // maximum.
                areaParams.ZNormMax = 0;
                areaParams.ShowGradation = true;
                areaParams.ShowMesh = true;
                areaParams.ShowSymbols = false;

                areaSize?.O(!this.fio.Settings.NN);

                this.Params = areaParams;
                this.Params.Caption = this.FormCaption;

                // For this kind GetGraphColors returns the single color at InterfaceColors[6], and
                // that array goes to JN.
                this.JN(this.GetGraphColors(this.XGSLabKind, out fiw));

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Draws one quantity per conductor for the Scalars kind. BVN.O fills componentNames, the
        /// two 3D line lists are cleared and then passed through Lines.O, and quantities are read
        /// back from On3D. Conductors whose Tag is missing from fio.oa are passed on as lines
        /// without a value. Any exception is caught and its message passed to VL.NN.
        /// </summary>
        private void DrawConductorScalars()
        {
            try
            {

                // Same label mask as DrawTrace; DrawGraphFromResults uses 4.
                this.Params.LabelValueMask = 2;

                // Symbols are shown in every module except No3D, SideBik2D and SideBik3D, the same
                // rule the other Draw methods apply.
                this.Params.ShowSymbols = this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.No3D
                                        && this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik2D
                                        && this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik3D;
                List<double> quantities = new List<double>();
                List<object> componentNames = new List<object>();

                List<XGSLabData.db.Conductors> plotConductors = YB.ksq(fio);

                List<XGSLabData.db.Conductors> addOffConductors = BVN.NN(this.fio, this.fio.oa, plotConductors);

                List<XGSLabData.db.Conductors> conductorsWithNoVal = new List<XGSLabData.db.Conductors>();
                BVN.O(this.fio, addOffConductors, ref componentNames);
                // Both lists are emptied before Lines.O, so anything On3D holds when BVN.O reads
                // it was added during this call.
                if (this.fio.Lines.On3D != null)
                {
                    this.fio.Lines.On3D.Clear();
                }
                if (this.fio.Lines.Off3D != null)
                {
                    this.fio.Lines.Off3D.Clear();
                }

                List<JLX> notShown = this.fio.Lines.O(
                    componentNames,
                    addOffConductors);
                // The last argument is true only for the two SideBik modules. Settings.QN is the
                // same count that sizes the insulator palette in GetGraphColors.
                BVN.O(
                    this.fio.Lines.On3D,
                    quantities,
                    true,
                    this.fio.Settings.QN,
                    this.fio.Module == XGSLabGlobals.Enums.XGSLabModule.SideBik2D || this.fio.Module == XGSLabGlobals.Enums.XGSLabModule.SideBik3D);
                // Only plotConductors are checked here. A conductor counts as having no value when
                // its Tag is absent from fio.oa.
                foreach (XGSLabData.db.Conductors conductor in plotConductors)
                    if (!this.fio.oa.Contains(conductor.Tag))
                        conductorsWithNoVal.Add(conductor);
                List<JLX> notShowedLines = BVN.AN(this.fio, conductorsWithNoVal);

                this.XN(
                    this.fio.Lines.On3D,
                    notShowedLines,
                    componentNames,
                    quantities,
                    this.GetGraphColors(this.XGSLabKind, out fiw));
            }
            catch (Exception ex)
            {
                VL.NN("Errore nel ResultExportManager.DrawResultGraphConductorsFromRHS: " + ex.Message);
            }
        }

        /// <summary>
        /// Draws labelled trace lines from fio.DebugPrj. MMN.O runs before the try, so an exception
        /// there leaves XN. Later exceptions are caught and their message goes to VL.NN.
        /// </summary>
        private void DrawTrace()
        {
            MMN mMN = new MMN(fio);
            mMN.O(XGSLabGlobals.Enums.GraphView.g3Object, fio.GResults.Type);
            try
            {
                Params.LabelValueMask = 2;
                Params.ShowSymbols = fio.Module != XGSLabGlobals.Enums.XGSLabModule.No3D
                                  && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik2D
                                  && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik3D;
                // list holds the labels, num the current segment's E, num2 the previous E, and c
                // the letter suffix.
                List<object> list = new List<object>();
                int num = 0;
                int num2 = 0;
                char c ='A';
                List<XGSLabData.db.Segments> segments = YB.ksr(this.fio);
                List<XGSLabData.db.Conductors> conductors = YB.ksq(this.fio);
                // One label per entry of fcr, found through the segment whose idx equals the
                // entry's first element. First throws on an empty entry and SingleOrDefault on two
                // matching segments; the catch below handles both.
                for (int index = 0; index < fio.DebugPrj.fcr.Count(); index++)
                {
                    XGSLabData.db.Segments segment = segments.SingleOrDefault(s => s.idx == fio.DebugPrj.fcr[index].First());
                    if (segment != null)
                    {
                        num = segment.E;
                        // The letter restarts at 'A' whenever the segment's E differs from the
                        // previous one, so consecutive entries on the same E count up. For E
                        // values 3, 3 and 5 the labels end in N.3A, N.3B and N.5A after the
                        // localized prefix. The suffix advances by char code, so a 27th entry on
                        // one E gets '[' after 'Z'.
                        if (num2 != num && index >= 0)
                        {
                             c = 'A';
                        }
                        list.Add(string.Concat(((MainApplication)this.fio).O.O("ImpedanceTypeShort"),
                            "N.",
                            num.ToString(), c.ToString()));
                        c = (char)(c + 1);
                        num2 = num;
                    }
                    else
                    {
                        // A missing segment adds the label 1 and ends the loop, so later entries
                        // get no label.
                        num = 1;
                        list.Add(num.ToString());
                        num2 = num;
                        break;
                    }
                }
                // In the SideBik modules the first one or two labels are replaced by the localized
                // frequency-domain and time-domain captions. With a single label, only the
                // time-domain caption is used.
                if (fio.Module == XGSLabGlobals.Enums.XGSLabModule.SideBik2D || fio.Module == XGSLabGlobals.Enums.XGSLabModule.SideBik3D)
                {
                    if (list.Count > 1)
                    {
                        list[0] = ((MainApplication)this.fio).O.O("InFrequencyDomain");
                        list[1] = ((MainApplication)this.fio).O.O("InTimeDomain");
                    }
                    else if (list.Count > 0)
                    {
                        list[0] = ((MainApplication)this.fio).O.O("InTimeDomain");
                    }
                }
                if (fio.Lines.On3D != null)
                {
                    fio.Lines.On3D.Clear();
                }
                if (fio.Lines.Off3D != null)
                {
                    fio.Lines.Off3D.Clear();
                }
                // Lines.O receives the labels before the fallback below. With no labels it is
                // called with an empty list, and Other is added only for the legend passed to FN.
                List<JLX> list2 = fio.Lines.O(list, conductors);
                if (!list.Any())
                {
                    list.Add(((MainApplication)fio).O.O("Other"));
                }
                // Per-line values come from the project's warnings, errors and fcr matched against
                // list2. An empty list is passed for the lines not shown, here and to FN.
                List<double> list3 = BVN.O(fio.DebugPrj.Warnings, fio.DebugPrj.Errors, fio.DebugPrj.fcr, list2, new List<JLX>(), fio.Module);
                FN(list2, new List<JLX>(), list, list3, GetGraphColors(this.XGSLabKind, out fiw));
            }
            catch (Exception ex)
            {
                VL.NN("Errore nel ResultExportManager.DrawResultTraceFromRHS: " + ex.Message);
            }
        }



        /// <summary>
        /// Draws result values along conductors: ordinary results or, with EMagnForceOverride,
        /// electromagnetic forces. The component names Module, Real, Imaginary and Normal feed CRX,
        /// whose flags pick the force component. MMN.O and the error check run before the try, so
        /// their exceptions leave the method.
        /// </summary>
        private void DrawGraphFromResults(MessagesPanel ErrorListForm, bool EMagnForceOverride = false)
        {
            MMN mMN = new MMN(fio);
            List<string> list = new List<string>();
            list.Add(XGSLabGlobals.Enums.FieldPart.Module.ToString());
            list.Add(XGSLabGlobals.Enums.FieldPart.Real.ToString());
            list.Add(XGSLabGlobals.Enums.FieldPart.Imaginary.ToString());
            list.Add(XGSLabGlobals.Enums.FieldPart.Normal.ToString());
            CRX cRX = new CRX(list);
            if (EMagnForceOverride)
            {
                // ResEMaF is created, sized by OnElements.Count, only when it is missing; an
                // existing one is reused.
                if (fio.PostPro.ResEMaF == null)
                {
                    fio.PostPro.ResEMaF = new ValvoZa.Classes.Support.FD_MF_EF_Forces(fio.OnElements.Count);
                }
                mMN.O(XGSLabGlobals.Enums.GraphView.g3Object, fio.EMagnForcesResults.Type, null, cRX.ComponentPlotFlag);
            }
            else
            {
                // The modulus, real and imaginary flags are passed separately. The array plotted
                // is chosen below with the same precedence.
                mMN.O(XGSLabGlobals.Enums.GraphView.g3Object, fio.GResults.Type, null, fio.GResults.Modulus, fio.GResults.Real, fio.GResults.Imaginary);
            }
            // Any reported error stops drawing even when lines exist. The errors are copied to
            // ErrorListForm only when it is not null.
            if (mMN.Errors.Count > 0 || !mMN.Lines.Any())
            {
                if (ErrorListForm != null)
                {
                    foreach (MessageEntry error in mMN.Errors)
                    {
                        ErrorListForm.O(error);
                    }
                }
                return;
            }
            try
            {
                // Label mask 4 here, against 2 in the scalar and trace methods; the unit label
                // comes from MMN.
                Params.LabelValueMask = 4;
                Params.LabelUnit = mMN.LabelUnit;
                // Modulus wins over Real, and Imaginary is used only when neither is set. For
                // example, Modulus false and Real true gives Real.
                Params.NumPartShowed = (fio.GResults.Modulus ? XGSLabGlobals.Enums.NumParts.Modulus : (fio.GResults.Real ? XGSLabGlobals.Enums.NumParts.Real : XGSLabGlobals.Enums.NumParts.Immaginary));
                bool showSymbols;
                // Equivalent to the symbol rule used elsewhere: false for No3D, SideBik2D and
                // SideBik3D, true otherwise.
                if (fio.Module != XGSLabGlobals.Enums.XGSLabModule.No3D && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik2D)
                {
                    showSymbols = fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik3D;
                }
                else
                {
                    showSymbols = false;
                }
                Params.ShowSymbols = showSymbols;
                double minVal;
                double maxVal;
                double filterMin;
                double filterMax;
                List<double> range;
                MMN forcesSource = null;
                if (EMagnForceOverride)
                {
                    // Force plots show no part, and their bounds come from EMagnForcesResults
                    // instead of GResults.
                    Params.NumPartShowed = XGSLabGlobals.Enums.NumParts.No;
                    minVal = fio.EMagnForcesResults.Min;
                    maxVal = fio.EMagnForcesResults.Max;
                    filterMin = fio.EMagnForcesResults.MinR;
                    filterMax = fio.EMagnForcesResults.MaxR;
                    // num becomes the index of the first true flag, so flags false, true, false,
                    // false give 1. When no flag is true the loop leaves num equal to the flag
                    // count, so the check below resets it to 0 to keep ValuesNames and Values
                    // indexable.
                    int num = 0;
                    foreach (bool item in cRX.ComponentPlotFlag)
                    {
                        if (item)
                        {
                            break;
                        }
                        num++;
                    }
                    if (!cRX.ComponentPlotFlag.Any((bool p) => p))
                    {
                        num = 0;
                    }
                    // The drag coefficient component is drawn with its sign flipped (its name is SIX.O(7702), as CEX compares it).
                    double multiplayer = ((cRX.ValuesNames[num] == SIX.O(7702)) ? (-1.0) : 1.0);
                    // Each value of the chosen component, taken through XL.O, is multiplied by the
                    // sign factor.
                    range = (from p in XL.O(mMN.EMaF.Values[num])
                             select multiplayer * p).ToList();
                    // Only force plots pass the MMN on to XN; ordinary results pass null.
                    forcesSource = mMN;
                }
                else
                {
                    minVal = fio.GResults.Min;
                    maxVal = fio.GResults.Max;
                    filterMin = fio.GResults.MinR;
                    filterMax = fio.GResults.MaxR;
                    // Ordinary results plot Values, RealValues or ImaginaryValues, with the same
                    // precedence as NumPartShowed.
                    range = (fio.GResults.Modulus ? mMN.Values : (fio.GResults.Real ? mMN.RealValues : mMN.ImaginaryValues));
                }
                Params.QuantityMin = minVal;
                Params.QuantityMax = maxVal;
                Params.QuantityMinFilter = filterMin;
                Params.QuantityMaxFilter = filterMax;
                this.XN(mMN.Lines, range, mMN.NotShownLines, this.GetGraphColors(this.XGSLabKind, out fiw), forcesSource);
            }
            catch (Exception ex)
            {
                VL.NN("Errore nel ResultExportManager.DrawResultGraphFromRHS: " + ex.Message);
            }
        }
        /// <summary>
        /// Draws one scalar mesh per area point for the potential, touch, step, magnetic field and
        /// electric field kinds. Each point that passes the step-length and PostPro.ktw checks gets
        /// a frame, a params object and a grid built from GetGridPoint and GetGridValue, plus an
        /// interface grid when the frame reports an air interface. All of these are stored in
        /// MultiAC, and base.XN draws them at the end if MultiAC.AN() is true. Any exception ends
        /// the method without a message.
        /// </summary>
        private void DrawAreaResults()
        {
            try
            {
                XGSLabGlobals.Enums.LimitsType limitsType;
                // The limits type follows the touch-voltage setting IsUstuss for every kind, and
                // the coded method chooses it the same way.
                if (!fio.Properties.Gui.AcTV.IsUstuss)
                {
                    limitsType = XGSLabGlobals.Enums.LimitsType.Caradonna;
                }
                else
                {
                    limitsType = XGSLabGlobals.Enums.LimitsType.UstussENAOC;
                }
                XGSLabGlobals.Enums.LimitsType limitChoice = limitsType;
                List<XGSLabData.db.Limits> accessParams = BVN.O(YB.ksl(this.fio), YB.ksm(fio), (int)limitChoice);

                ColorCode ColCode = default(ColorCode);
                System.Drawing.Color[] Colors = GetGraphColors(this.XGSLabKind, out fiw);
                PlotBase actualCodeParams = new PlotBase();
                // Picks the settings whose color code and levels apply. PropertiesArea returns at
                // once, and kinds without a case keep a fresh PlotBase. Touch and step kinds also
                // clear SafeArea before the loop.
                switch (this.XGSLabKind)
                {
                    case XGSLabGlobals.Enums.EnumerationGraph.PotentialModAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.PotentialRealAreaPicture:
                        actualCodeParams = fio.Properties.Gui.AcPot;
                        break;
                    case XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea:
                        return;
                    case XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage:
                    case XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage:
                        actualCodeParams = fio.Properties.Gui.AcTV;
                        fio.PostPro.FD_AC_TSV.SafeArea = null;
                        break;
                    case XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage:
                    case XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage:
                        actualCodeParams = fio.Properties.Gui.AcSV;
                        fio.PostPro.FD_AC_TSV.SafeArea = null;
                        break;
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldModAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldRealAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldImaginaryAreaPicture:
                        actualCodeParams = fio.Properties.Gui.AcMF;
                        break;
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldModulusAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldRealAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldImaginaryAreaPicture:
                        actualCodeParams = fio.Properties.Gui.AcEF;
                        break;
                }

                ColCode = actualCodeParams.ColCode;
                // When the chosen settings are a GRX, the touch-voltage color code overrides their
                // own.
                if (actualCodeParams is GRX)
                {
                    ColCode = ((PlotBase)fio.Properties.Gui.AcTV).ColCode;
                }
                this.Levels = actualCodeParams.Levels;
                // MultiAC.O() runs once before the loop, and MultiAC.AN() gates the final draw.
                // Each point adds its frame and meshes in between.
                this.MultiAC.O();

                XGSLabGlobals.Enums.EnumPPRes ppRes = XGSLabGlobals.Enums.EnumConverter.ToPPRes(XGSLabKind);

                foreach (XGSLabData.db.PpvAc point in BVN.O(fio, ppRes))
                {
                    // A step length of 0.25 or less skips the point with a warning only for
                    // PropertiesArea and SegmentStepVoltage. PropertiesArea has already returned
                    // above, so only SegmentStepVoltage is affected here, and other kinds go on
                    // with the short step.
                    if (point.ac_p_stepL <= 0.25)
                    {
                        string warningText;
                        if (this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage)
                        {
                            warningText = ((MainApplication)fio).O.O("BasePointStepNotAcceptable", point.Name);
                            VL.AN(warningText);
                            MainWindow.Messages.O(MessageEntry.AN(warningText, HFX.HF));
                            continue;
                        }
                    }
                    // Only points for which PostPro.ktw returns true for this result type are
                    // drawn; the others are passed over without a message.
                    if (fio.PostPro.ktw(ppRes, point.Name))
                    {
                        ResultAreaFrame mAreaSize = this.GetAreaSize(this.XGSLabKind, point);
                        mAreaSize?.O(!this.fio.Settings.NN);
                        mAreaSize?.O();
                        // A local IBN named Params shadows the field. It is copied to this.Params
                        // only for points that reach the mesh.
                        IBN Params = new IBN();
                        Params.ShowGradation = true;
                        Params.ShowMesh = true;
                        Params.O(mAreaSize);
                        Params.O(this.XGSLabKind, fio);
                        // A false result shows the equal-bounds message and returns from the whole
                        // method, so later points are not drawn and base.XN is not reached.
                        if (!Params.O(XGSLabKind, fio.Properties.Gui))
                        {
                            VL.AN((((MainApplication)fio).O.O("MsgMinMaxEquals", XL.O(Params.QuantityMin, 6), XL.O(Params.QuantityMax, 6))));
                            return;
                        }

                        int columns = 1;
                        int rows = 1;
                        int extraSteps = 0;
                        // Grid size depends on the kind's enum name, tested in the order
                        // ElectricGradient, MagneticField, ElectricField. Kinds whose names hold
                        // none of these keep columns and rows at 1.
                        if (this.XGSLabKind.ToString().Contains("ElectricGradient"))
                        {
                            extraSteps = fio.PostPro.FD_AC_TSV.ExtraStepNum;
                            // Extra steps are cut from both ends. For a 21 × 21 Xarray with
                            // ExtraStepNum 2, columns and rows are 18, the loops run from 2 to 18,
                            // and the 17 × 17 grids are filled at row - 2 and column - 2.
                            columns = ((YCX)fio.PostPro.FD_AC_TSV).Xarray.GetLength(0) - 1 - extraSteps;
                            rows = ((YCX)fio.PostPro.FD_AC_TSV).Xarray.GetLength(1) - 1 - extraSteps;
                        }
                        else if (this.XGSLabKind.ToString().Contains("MagneticField"))
                        {
                            extraSteps = 0;
                            columns = ((YCX)fio.PostPro.FD_AC_MF).Xarray.GetLength(0) - 1 - extraSteps;
                            rows = ((YCX)fio.PostPro.FD_AC_MF).Xarray.GetLength(1) - 1 - extraSteps;
                            // With HzLevels, the filter covers the full quantity range and is
                            // written back to the field settings, and SafetyLimits takes el_Bwrn
                            // and el_Bdng from the first limits record. An empty limits list
                            // throws here, and the catch ends the drawing.
                            if (ColCode == ColorCode.HzLevels)
                            {
                                Params.QuantityMinFilter = Params.QuantityMin;
                                Params.QuantityMaxFilter = Params.QuantityMax;
                                ((PlotBase)fio.Properties.Gui.AcMF).FilterMin = Params.QuantityMinFilter;
                                ((PlotBase)fio.Properties.Gui.AcMF).FilterMax = Params.QuantityMaxFilter;
                                Params.SafetyLimits = new double[] { accessParams[0].el_Bwrn, accessParams[0].el_Bdng };
                            }
                        }
                        else if (this.XGSLabKind.ToString().Contains("ElectricField"))
                        {
                            extraSteps = 0;
                            columns = ((YCX)fio.PostPro.FD_AC_EF).Xarray.GetLength(0) - 1 - extraSteps;
                            rows = ((YCX)fio.PostPro.FD_AC_EF).Xarray.GetLength(1) - 1 - extraSteps;
                            // Same rule as for the magnetic field, using the electric-field
                            // settings and el_Ewrn and el_Edng.
                            if (ColCode == ColorCode.HzLevels)
                            {
                                Params.QuantityMinFilter = Params.QuantityMin;
                                Params.QuantityMaxFilter = Params.QuantityMax;
                                ((PlotBase)fio.Properties.Gui.AcEF).FilterMin = Params.QuantityMinFilter;
                                ((PlotBase)fio.Properties.Gui.AcEF).FilterMax = Params.QuantityMaxFilter;
                                Params.SafetyLimits = new double[] { accessParams[0].el_Ewrn, accessParams[0].el_Edng };
                            }
                        }

                        // Value bounds for this point only, seeded so that the first cell sets
                        // both.
                        double minValue = double.MaxValue;
                        double maxValue = double.MinValue;
                        XGSLabGlobals.Enums.NumParts showedPart = XGSLabGlobals.Enums.NumParts.No;
                        string unit = "";
                        GridNode[,] gridValues = new GridNode[rows + 1 - extraSteps, columns + 1 - extraSteps];
                        // When the frame reports an air interface, a second grid of the same size
                        // is built alongside the first.
                        bool hasAirInterface = mAreaSize.O(this.XGSLabKind);
                        GridNode[,] interfaceValues = null;
                        if (hasAirInterface)
                        {
                            interfaceValues = new GridNode[rows + 1 - extraSteps, columns + 1 - extraSteps];
                        }
                        bool onInterface = false;
                        for (int row = extraSteps; row <= rows; row++)
                        {
                            for (int column = extraSteps; column <= columns; column++)
                            {
                                Point3D gridPoint = YSN.FN(this.GetGridPoint(column, row, this.XGSLabKind), !this.fio.Settings.NN);
                                // A cell counts as on the interface when its Z lies within HFX.MN
                                // of zero.
                                onInterface = hasAirInterface && Math.Abs(gridPoint.Z) < HFX.MN;
                                // The main value uses the frame's AbsZdir, so NormalOnly field
                                // plots project onto that direction.
                                var gridResult = this.GetGridValue(column, row, Params.PlotType, this.XGSLabKind, mAreaSize.AbsZdir);
                                double value = gridResult.Item1;
                                showedPart = gridResult.showedPart;
                                unit = gridResult.unit;
                                // Every grid point is passed to mAreaSize.O as it is visited.
                                mAreaSize.O(gridPoint);
                                GridNode data = new GridNode(row - extraSteps, column - extraSteps, gridPoint.X, gridPoint.Y, value);
                                if (data.Scalar > maxValue)
                                    maxValue = data.Scalar;
                                if (data.Scalar < minValue)
                                    minValue = data.Scalar;
                                gridValues[row - extraSteps, column - extraSteps] = data;
                                // The interface grid holds, for interface cells, the second
                                // GetGridValue result read with no direction and the interface
                                // flag set. All other cells share the same node as gridValues.
                                // showedPart and unit end with the last value read.
                                if (hasAirInterface)
                                {
                                    if (onInterface)
                                    {
                                        var interfaceResult = this.GetGridValue(column, row, Params.PlotType, this.XGSLabKind, null, hasAirInterface);
                                        showedPart = interfaceResult.showedPart;
                                        unit = interfaceResult.unit;
                                        interfaceValues[row - extraSteps, column - extraSteps] = new GridNode(row - extraSteps, column - extraSteps, gridPoint.X, gridPoint.Y, interfaceResult.Item1);
                                    }
                                    else
                                    {
                                        interfaceValues[row - extraSteps, column - extraSteps] = data;
                                    }
                                }
                            }
                        }

                        Params.NumPartShowed = showedPart;
                        Params.LimitsType = limitChoice;
                        Params.Dir = unit;
                        Params.ShowSymbols = this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.No3D
                                          && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik2D
                                          && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik3D;
                        bool isDecibel = Params.PlotType == UF.dB_10;
                        // If the filter bounds, taken through XL.O with the dB flag, lie wholly
                        // above or below the computed values, the point gets a message and no
                        // mesh, and the loop moves on to the next point. For values 0 to 5, a
                        // filter minimum of 6 would hide everything.
                        if (XL.O(Params.QuantityMinFilter, isDecibel) >= maxValue || XL.O(Params.QuantityMaxFilter, isDecibel) <= minValue)
                        {
                            string s2 = ((MainApplication)fio).O.O("MsgMinMaxFilterCannotShow", point.Name);
                            MainWindow.Messages.O(MessageEntry.AN(s2, HFX.HF));
                        }
                        else
                        {
                            // In dB mode the quantity bounds are replaced by the computed
                            // extremes.
                            if (isDecibel)
                            {
                                Params.QuantityMin = minValue;
                                Params.QuantityMax = maxValue;
                            }
                            // The label unit is chosen in order: HzLevels first, then by enum
                            // name. A kind matching none of these keeps the unit already in
                            // Params. HzLevels also turns off mesh extrusion.
                            if (ColCode == ColorCode.HzLevels)
                            {
                                Params.LabelUnit = " A/m";
                                Params.ShowMeshExtrusion = false;
                            }
                            else if (this.XGSLabKind.ToString().Contains("ElectricGradient"))
                            {
                                Params.LabelUnit = " V/mm";
                            }
                            else if (this.XGSLabKind.ToString().Contains("MagneticField"))
                            {
                                Params.LabelUnit = " μT";
                            }
                            else if (this.XGSLabKind.ToString().Contains("ElectricField"))
                            {
                                Params.LabelUnit = " V/m";
                            }
                            // kyc runs after all bounds and units are set and before the mesh is
                            // built from Params.
                            Params.kyc();
                            this.Legend.Limits = accessParams;
                            Params.Caption = this.FormCaption;
                            // this.Params ends as the params of the last point drawn, and
                            // Legend.Limits receives the same list for every point.
                            this.Params = Params;
                            ScalarMesh gridTileMesh = new ScalarMesh(Params, mAreaSize, gridValues);
                            // The frame and grid mesh are added with false. The interface mesh and
                            // its nodes are added with true, and only for frames that report an
                            // air interface.
                            this.MultiAC.O(point, mAreaSize, false);
                            this.MultiAC.O(point, gridTileMesh, false);
                            if (interfaceValues != null)
                            {
                                ScalarMesh interfaceMesh = new ScalarMesh(Params, mAreaSize, interfaceValues);
                                this.MultiAC.O(point, interfaceMesh, true);
                                this.MultiAC.O(point, interfaceValues, true);
                            }
                        }
                    }
                }
                // Draws only when MultiAC.AN() is true, using the color code chosen before the
                // loop and the colors fetched at the start.
                if (this.MultiAC.AN())
                {
                    base.XN(ColCode, Colors);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the coded plots for PropertiesArea and for the touch and step kinds routed to
        /// Codes. Each point that passes the checks contributes its FD_AC_TSV.GdiAsTiles set as a
        /// ScalarMesh in MultiAC, and base.XN draws them at the end if MultiAC.AN() is true.
        /// Exceptions are caught and discarded.
        /// </summary>
        private void DrawCodedAreaResults()
        {
            try
            {
                XGSLabGlobals.Enums.LimitsType limitsType;
                if (!fio.Properties.Gui.AcTV.IsUstuss)
                {
                    limitsType = XGSLabGlobals.Enums.LimitsType.Caradonna;
                }
                else
                {
                    limitsType = XGSLabGlobals.Enums.LimitsType.UstussENAOC;
                }
                XGSLabGlobals.Enums.LimitsType limitChoice = limitsType;
                // The touch and step captions on FD_AC_TSV are set to the localized strings for
                // the chosen limits type; the two ifs cover both values the choice above can
                // produce.
                if (limitChoice == XGSLabGlobals.Enums.LimitsType.Caradonna)
                {
                    fio.PostPro.FD_AC_TSV.touch = ((MainApplication)fio).O.O("Touch");
                    fio.PostPro.FD_AC_TSV.step = ((MainApplication)fio).O.O("Step");
                }
                if (limitChoice == XGSLabGlobals.Enums.LimitsType.UstussENAOC)
                {
                    fio.PostPro.FD_AC_TSV.touch = ((MainApplication)fio).O.O("TouchVoltage");
                    fio.PostPro.FD_AC_TSV.step = ((MainApplication)fio).O.O("StepVoltage");
                }
                List<XGSLabData.db.Limits> accessParams = BVN.O(YB.ksl(this.fio), YB.ksm(this.fio), (int)limitChoice);
                // Legend.Limits is set once here, before any point is read.
                this.Legend.Limits = accessParams;

                ColorCode ColCode = default(ColorCode);
                System.Drawing.Color[] Colors = GetGraphColors(this.XGSLabKind, out fiw);
                PlotBase actualCodeParams;

                // Kinds other than these five return before anything is drawn.
                switch (this.XGSLabKind)
                {
                    case XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea:
                        actualCodeParams = fio.Properties.Gui.AcPot;
                        break;
                    case XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage:
                    case XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage:
                        actualCodeParams = fio.Properties.Gui.AcTV;
                        break;
                    case XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage:
                    case XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage:
                        actualCodeParams = fio.Properties.Gui.AcSV;
                        break;
                    default:
                        return;
                }
                // PropertiesArea is always drawn in HzLevels. The other kinds take their settings'
                // code, overridden by the touch code when the settings are a GRX.
                ColCode = XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea ? ColorCode.HzLevels : actualCodeParams.ColCode;
                if (actualCodeParams is GRX)
                {
                    ColCode = ((PlotBase)fio.Properties.Gui.AcTV).ColCode;
                }
                this.Levels = actualCodeParams.Levels;
                this.MultiAC.O();
                foreach (XGSLabData.db.PpvAc point in BVN.O(fio, XGSLabGlobals.Enums.EnumConverter.ToPPRes(XGSLabKind)))
                {
                    if (point.ac_p_stepL <= 0.25)
                    {
                        string warningText;
                        if (this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea || this.XGSLabKind == XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage)
                        {
                            warningText = ((MainApplication)fio).O.O("BasePointStepNotAcceptable", point.Name);
                            VL.AN(warningText);
                            MainWindow.Messages.O(MessageEntry.AN(warningText, HFX.HF));
                            continue;
                        }
                    }
                    // PostPro.ktw is called here with 0 rather than with the kind's result type.
                    if (this.fio.PostPro.ktw(0, point.Name))
                    {
                        ResultAreaFrame mAreaSize = this.GetAreaSize(this.XGSLabKind, point);
                        mAreaSize?.O(!this.fio.Settings.NN);
                        mAreaSize?.O();
                        // The tiles are taken and the field set to null before use, so each set
                        // serves one point only. A point whose tile set is null or has no points
                        // is skipped.
                        ValvoZa.Classes.Graphic.PointRGB_Value ppap = fio.PostPro.FD_AC_TSV.GdiAsTiles;
                        fio.PostPro.FD_AC_TSV.GdiAsTiles = null;
                        if (ppap?.Points?.Any() == true)
                        {
                            IBN Params = new IBN();
                            Params.ShowGradation = true;
                            Params.ShowMesh = true;
                            Params.O(mAreaSize);
                            Params.O(this.XGSLabKind, fio);
                            // The equal-bounds failure aborts the whole method only outside
                            // HzLevels; in HzLevels the point is drawn anyway.
                            if (!Params.O(XGSLabKind, fio.Properties.Gui) && ColCode != ColorCode.HzLevels)
                            {
                                VL.AN((((MainApplication)fio).O.O("MsgMinMaxEquals", XL.O(Params.QuantityMin, 6), XL.O(Params.QuantityMax, 6))));
                                return;
                            }
                            Params.kyc();
                            // Either dB plot type returns from the whole method, leaving the
                            // remaining points undrawn and skipping base.XN.
                            if (Params.PlotType == UF.dB_10 || Params.PlotType == UF.dB20)
                            {
                                return;
                            }
                            // Outside HzLevels, the point is skipped with a message when XL.CN on
                            // the filter minimum and the tile maximum, or XL.EN on the filter
                            // maximum and the tile minimum, returns true with tolerances 1e-6 and
                            // 1e-12.
                            if (ColCode != ColorCode.HzLevels)
                            {
                                double max = ppap.Values.Max();
                                double min = ppap.Values.Min();
                                if (XL.CN(Params.QuantityMinFilter, max, 1e-06, 1e-12) || XL.EN(Params.QuantityMaxFilter, min, 1e-06, 1e-12))
                                {
                                    string s2 = ((MainApplication)fio).O.O("MsgMinMaxFilterCannotShow", point.Name);
                                    MainWindow.Messages.O(MessageEntry.AN(s2, HFX.HF));
                                    continue;
                                }
                            }
                            if (ColCode == ColorCode.HzLevels)
                            {
                                Params.LabelUnit = " A/m";
                            }
                            else if (this.XGSLabKind.ToString().Contains("ElectricGradient"))
                            {
                                Params.LabelUnit = " V/mm";
                            }
                            else if (this.XGSLabKind.ToString().Contains("MagneticField"))
                            {
                                Params.LabelUnit = " μT";
                            }
                            else if (this.XGSLabKind.ToString().Contains("ElectricField"))
                            {
                                Params.LabelUnit = " V/m";
                            }
                            Params.LimitsType = limitChoice;
                            Params.Caption = this.FormCaption;
                            Params.ShowSymbols = this.fio.Module != XGSLabGlobals.Enums.XGSLabModule.No3D
                                              && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik2D
                                              && fio.Module != XGSLabGlobals.Enums.XGSLabModule.SideBik3D;
                            this.Params = Params;
                            // Built from the tile set, not from grid nodes. Only the frame and
                            // this mesh go to MultiAC; no interface mesh is added.
                            ScalarMesh gridTileMesh = new ScalarMesh(Params, ppap);
                            this.MultiAC.O(point, mAreaSize, false);
                            this.MultiAC.O(point, gridTileMesh, false);

                        }
                    }
                }
                if (this.MultiAC.AN())
                {
                    base.XN(ColCode, Colors);
                }
            }
            catch (Exception)
            {
            }
        }

        private bool CheckFilterRange(ColorCode colorCode, IBN areaParams, bool skipCheck)
        {
            if (!skipCheck && colorCode != ColorCode.HzLevels)
            {
                if (areaParams.ShowMeshExtrusion)
                {
                    areaParams.QuantityMaxFilter = (areaParams.PlotType == UF.Linear) ?
                                            areaParams.QuantityMax :
                                            Math.Pow(10, areaParams.QuantityMax);

                    areaParams.QuantityMinFilter = (areaParams.PlotType == UF.Linear) ?
                                            areaParams.QuantityMin :
                                            Math.Pow(10, areaParams.QuantityMin);
                    return true;
                }
                else
                {
                    VL.AN((((MainApplication)fio).O.O("MsgMinMaxEquals", XL.O(areaParams.QuantityMin, 6), XL.O(areaParams.QuantityMax, 6))));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the palette for a kind and sets defectsColor, which stays Empty for kinds that
        /// do not assign it. insulatorColors is built outside the try, so an index error there
        /// reaches the caller. Errors inside the switch are passed to VL.O and answered with
        /// insulatorColors.
        /// </summary>
        private System.Drawing.Color[] GetGraphColors(XGSLabGlobals.Enums.EnumerationGraph kind, out System.Drawing.Color defectsColor)
        {
            System.Drawing.Color[] result = null;
            defectsColor = System.Drawing.Color.Empty;


            System.Drawing.Color[] insulatorColors = new System.Drawing.Color[fio.Settings.QN];
            for (int i = 0; i < fio.Settings.QN; i++)
            {
                // Takes the QN entries of Settings.O that end one before its last entry. With 20
                // entries and QN 4, i + 20 - 4 - 1 reads indices 15 to 18.
                insulatorColors[i] = fio.Settings.O[i + fio.Settings.O.GetLength(0) - fio.Settings.QN - 1];
            }

            try
            {
                switch (kind)
                {
                    case XGSLabGlobals.Enums.EnumerationGraph.Scalars:
                        // Sixteen colors: AN[0] to AN[14], then a fixed grey (118, 118, 118) in
                        // the last slot.
                        result = new System.Drawing.Color[16];
                        for (int i = 0; i < result.GetLength(0); i++)
                        {
                            if (i < result.GetLength(0) - 1)
                                result[i] = fio.Settings.AN[i];
                            else
                                result[i] = System.Drawing.Color.FromArgb(118, 118, 118);
                        }
                        return result;
                    case XGSLabGlobals.Enums.EnumerationGraph.Trace:
                        // Fourteen colors from AN[1] to AN[14], skipping AN[0].
                        result = new System.Drawing.Color[14];
                        for (int i = 0; i < result.GetLength(0); i++)
                        {
                            result[i] = fio.Settings.AN[i + 1];
                        }
                        return result;
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricGradient:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricGradientReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticField:
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.Fluxes:
                    case XGSLabGlobals.Enums.EnumerationGraph.FluxesReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricField:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.LeakageCurrents:
                    case XGSLabGlobals.Enums.EnumerationGraph.LeakageCurrentsReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.Currents:
                    case XGSLabGlobals.Enums.EnumerationGraph.CurrentsReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElettroMagnForcesModulus:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElettroMagnForcesReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.Potentials:
                    case XGSLabGlobals.Enums.EnumerationGraph.PotentialsReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.CurrentDensity:
                    case XGSLabGlobals.Enums.EnumerationGraph.CurrentDensityReal:
                    case XGSLabGlobals.Enums.EnumerationGraph.PowerLosses:
                    case XGSLabGlobals.Enums.EnumerationGraph.PowerLossesReal:
                        // Conductor result kinds use the insulator palette with Settings.O[15] as
                        // the defects color; the potential area kinds below use Settings.O[0].
                        defectsColor = fio.Settings.O[15];
                        return insulatorColors;
                    case XGSLabGlobals.Enums.EnumerationGraph.PotentialModAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.PotentialRealAreaPicture:
                        defectsColor = fio.Settings.O[0];
                        return insulatorColors;
                    case XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea:
                        result = new System.Drawing.Color[]
                        {
                        fio.Settings.InterfaceColors[9],
                        fio.Settings.InterfaceColors[10],
                        fio.Settings.InterfaceColors[8],
                        };
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage:
                    case XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage:
                        // Touch and step kinds both test the AcTV color code. HzLevels gives two
                        // interface colors, index 10 for touch and index 9 for step, each followed
                        // by index 8.
                        if (((PlotBase)fio.Properties.Gui.AcTV).ColCode == ColorCode.HzLevels)
                        {
                            result = new System.Drawing.Color[]
                            {
                                fio.Settings.InterfaceColors[10],
                                fio.Settings.InterfaceColors[8]
                            };
                        }
                        else
                        {
                            result = insulatorColors;
                            defectsColor = fio.Settings.O[0];
                        }
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage:
                    case XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage:
                        if (((PlotBase)fio.Properties.Gui.AcTV).ColCode == ColorCode.HzLevels)
                        {
                            result = new System.Drawing.Color[]
                            {
                                fio.Settings.InterfaceColors[9],
                                fio.Settings.InterfaceColors[8]
                            };
                        }
                        else
                        {
                            result = insulatorColors;
                            defectsColor = fio.Settings.O[0];
                        }
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldModAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldRealAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldImaginaryAreaPicture:
                        if (((PlotBase)fio.Properties.Gui.AcMF).ColCode == ColorCode.HzLevels)
                        {
                            result = new System.Drawing.Color[]
                            {
                                fio.Settings.InterfaceColors[9],
                                fio.Settings.InterfaceColors[10],
                                fio.Settings.InterfaceColors[8]
                            };
                        }
                        else
                        {
                            result = insulatorColors;
                            defectsColor = fio.Settings.O[0];
                        }
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldModulusAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldRealAreaPicture:
                    case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldImaginaryAreaPicture:
                        if (((PlotBase)fio.Properties.Gui.AcEF).ColCode == ColorCode.HzLevels)
                        {
                            result = new System.Drawing.Color[]
                            {
                                fio.Settings.InterfaceColors[9],
                                fio.Settings.InterfaceColors[10],
                                fio.Settings.InterfaceColors[8]
                            };
                        }
                        else
                        {
                            result = insulatorColors;
                            defectsColor = fio.Settings.O[0];
                        }
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude:
                    case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Longitude:
                        // Shield kinds test the Shield color code. HzLevels gives interface colors
                        // 9, 10 and 8, as the field kinds do. Any other code gives the single
                        // color at index 6, or colors 9 and 8 for the combined kind.
                        if (fio.Properties.Gui.Shield.ColCode == ColorCode.HzLevels)
                        {
                            result = new System.Drawing.Color[]
                            {
                                        fio.Settings.InterfaceColors[9],
                                        fio.Settings.InterfaceColors[10],
                                        fio.Settings.InterfaceColors[8]
                            };
                        }
                        else
                        {
                            result = new System.Drawing.Color[]
                            {
                                        fio.Settings.InterfaceColors[6]
                            };
                        }
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.Shield_UVCA:
                        result = new System.Drawing.Color[]
                        {
                                fio.Settings.InterfaceColors[6]
                        };
                        return result;

                    case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude_PSH_Longitude:
                        if (fio.Properties.Gui.Shield.ColCode == ColorCode.HzLevels)
                        {
                            result = new System.Drawing.Color[]
                            {
                                        fio.Settings.InterfaceColors[9],
                                        fio.Settings.InterfaceColors[10],
                                        fio.Settings.InterfaceColors[8]
                            };
                        }
                        else
                        {
                            result = new System.Drawing.Color[]
                            {
                                                fio.Settings.InterfaceColors[9],
                                                fio.Settings.InterfaceColors[8]
                            };
                        }
                        return result;
                    default:
                        return insulatorColors;
                }
            }
            catch (Exception ex)
            {
                VL.O("Errore in FormResultGraph.DefineGraphColorsAndDefectsColor: ", ex, null);
                return insulatorColors;
            }
        }

        /// <summary>
        /// Builds the plot frame for a kind from one area point's fields, or for shield kinds from
        /// a calculation region. Other kinds get null, which callers guard with null-conditional
        /// calls. When no point is given, YB.ksx(fio) supplies it.
        /// </summary>
        private ResultAreaFrame GetAreaSize(XGSLabGlobals.Enums.EnumerationGraph kind, XGSLabData.db.PpvAc pointArea = null)
        {
            ResultAreaFrame result = null;
            XGSLabData.db.PpvAc pap = pointArea;
            if ((object)pointArea == null)
            {
                pap = YB.ksx(this.fio);
            }
            pointArea = pap;
            double x;
            double y;
            double z;
            switch (kind)
            {
                case XGSLabGlobals.Enums.EnumerationGraph.PotentialAreaPicture:
                    // Z is negated here, as in GetGridPoint, so the frame and the grid points
                    // share one sign convention. Potential, properties, touch and step frames all
                    // read the ac_p fields with BetaDeg 0.
                    x = pointArea.ac_p_x3d;
                    y = pointArea.ac_p_y3d;
                    z = -pointArea.ac_p_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_p_alfa,
                        BetaDeg = 0,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_p_len,
                        Width = pointArea.ac_p_width,
                        StepLength = pointArea.ac_p_stepL,
                        StepWidth = pointArea.ac_p_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.PotentialModAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.PotentialRealAreaPicture:
                    x = pointArea.ac_p_x3d;
                    y = pointArea.ac_p_y3d;
                    z = -pointArea.ac_p_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_p_alfa,
                        BetaDeg = 0,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_p_len,
                        Width = pointArea.ac_p_width,
                        StepLength = pointArea.ac_p_stepL,
                        StepWidth = pointArea.ac_p_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea:
                    x = pointArea.ac_p_x3d;
                    y = pointArea.ac_p_y3d;
                    z = -pointArea.ac_p_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_p_alfa,
                        BetaDeg = 0.0,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_p_len,
                        Width = pointArea.ac_p_width,
                        StepLength = pointArea.ac_p_stepL,
                        StepWidth = pointArea.ac_p_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage:
                    x = pointArea.ac_p_x3d;
                    y = pointArea.ac_p_y3d;
                    z = -pointArea.ac_p_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_p_alfa,
                        BetaDeg = 0.0,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_p_len,
                        Width = pointArea.ac_p_width,
                        StepLength = pointArea.ac_p_stepL,
                        StepWidth = pointArea.ac_p_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage:
                    x = pointArea.ac_p_x3d;
                    y = pointArea.ac_p_y3d;
                    z = -pointArea.ac_p_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_p_alfa,
                        BetaDeg = 0.0,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_p_len,
                        Width = pointArea.ac_p_width,
                        StepLength = pointArea.ac_p_stepL,
                        StepWidth = pointArea.ac_p_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldAreaPicture:
                    // Field frames read the ac_mf or ac_ef fields and keep their own beta angle.
                    x = pointArea.ac_mf_x3d;
                    y = pointArea.ac_mf_y3d;
                    z = -pointArea.ac_mf_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_mf_alfa,
                        BetaDeg = pointArea.ac_mf_beta,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_mf_len,
                        Width = pointArea.ac_mf_width,
                        StepLength = pointArea.ac_mf_stepL,
                        StepWidth = pointArea.ac_mf_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldModAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldImaginaryAreaPicture:
                    x = pointArea.ac_mf_x3d;
                    y = pointArea.ac_mf_y3d;
                    z = -pointArea.ac_mf_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_mf_alfa,
                        BetaDeg = pointArea.ac_mf_beta,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_mf_len,
                        Width = pointArea.ac_mf_width,
                        StepLength = pointArea.ac_mf_stepL,
                        StepWidth = pointArea.ac_mf_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldAreaPicture:
                    x = pointArea.ac_ef_x3d;
                    y = pointArea.ac_ef_y3d;
                    z = -pointArea.ac_ef_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_ef_alfa,
                        BetaDeg = pointArea.ac_ef_beta,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_ef_len,
                        Width = pointArea.ac_ef_width,
                        StepLength = pointArea.ac_ef_stepL,
                        StepWidth = pointArea.ac_ef_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldModulusAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldImaginaryAreaPicture:
                    x = pointArea.ac_ef_x3d;
                    y = pointArea.ac_ef_y3d;
                    z = -pointArea.ac_ef_z3d;
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = pointArea.ac_ef_alfa,
                        BetaDeg = pointArea.ac_ef_beta,
                        OriginAsAbsRef = new Point3D(x, y, z),
                        Length = pointArea.ac_ef_len,
                        Width = pointArea.ac_ef_width,
                        StepLength = pointArea.ac_ef_stepL,
                        StepWidth = pointArea.ac_ef_stepW
                    };
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude:
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Longitude:
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude_PSH_Longitude:
                    // Shield frames are square and have no rotation: Lenght is used for both sides
                    // and StepL for both steps.
                    XGSLabData.db.CalcRegion Param = YB.O(fio, HFX.IL, 4);
                    result = new ResultAreaFrame(true)
                    {
                        AlphaDeg = 0.0,
                        BetaDeg = 0.0,
                        OriginAsAbsRef = new Point3D(Param.X, Param.Y, -Param.Z),
                        Length = Param.Lenght,
                        Width = Param.Lenght,
                        StepLength = Param.StepL,
                        StepWidth = Param.StepL
                    };
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the 3D position of grid cell [column, row] from the result arrays of the kind,
        /// with Z negated. Shield points lie at Z 0, and kinds without a case return null.
        /// </summary>
        private Point3D GetGridPoint(int column, int row, XGSLabGlobals.Enums.EnumerationGraph kind)
        {
            switch (kind)
            {
                case XGSLabGlobals.Enums.EnumerationGraph.PotentialModAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.PotentialRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea:
                case XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage:
                    // Potential, properties, touch and step kinds all read positions from the
                    // FD_AC_TSV arrays.
                    double X3 = ((YCX)fio.PostPro.FD_AC_TSV).Xarray[column, row];
                    double y3 = ((YCX)fio.PostPro.FD_AC_TSV).Yarray[column, row];
                    double z3 = -((YCX)fio.PostPro.FD_AC_TSV).Zarray[column, row];
                    return new Point3D(X3, y3, z3);
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude:
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Longitude:
                    double X2 = fio.PostPro.AC_Shield.X[column, row];
                    double y2 = fio.PostPro.AC_Shield.Y[column, row];
                    double z2 = 0;
                    return new Point3D(X2, y2, z2);
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldModAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldImaginaryAreaPicture:
                    double X = ((YCX)fio.PostPro.FD_AC_MF).Xarray[column, row];
                    double y = ((YCX)fio.PostPro.FD_AC_MF).Yarray[column, row];
                    double z = -((YCX)fio.PostPro.FD_AC_MF).Zarray[column, row];
                    return new Point3D(X, y, z);
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldModulusAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldImaginaryAreaPicture:
                    double x1 = ((YCX)fio.PostPro.FD_AC_EF).Xarray[column, row];
                    double y1 = ((YCX)fio.PostPro.FD_AC_EF).Yarray[column, row];
                    double z1 = -((YCX)fio.PostPro.FD_AC_EF).Zarray[column, row];
                    return new Point3D(x1, y1, z1);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads one cell's value for a kind and returns it with the part shown, a unit suffix and,
        /// for shield kinds, a status. Kinds with no case give 0, No, an empty unit and status 0.
        /// direction and onAirInterface matter only for the field kinds.
        /// </summary>
        private (double, XGSLabGlobals.Enums.NumParts showedPart, string unit, uint shieldStatus) GetGridValue(
            int column,
            int row,
            UF plotType,
            XGSLabGlobals.Enums.EnumerationGraph kind,
            Vector3D direction = null,
            bool onAirInterface = false)
        {
            XGSLabGlobals.Enums.NumParts type = XGSLabGlobals.Enums.NumParts.No;
            string unit = "";
            double scalarValue = 0;
            uint shieldStatus = 0;

            System.Numerics.Complex num;
            System.Numerics.Complex num2;
            System.Numerics.Complex num3;
            System.Numerics.Complex num4;

            switch (kind)
            {

                case XGSLabGlobals.Enums.EnumerationGraph.PotentialModAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.PotentialRealAreaPicture:
                    type = this.ToNumParts(this.fio.Properties.Gui.AcPot.ComplexPart);
                    // The potential uses the complex-part setting and the plot type through XL.O;
                    // its unit stays empty.
                    scalarValue = XL.O(((YCX)this.fio.PostPro.FD_AC_TSV).FieldArray[column, row], this.fio.Properties.Gui.AcPot.ComplexPart, plotType);
                    break;

                // Safety map, touch and step values are read as stored: plotType is not applied
                // and the part stays No.
                case XGSLabGlobals.Enums.EnumerationGraph.PropertiesArea:
                    scalarValue = this.fio.PostPro.FD_AC_TSV.SafeArea[column, row];
                    break;

                case XGSLabGlobals.Enums.EnumerationGraph.TrueTouchVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.SegmentTouchVoltage:
                    scalarValue = this.fio.PostPro.FD_AC_TSV.TouchVoltages[column, row];
                    break;

                case XGSLabGlobals.Enums.EnumerationGraph.TrueStepVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.SegmentStepVoltage:
                    scalarValue = this.fio.PostPro.FD_AC_TSV.StepVoltages[column, row];
                    break;

                // The shield kinds read their cells from H1.
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude:
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Longitude:
                case XGSLabGlobals.Enums.EnumerationGraph.Shield_PSR_Latitude_PSH_Longitude:
                    scalarValue = this.fio.PostPro.AC_Shield.H1[column, row];
                    // shieldStatus is filled only in HzLevels, matching the DSN nodes
                    // DrawShieldGrid builds in that mode.
                    if (fio.Properties.Gui.Shield.ColCode == ColorCode.HzLevels)
                        shieldStatus = (uint)this.fio.PostPro.AC_Shield.SafeMap[column, row];
                    break;

                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldModAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticFieldImaginaryAreaPicture:
                    // Field values combine the total phasor with its three components, with Z
                    // negated. With NormalOnly, the total is replaced by the stored normal
                    // component when no direction is given, or by the projection on direction
                    // otherwise.
                    type = this.ToNumParts(this.fio.Properties.Gui.AcMF.PhasorPart, ref unit);
                    num = ((YCX)this.fio.PostPro.FD_AC_MF).FieldArray[column, row];
                    num2 = ((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_MF).FieldXArray[column, row];
                    num3 = ((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_MF).FieldYArray[column, row];
                    num4 = -((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_MF).FieldZArray[column, row];
                    if (((PlotBase)this.fio.Properties.Gui.AcMF).NormalOnly)
                    {
                        if ((object)direction == null)
                            num = ((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_MF).FieldNormalArray[column, row];
                        else num = this.ProjectOnDirection(num2, num3, num4, direction);
                    }
                    scalarValue = XL.O(num, num2, num3, num4, plotType, this.fio.Properties.Gui.AcMF.PhasorPart);
                    // Linear values are multiplied by 1e6, so 2.5e-6 becomes 2.5. dB_10 values are
                    // raised by 6, and other plot types pass unchanged.
                    if (plotType == UF.Linear)
                    {
                        scalarValue *= 1000000.0;
                    }
                    else if (plotType == UF.dB_10)
                    {
                        scalarValue += 6;
                    }

                    break;

                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldModulusAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldRealAreaPicture:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricFieldImaginaryAreaPicture:
                    type = ToNumParts(this.fio.Properties.Gui.AcEF.PhasorPart, ref unit);
                    // On the air interface, the total and Z values come from one-dimensional
                    // arrays indexed by row only, so every column of a row gets the same pair. X
                    // and Y still come from the cell's own entries. num4 is negated after the
                    // choice, so both sources flip sign.
                    num = onAirInterface ? this.fio.PostPro.FD_AC_EF.e3d_zInterfaceAirMod[row] : ((YCX)this.fio.PostPro.FD_AC_EF).FieldArray[column, row];
                    num2 = ((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_EF).FieldXArray[column, row];
                    num3 = ((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_EF).FieldYArray[column, row];
                    num4 = onAirInterface ? this.fio.PostPro.FD_AC_EF.e3d_zInterfaceAir[row] : ((ValvoZa.Classes.Support.PostProVectorAC)this.fio.PostPro.FD_AC_EF).FieldZArray[column, row];
                    num4 *= (-1);
                    if (((PlotBase)this.fio.Properties.Gui.AcEF).NormalOnly)
                    {
                        if ((object)direction == null)
                            num = ((ValvoZa.Classes.Support.PostProVectorAC)fio.PostPro.FD_AC_EF).FieldNormalArray[column, row];
                        else num = this.ProjectOnDirection(num2, num3, num4, direction);
                    }
                    scalarValue = XL.O(num, num2, num3, num4, plotType, this.fio.Properties.Gui.AcEF.PhasorPart);
                    break;

                default:
                    break;
            }
            return (scalarValue, type, unit, shieldStatus);
        }

        /// <summary>
        /// Projects a complex 3D vector onto direction by dotting its real parts and its imaginary
        /// parts separately. For x = 1+2i, y = 0 and z = 3−1i with direction (0, 0, 1), the result
        /// is 3−1i. The direction is used as given, without normalizing it.
        /// </summary>
        private System.Numerics.Complex ProjectOnDirection(System.Numerics.Complex x, System.Numerics.Complex y, System.Numerics.Complex z, Vector3D direction)
        {
            Vector3D vector = new Vector3D(x.Real, y.Real, z.Real);
            Vector3D vector2 = new Vector3D(x.Imaginary, y.Imaginary, z.Imaginary);
            double real = Vector3D.Dot(vector, direction);
            double imaginary = Vector3D.Dot(vector2, direction);
            return new System.Numerics.Complex(real, imaginary);
        }

        /// <summary>
        /// Maps the potential's complex part to a shown part; NaN and any unlisted value give No.
        /// </summary>
        private XGSLabGlobals.Enums.NumParts ToNumParts(ComplexPart part)
        {
            switch (part)
            {
                case ComplexPart.NaN:
                    return XGSLabGlobals.Enums.NumParts.No;
                case ComplexPart.Module:
                    return XGSLabGlobals.Enums.NumParts.Modulus;
                case ComplexPart.Real:
                    return XGSLabGlobals.Enums.NumParts.Real;
                case ComplexPart.Imaginary:
                    return XGSLabGlobals.Enums.NumParts.Immaginary;
                default:
                    return XGSLabGlobals.Enums.NumParts.No;
            }
        }

        /// <summary>
        /// Maps a field phasor part to a shown part and writes the unit suffix: the plain parts
        /// give an empty suffix, and the absolute and rms ones give V, μV or nV. Rurms, for
        /// example, yields Real with μV. Dir yields Modulus and leaves unit as passed in, which is
        /// empty from GetGridValue. Unlisted values give No, also without touching unit.
        /// </summary>
        private XGSLabGlobals.Enums.NumParts ToNumParts(PhasorPart part, ref string unit)
        {
            switch (part)
            {
                case PhasorPart.NaN:
                    unit = "";
                    return XGSLabGlobals.Enums.NumParts.No;
                case PhasorPart.Module:
                    unit = "";
                    return XGSLabGlobals.Enums.NumParts.Modulus;
                case PhasorPart.Absolute:
                    unit = " V";
                    return XGSLabGlobals.Enums.NumParts.Modulus;
                case PhasorPart.uabsolute:
                    unit = " μV";
                    return XGSLabGlobals.Enums.NumParts.Modulus;
                case PhasorPart.nabsolute:
                    unit = " nV";
                    return XGSLabGlobals.Enums.NumParts.Modulus;
                case PhasorPart.Real:
                    unit = "";
                    return XGSLabGlobals.Enums.NumParts.Real;
                case PhasorPart.Rabsolute:
                    unit = " V";
                    return XGSLabGlobals.Enums.NumParts.Real;
                case PhasorPart.Rurms:
                    unit = " μV";
                    return XGSLabGlobals.Enums.NumParts.Real;
                case PhasorPart.Rnrms:
                    unit = " nV";
                    return XGSLabGlobals.Enums.NumParts.Real;
                case PhasorPart.Imaginary:
                    unit = "";
                    return XGSLabGlobals.Enums.NumParts.Immaginary;
                case PhasorPart.Iabsolute:
                    unit = " V";
                    return XGSLabGlobals.Enums.NumParts.Immaginary;
                case PhasorPart.Iurms:
                    unit = " μV";
                    return XGSLabGlobals.Enums.NumParts.Immaginary;
                case PhasorPart.Inrms:
                    unit = " nV";
                    return XGSLabGlobals.Enums.NumParts.Immaginary;
                case PhasorPart.Dir:
                    return XGSLabGlobals.Enums.NumParts.Modulus;
                default:
                    return XGSLabGlobals.Enums.NumParts.No;
            }
        }
    }
}
