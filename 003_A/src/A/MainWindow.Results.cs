/*
 * Turns computed results into graph windows and keeps AC and Lc post-processing output in step
 * with the project, all through the shared moApp state. ShowNetsResults collects per-cell port
 * distributions through LoadPortDistribution and takes the plotted range from the enabled modulus,
 * real and imaginary series. It stores that range in moApp.NETSResults and passes everything to a
 * CEX drawing call on a new LT window before ShowGraph displays it. ShowElementResults does the
 * same for element values on a GraphForm and replaces moApp.pf. UpdateAcResults and
 * UpdateLcResults call a per-kind step whose outcome decides whether to wait on moApp.Calc, export
 * a CSV and advance a counter in moApp.Properties.Counters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using XGSLabData.db;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Graphic;
using XGSLab;
using XGSLab.Classes;
using XGSLab.Classes.Support;
using XGSLab.Controls;
using XGSLabData.Extensions;
using ValvoZa.Classes.Support;
using XGSLab.Properties;

namespace A;

public partial class MainWindow : XtraForm
{
    /// <summary>The results bar editor ResultsEditItem hands out; the designer part that would place it is in no file.</summary>
    private readonly BarEditItem ius = new BarEditItem();

    /// <summary>
    /// The same BarEditItem instance, created once with the window, is returned on every call.
    /// </summary>
    public BarEditItem ResultsEditItem => ius;

    public void ShowNetsResults(
      List<NetsCell> cells,
      ResultsNetsType netsType)
    {
        // Any exception raised while building or drawing the plot ends in the catch below as a
        // message and is not rethrown, so callers of ShowNetsResults see no failure.
        try
        {
            // maxY and minY start at the opposite extremes so the first real value replaces them;
            // LoadPortDistribution receives them by ref and may narrow the range before the series
            // below widen it.
            double maxY = double.MinValue;
            double minY = double.MaxValue;
            double num4 = 0.0;
            double totalLength = 0.0;
            List<double> values1 = new List<double>();
            List<double> values2 = new List<double>();
            List<double> values3 = new List<double>();
            List<JLX> distribs = new List<JLX>();
            List<GPRItems> chargeResults = new List<GPRItems>();
            List<ZItems> currResults = new List<ZItems>();
            YB.ksq(moApp);
            // In the FDEF module the charge and current result lists stay empty, so the drawing
            // call gets no items; in any other module they reference moApp.Results.gef and geg.
            if (moApp.Module != XGSLabModule.FDEF)
            {
                chargeResults = moApp.Results.gef;
                currResults = moApp.Results.geg;
            }
            // The extra pixel in each dimension makes the bitmap ImpHeight+1 by XN+1, so the PlotArea area
            // from 0 to ImpHeight and 0 to XN fits with both edges included.
            Bitmap originalImage = new Bitmap(moApp.Settings.ImpHeight + 1, moApp.Settings.XN + 1);
            Bitmap illustrationImage = new Bitmap(HFX.UN, HFX.CN + 1);
            AreaVisualization plot = YB.krt(moApp);
            PlotArea adx = new PlotArea(0, 0, moApp.Settings.ImpHeight, moApp.Settings.XN);
            foreach (NetsCell netsCell in cells)
            {
                // A false result from any cell stops the whole plot with nothing drawn; the values
                // lists and the maxY, minY, totalLength and distribs arguments are filled across all
                // cells before the range is taken.
                if (!LoadPortDistribution(netsCell, netsType, false, ref maxY, ref minY, ref values1, ref values2, ref values3, ref totalLength, ref distribs))
                    return;
            }
            // Only series whose flag is on widen the range: Modulus uses values1, Real uses
            // values2 and Imaginary uses values3. For example, if the cells leave maxY at 5 and
            // values2 peaks at 7, maxY becomes 7 with Real on and stays 5 with Real off. An
            // enabled series with an empty list makes Max throw InvalidOperationException, which
            // the catch reports.
            if (moApp.NETSResults.Modulus)
            {
                maxY = Math.Max(maxY, values1.Max());
                minY = Math.Min(minY, values1.Min());
            }
            if (moApp.NETSResults.Real)
            {
                maxY = Math.Max(maxY, values2.Max());
                minY = Math.Min(minY, values2.Min());
            }
            if (moApp.NETSResults.Imaginary)
            {
                maxY = Math.Max(maxY, values3.Max());
                minY = Math.Min(minY, values3.Min());
            }
            // The range is stored rounded to two decimals, for example 12.3456 becomes 12.35, and
            // the rounded values feed the DistributionChartValues built below.
            moApp.NETSResults.MaxNets = (float)Math.Round(maxY, 2);
            moApp.NETSResults.MinNets = (float)Math.Round(minY, 2);
            string strGraphName;
            // A PortNum of -1 makes the caption use PortTag; any other number is shown as its
            // text, so port 3 becomes "3".
            if (moApp.NETSResults.PortNum == -1)
            {
                strGraphName = moApp.NETSResults.PortTag;
            }
            else
            {
                int portNum = moApp.NETSResults.PortNum;
                strGraphName = portNum.ToString();
            }
            // Every branch builds the same chart values from the stored range and
            // MaxRNets/MinRNets; the branches differ only in graph kind, distribution kind and the
            // trailing argument passed to O.
            if (netsType == ResultsNetsType.Impedance)
            {
                DistributionChartValues alx = new DistributionChartValues(values1, values2, values3, moApp.NETSResults.MaxNets, moApp.NETSResults.MinNets, moApp.NETSResults.MaxRNets, moApp.NETSResults.MinRNets, new JLX(), new JLX());
                LT ff = new LT(moApp, plot, EnumerationGraph.Impedance);
                // The timestamp goes down to ten-thousandths of a second, so windows opened in
                // quick succession get distinct captions.
                ff.Text = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss_ffff");
                new CEX(ff.coz.foo).O(totalLength, Distributions.Impedance, distribs, new List<TextBoxDistrib>(), alx, adx, moApp.NETSResults.Modulus, moApp.NETSResults.Real, moApp.NETSResults.Imaginary, 0.0, 0.0, chargeResults, currResults, global::XGSLab.Properties.Settings.Default.ShowSymb, global::XGSLab.Properties.Settings.Default.ShowDistribMaxMin, global::XGSLab.Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, 0.0, 0.0, moApp.Settings.JN, new List<int>(), (double)moApp.Settings.EN, strGraphName, originalImage, illustrationImage);
                ShowGraph(num4, ref originalImage, ref illustrationImage, ff, EnumerationGraph.Impedance);
            }
            else if (netsType == ResultsNetsType.Current)
            {
                DistributionChartValues alx = new DistributionChartValues(values1, values2, values3, moApp.NETSResults.MaxNets, moApp.NETSResults.MinNets, moApp.NETSResults.MaxRNets, moApp.NETSResults.MinRNets, new JLX(), new JLX());
                LT ff = new LT(moApp, plot, EnumerationGraph.Current);
                ff.Text = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss_ffff");
                new CEX(ff.coz.foo).O(totalLength, Distributions.Current, distribs, new List<TextBoxDistrib>(), alx, adx, moApp.NETSResults.Modulus, moApp.NETSResults.Real, moApp.NETSResults.Imaginary, 0.0, 0.0, chargeResults, currResults, global::XGSLab.Properties.Settings.Default.ShowSymb, global::XGSLab.Properties.Settings.Default.ShowDistribMaxMin, global::XGSLab.Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, 0.0, 0.0, moApp.Settings.JN, new List<int>(), (double)moApp.Settings.EN, strGraphName, originalImage, illustrationImage);
                ShowGraph(num4, ref originalImage, ref illustrationImage, ff, EnumerationGraph.Current);
            }
            else if (netsType == ResultsNetsType.Current_Long)
            {
                // Current_Long draws with Distributions.Current like the Current branch, but it
                // opens an EnumerationGraph.CurrentLong window and passes an extra trailing true
                // to O.
                DistributionChartValues alx = new DistributionChartValues(values1, values2, values3, moApp.NETSResults.MaxNets, moApp.NETSResults.MinNets, moApp.NETSResults.MaxRNets, moApp.NETSResults.MinRNets, new JLX(), new JLX());
                LT ff = new LT(moApp, plot, EnumerationGraph.CurrentLong);
                ff.Text = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss_ffff");
                new CEX(ff.coz.foo).O(totalLength, Distributions.Current, distribs, new List<TextBoxDistrib>(), alx, adx, moApp.NETSResults.Modulus, moApp.NETSResults.Real, moApp.NETSResults.Imaginary, 0.0, 0.0, chargeResults, currResults, global::XGSLab.Properties.Settings.Default.ShowSymb, global::XGSLab.Properties.Settings.Default.ShowDistribMaxMin, global::XGSLab.Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, 0.0, 0.0, moApp.Settings.JN, new List<int>(), (double)moApp.Settings.EN, strGraphName, originalImage, illustrationImage, true);
                ShowGraph(num4, ref originalImage, ref illustrationImage, ff, EnumerationGraph.CurrentLong);
            }
            else
            {
                // Any other nets type returns here without opening a window, but MaxNets and
                // MinNets have already been written above.
                if (netsType != ResultsNetsType.Electromotive_E)
                    return;
                DistributionChartValues alx = new DistributionChartValues(values1, values2, values3, moApp.NETSResults.MaxNets, moApp.NETSResults.MinNets, moApp.NETSResults.MaxRNets, moApp.NETSResults.MinRNets, new JLX(), new JLX());
                LT ff = new LT(moApp, plot, EnumerationGraph.Electromotive_E);
                ff.Text = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss_ffff");
                new CEX(ff.coz.foo).O(totalLength, Distributions.ElectromotiveE, distribs, new List<TextBoxDistrib>(), alx, adx, moApp.NETSResults.Modulus, moApp.NETSResults.Real, moApp.NETSResults.Imaginary, 0.0, 0.0, chargeResults, currResults, global::XGSLab.Properties.Settings.Default.ShowSymb, global::XGSLab.Properties.Settings.Default.ShowDistribMaxMin, global::XGSLab.Properties.Settings.Default.LYTexts, moApp.Module, moApp.IN, 0.0, 0.0, moApp.Settings.JN, new List<int>(), (double)moApp.Settings.EN, strGraphName, originalImage, illustrationImage);
                ShowGraph(num4, ref originalImage, ref illustrationImage, ff, EnumerationGraph.Electromotive_E);
            }
        }
        catch (Exception ex)
        {
            // The exception message is appended to the text that GDN.O returns for its key and
            // passed to A.VL.NN.
            A.VL.NN(GDN.O(28979) + ex.Message);
        }
    }

    public void ShowElementResults(
      List<ElementEx> elements,
      List<double[,]> values,
      EnumerationGraph graph,
      CRX scale = null)
    {
        try
        {
            // WaitCursor.AN in the finally block always pairs with this call, even when drawing throws.
            WaitCursor.O();
            double num1 = 0.0;
            List<Elements> objCoils = new List<Elements>();
            // Each ElementEx is mapped through YB.O into objCoils in the same order; that list
            // later goes into the JRX stored as moApp.pf.
            foreach (ElementEx elementEx in elements)
                objCoils.Add(YB.O(elementEx));
            // The distribution kind comes from AJX.GraphDistMap keyed by the GResults type.
            // Current density is the exception and uses the EMagnForcesResults type as the key.
            Distributions q = AJX.GraphDistMap[moApp.GResults.Type];
            if (graph == EnumerationGraph.CurrentDensity)
                q = AJX.GraphDistMap[moApp.EMagnForcesResults.Type];
            // These three lists run parallel to elements, so index i in each one refers to the
            // same element.
            List<int> numberList1 = elements.Select(p => p.NP).ToList();
            List<int> numberList2 = elements.Select(p => p.N).ToList();
            List<string> stringList = elements.Select(p => p.Name).ToList();
            VolumeVisualization ayv = BVN.kxd(moApp);
            PlotArea adx = new PlotArea(0, 0, moApp.Settings.ImpHeight, moApp.Settings.XN);
            GraphForm zan = new GraphForm(moApp, graph);
            zan.Text = DateTime.Now.ToString("dd_MM_yyyy HH_mm_ss_ffff");
            CEX cex = new CEX(zan.dwx.ftu);
            Bitmap originalImage = new Bitmap(moApp.Settings.ImpHeight + 1, moApp.Settings.XN + 1);
            Bitmap illustrationImage = new Bitmap(HFX.UN, HFX.CN + 1);
            // The five field graphs draw with the GResults range and limits. Current density uses
            // the EMagnForcesResults range and limits and also passes scale, which defaults to
            // null.
            switch (graph)
            {
                case EnumerationGraph.Induction:
                case EnumerationGraph.MagneticStrength:
                case EnumerationGraph.MagneticPotential:
                case EnumerationGraph.Flux:
                case EnumerationGraph.EMagnForces:
                    cex.O(numberList1, numberList2, moApp.GResults.MinRTD, moApp.GResults.MaxRTD, stringList, moApp.GResults.Limit1, moApp.GResults.Limit2, moApp.IN, q, values, adx, moApp.Settings.JN, moApp.Settings.EN, originalImage, illustrationImage);
                    moApp.pf = new JRX(values, q, objCoils);
                    break;
                default:
                    if (graph == EnumerationGraph.CurrentDensity)
                    {
                        cex.O(numberList1, numberList2, moApp.EMagnForcesResults.MinRTD, moApp.EMagnForcesResults.MaxRTD, stringList, moApp.EMagnForcesResults.Limit1, moApp.EMagnForcesResults.Limit2, moApp.IN, q, values, adx, moApp.Settings.JN, moApp.Settings.EN, originalImage, illustrationImage, scale);
                        moApp.pf = new JRX(values, q, objCoils);
                        break;
                    }
                    // Any other graph draws nothing and leaves moApp.pf unchanged, yet ShowGraph
                    // still shows the window with the untouched bitmaps.
                    break;
            }
            ShowGraph(num1, ref originalImage, ref illustrationImage, zan, graph, true);
            DetailPanel.ActivateTD(true);
            zan.BringToFront();
        }
        catch (Exception ex)
        {
            // Unlike ShowNetsResults, this method reports the error and then rethrows it, so the
            // caller also sees the failure; the finally block still restores the cursor.
            A.VL.NN(GDN.O(29065) + ex.Message);
            throw;
        }
        finally
        {
            WaitCursor.AN();
        }
    }

    public void ShowProjectResults(ProjectsItem project)
    {
        // Each stored result picture is redrawn through O with its own dimension and key, an empty
        // text-box list, HFX.IN and false, in the order that ResPics yields them.
        foreach (DistribPicVariable resPic in project.ResPics)
            this.O(resPic.Dim, resPic.Key, new List<TextBoxDistrib>(), HFX.IN, resPic, false);
    }

    public void UpdateAcResults(AcPicVariable acPic, bool cancel)
    {
        moApp.PostPro.O();
        // The first AcSolver entry that YB.ksy returns for this key's post-process type is renamed
        // to the picture's name.
        YB.ksy(moApp, "", (int)EnumConverter.ToPPRes(acPic.Key)).Where(p => p.gec == EnumerationGraph.AcSolver).ToList().FirstOrDefault().Name = acPic.Name;

        BN();

        // ToList takes a snapshot of the matching entries so that Remove can change the Local
        // collection while the loop runs; removing while enumerating Local directly would throw
        // InvalidOperationException. After the loop, the only entries of this type left in Local
        // are those named acPic.Name.
        foreach (PpvAc ppvAc in moApp.Project.ctx.PpvAc.Local.Where(p => p.Type == (int)EnumConverter.ToPPRes(acPic.Key)).ToList())
        {
            if (ppvAc.Name != acPic.Name)
            {
                PpvAc box = moApp.Project.ctx.PpvAc.Remove(ppvAc);
            }
        }

        BN();

        // The Scalar, Vector and CoilGroup blocks test the same key, so at most one of them runs
        // for a given picture.
        if (acPic.Key == EnumACParamsType.Scalar)
        {
            List<string> stringList = O(acPic);
            // For scalar pictures the export depends on Scheduler.FailedPostProcCalc being false,
            // not on the list returned above.
            if (!moApp.Properties.Scheduler.FailedPostProcCalc)
            {
                // The loop pumps window messages with Application.DoEvents while the calculation
                // status is AN or NN. cancel is the value passed in, so when it is true the method
                // returns before exporting and before the counter below advances.
                for (; moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN; Application.DoEvents())
                {
                    if (cancel)
                        return;
                }
                // The counter is read before it is incremented, so with VHACAN at 2 this export
                // receives 2 and the counter then becomes 3. The second argument is true only in
                // the FQSTAC module.
                ExportCsvResults(EnumCSVResults.MatrixC, moApp.Module == XGSLabModule.FQSTAC, false, true, moApp.Properties.Counters[CounterEnum.VHACAN], acPic.Name);
            }
            // The counter advances whether or not the export ran, provided the wait above did not
            // return early.
            ++moApp.Properties.Counters[CounterEnum.VHACAN];
        }
        if (acPic.Key == EnumACParamsType.Vector)
        {
            // For vector pictures the export runs only when kus returns true, and it is numbered
            // with the NCHACAN counter.
            if (kus(acPic))
            {
                for (; moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN; Application.DoEvents())
                {
                    if (cancel)
                        return;
                }
                ExportCsvResults(EnumCSVResults.MatrixD, moApp.Module == XGSLabModule.FQSTAC, false, true, moApp.Properties.Counters[CounterEnum.NCHACAN], acPic.Name);
            }
            ++moApp.Properties.Counters[CounterEnum.NCHACAN];
        }
        if (acPic.Key != EnumACParamsType.CoilGroup)
            return;
        // Coil group pictures export a voltage assignment numbered with the VRHACAN counter, but
        // only when AN returns true for the picture.
        if (AN(acPic))
        {
            for (; moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN; Application.DoEvents())
            {
                if (cancel)
                    return;
            }
            ExportCsvResults(EnumCSVResults.VoltageAssignment, moApp.Module == XGSLabModule.FQSTAC, false, true, moApp.Properties.Counters[CounterEnum.VRHACAN], acPic.Name);
        }
        ++moApp.Properties.Counters[CounterEnum.VRHACAN];
    }

    public void UpdateLcResults(LcPicVariable lcPic, bool cancel)
    {
        // This follows the same sequence as UpdateAcResults for Lc pictures, using the same three
        // counters with the Lc CSV kinds and no picture name in the export. There is no PostPro
        // step, no renaming and no PpvAc trimming here, and the scalar export is gated by O's
        // result rather than by a scheduler flag.
        if (lcPic.Key == EnumACParamsType.Scalar)
        {
            if (this.O(lcPic))
            {
                for (; moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN; Application.DoEvents())
                {
                    if (cancel)
                        return;
                }
                ExportCsvResults(EnumCSVResults.LcMatrixC, moApp.Module == XGSLabModule.FQSTAC, false, true, moApp.Properties.Counters[CounterEnum.VHACAN]);
            }
            ++moApp.Properties.Counters[CounterEnum.VHACAN];
        }
        if (lcPic.Key == EnumACParamsType.Vector)
        {
            if (this.AN(lcPic))
            {
                for (; moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN; Application.DoEvents())
                {
                    if (cancel)
                        return;
                }
                ExportCsvResults(EnumCSVResults.LcMatrixD, moApp.Module == XGSLabModule.FQSTAC, false, true, moApp.Properties.Counters[CounterEnum.NCHACAN]);
            }
            ++moApp.Properties.Counters[CounterEnum.NCHACAN];
        }
        if (lcPic.Key != EnumACParamsType.CoilGroup)
            return;
        if (NN(lcPic))
        {
            for (; moApp.Calc.CalcStatus == CalculationStatus.AN || moApp.Calc.CalcStatus == CalculationStatus.NN; Application.DoEvents())
            {
                if (cancel)
                    return;
            }
            ExportCsvResults(EnumCSVResults.LcVoltageAssignment, moApp.Module == XGSLabModule.FQSTAC, false, true, moApp.Properties.Counters[CounterEnum.VRHACAN]);
        }
        ++moApp.Properties.Counters[CounterEnum.VRHACAN];
    }

    // The AC area runs UpdateAcResults and MainWindow.Commands call; each throws NotSupportedException.
    /// <summary>The AC area post-process run (POL) of a picture, or of every area with null (MainWindow.Results, MainWindow.Commands); the names of the areas not calculated.</summary>
    public List<string> O(AcPicVariable acPic)
    {
        // The AC area runs are only in MainWindow.Procedures.cs (POL/POF/POFF_CheckAndCalc), another version's code that stays out.
        throw new NotSupportedException("MainWindow.O(AcPicVariable): the AC area run is in no built file.");
    }

    /// <summary>The AC area post-process run of the vector results (MainWindow.Results, MainWindow.Commands); true when it ran.</summary>
    private bool kus(AcPicVariable acPic)
    {
        // See O(AcPicVariable): the run is only in another version's code.
        throw new NotSupportedException("MainWindow.kus(AcPicVariable): the AC area run is in no built file.");
    }

    /// <summary>The AC area post-process run of the coil groups (MainWindow.Results, MainWindow.Commands); true when it ran.</summary>
    public bool AN(AcPicVariable acPic)
    {
        // See O(AcPicVariable): the run is only in another version's code.
        throw new NotSupportedException("MainWindow.AN(AcPicVariable): the AC area run is in no built file.");
    }
}
