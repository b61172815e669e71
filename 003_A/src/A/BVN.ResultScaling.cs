/*
 * Rescales stored simulation results to a new reference value, mirrors a point across the
 * perpendicular bisector of two soil zones, builds soil resistivity records from text input, and
 * places limits at their zone coordinates. The rescaling extension reads the old reference from
 * IN, multiplies every result set by the ratio of the new value to the old one, and then stores
 * the new value in IN. The ratio is therefore only right while IN still holds the value the
 * results were computed with. Each method catches its own exceptions and logs them through VL.O
 * with a GDN message; it then returns null, an empty list or the current flag, or for the void
 * method simply returns.
 */
namespace A;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

using XGE = XGSLabGlobals.Enums;
using XGD = XGSLabData.db;
using XLCS = ValvoZa.Classes.Support;
using XSE = PRIROBEXLibrary.Enums;

public static partial class BVN
{
    /// <summary>
    /// Multiplies every stored result by AN / O.IN and then makes AN the new IN. Example: with IN
    /// 10 and AN 25 the factor is 2.5, so a voltage of 4 becomes 10, and IN becomes 25; a repeated
    /// call with 25 then uses factor 1 and changes nothing. Errors are logged, not rethrown, and
    /// the finally block calls LJ on the main window to pair with the JJ call made before any
    /// scaling.
    /// </summary>
    public static void O(this IApplication O, double AN)
    {
        try
        {
            // With no main window the method returns before JJ; the finally still runs, but the
            // null-conditional skips LJ.
            if (O?.MainWindow == null) return;
 
            O.MainWindow.JJ();
            // A zero IN would make every ratio below infinite or NaN, so it is rejected before
            // anything changes; the throw lands in the catch and is logged.
            if (O.IN == 0) throw new Exception(GDN.O(303355));
            O.MainWindow.NN(AN);
 
            // The object from YB.kse is read before scaling so that its max and min fields can be
            // multiplied by the same ratio further down; it may be null.
            var ppvLc = YB.kse(O);
 
            // In non-FDTD modules results sit on each element as separate real and imaginary
            // parts; in FDTD they are complex values in result rows keyed by IDElement.
            if (O.Module != XGE.XGSLabModule.FDTD)
            {
 
                foreach (var element in O.OnElements)
                {
                    // Multiplying both parts by the same real factor is the same as scaling the
                    // complex value.
                    element.el_V_Re *= AN / O.IN;
                    element.el_V_Im *= AN / O.IN;
                    element.el_E_Re *= AN / O.IN;
                    element.el_E_Im *= AN / O.IN;
                    element.el_I_Re *= AN / O.IN;
                    element.el_I_Im *= AN / O.IN;
                    element.el_J_Re *= AN / O.IN;
                    element.el_J_Im *= AN / O.IN;
                }
        
            }
            else 
            {
                foreach (var element in O.OnElements) 
                {
                    // Only result rows whose IDElement matches the current element are scaled, so
                    // each row is multiplied once per matching element.
                    var results = O.Results.geh.Where(x => x.IDElement == element.IDElement);
                    foreach (var item in results)
                    {
                        // Casting the real ratio to Complex gives a zero imaginary part, so the
                        // magnitude is scaled and the phase is left unchanged.
                        item.J *= (Complex)(AN / O.IN);
                        item.V *= (Complex)(AN / O.IN);
                        item.I *= (Complex)(AN / O.IN);
                        item.E *= (Complex)(AN / O.IN);
                    }
                }
            }

            // These two result collections are scaled whatever the module.
            foreach (var gpr in O.Results.gef)
                gpr.V *= AN / O.IN;

            foreach (var zItem in O.Results.geg)
            {
                zItem.V *= AN / O.IN;
                zItem.I *= AN / O.IN;
            }

            // Each low-frequency field is replaced by its helper's result only when its FieldArray
            // exists; the helpers receive the old and new values rather than the ratio.
            if (O.PostPro.FD_LC_TSV.FieldArray != null) O.PostPro.FD_LC_TSV = BVN.AN(O.PostPro.FD_LC_TSV, O.IN, AN);
            
            if (O.PostPro.FD_LC_MF.FieldArray != null) O.PostPro.FD_LC_MF = NN(O.PostPro.FD_LC_MF, O.IN, AN);

            if (O.PostPro.FD_LC_EF.FieldArray != null) O.PostPro.FD_LC_EF = XN(O.PostPro.FD_LC_EF, O.IN, AN);

            var airField = O.PostPro.FD_LC_EF.E2d_zInterfaceAir;
            var airFieldMod = O.PostPro.FD_LC_EF.E2d_zInterfaceAirMod;

            // These two interface values are scaled whether or not FD_LC_EF's FieldArray was
            // present.
            O.PostPro.FD_LC_EF.E2d_zInterfaceAir *= (Complex)(AN / O.IN);
            O.PostPro.FD_LC_EF.E2d_zInterfaceAirMod *= (Complex)(AN / O.IN);

            // YB.ksy is queried with 0 for TSV, 1 for MF and 2 for EF, and each entry is mapped to
            // a mode. The block runs once for every mode that ktw accepts, so the AC fields are
            // multiplied once per accepted mode.
            foreach (var PubModes in YB.ksy(O, "", 0).Select(ppv => ppv.AN()).ToList())
            {
                if(O.PostPro.ktw(XGE.EnumPPRes.TSV, PubModes))
                {
                    if(O.PostPro.FD_AC_TSV.Field != null && O.PostPro.FD_AC_TSV.FieldArray != null)
                    {
                        // The plot scale is reset to linear only when both field stores exist, and
                        // only if a detail panel is present.
                        if(O.Properties.Gui.AcPot.PlotScaleType != UF.Linear)
                        {
                            MainWindow.DetailPanel?.SetLinLogAc(XGE.EnumPPRes.TSV, UF.Linear);
                        }
                    }
                    
                    if(O.PostPro.FD_AC_TSV.Field != null && O.PostPro.FD_AC_TSV.FieldArray != null)
                    {
                        // The cell list and the 2D array hold values separately, and each is
                        // multiplied on its own.
                        foreach(var cell in O.PostPro.FD_AC_TSV.Field)
                        {
                            cell.Value *= (Complex)(AN / O.IN);
                        }
                        
                         for(int X2d = 0; X2d < O.PostPro.FD_AC_TSV.FieldArray.GetLength(0); X2d++)
                         {
                            for(int Y2d = 0; Y2d < O.PostPro.FD_AC_TSV.FieldArray.GetLength(1); Y2d++)
                            {
                                O.PostPro.FD_AC_TSV.FieldArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                            }
                        }
                    }
                }
            }
                   
            foreach (var PubModes in YB.ksy(O, "", 1).Select(ppv => ppv.NN()).ToList())
            {
                if(O.PostPro.ktw(XGE.EnumPPRes.MF, PubModes))
                {
                    // For MF the linear reset needs only Field, while TSV also requires
                    // FieldArray.
                    if(O.PostPro.FD_AC_MF.Field != null && O.Properties.Gui.AcMF.PlotScaleType != UF.Linear)
                    {
                        MainWindow.DetailPanel?.SetLinLogAc(XGE.EnumPPRes.MF, UF.Linear);
                    }
                    
                    if(O.PostPro.FD_AC_MF.Field != null && O.PostPro.FD_AC_MF.FieldArray != null)
                    {
                        foreach(var cell in O.PostPro.FD_AC_MF.Field)
                            cell.Value *= (Complex)(AN / O.IN);
                            
                         for(int X2d = 0; X2d < O.PostPro.FD_AC_MF.FieldArray.GetLength(0); X2d++)
                                for(int Y2d = 0; Y2d < O.PostPro.FD_AC_MF.FieldArray.GetLength(1); Y2d++)
                                   O.PostPro.FD_AC_MF.FieldArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                
                    // The as-cast yields null if FD_AC_MF is not a PostProVectorAC. Reading
                    // FieldNormal would then throw into the catch and skip every later step,
                    // including the IN update. Each component, normal, X, Y and Z, is scaled only
                    // when both its list and its array exist.
                    if((O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldNormal != null && (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldNormalArray != null)
                    {
                        foreach(var normalField in (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldNormal)
                            normalField.Value *= (Complex)(AN / O.IN);
                    
                        for(int X2d = 0; X2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldNormalArray.GetLength(0); X2d++)
                            for(int Y2d = 0; Y2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldNormalArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldNormalArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }

                    if((O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldX != null && (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldXArray != null)
                    {
                        foreach(var xField in (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldX)
                            xField.Value *= (Complex)(AN / O.IN);
                    
                        for(int X2d = 0; X2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldXArray.GetLength(0); X2d++)
                            for(int Y2d = 0; Y2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldXArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldXArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                
                    if((O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldY != null && (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldYArray != null)
                    {
                        foreach(var yField in (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldY)
                            yField.Value *= (Complex)(AN / O.IN);
                   
                        for (int X2d = 0; X2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldYArray.GetLength(0); X2d++)
                            for (int Y2d = 0; Y2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldYArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldYArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                
                    if((O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldZ != null && (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldZArray != null)
                    {
                        foreach(var zField in (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldZ)
                            zField.Value *= (Complex)(AN / O.IN);
                  
                        for(int X2d = 0; X2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldZArray.GetLength(0); X2d++)
                            for(int Y2d = 0; Y2d < (O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldZArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_MF as XLCS.PostProVectorAC).FieldZArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                }
            }
            
            foreach (var PubModes in YB.ksy(O, "", 2).Select(ppv => ppv.XN()).ToList())
            {
                if(O.PostPro.ktw(XGE.EnumPPRes.EF, PubModes))
                {
                    // The null check is on the array fields, but the list loop takes its bound
                    // from lE3d_zInterfaceAirMod's count. Each list pair and each array pair is
                    // scaled at the same index.
                    if(O.PostPro.FD_AC_EF.e3d_zInterfaceAir != null && O.PostPro.FD_AC_EF.e3d_zInterfaceAirMod != null)
                    {
                        for(int k = 0; k < O.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod.Count(); k++)
                        {
                            O.PostPro.FD_AC_EF.lE3d_zInterfaceAir[k] *= (Complex)(AN / O.IN);
                            O.PostPro.FD_AC_EF.lE3d_zInterfaceAirMod[k] *= (Complex)(AN / O.IN);
                        }

                        for(int X2d = 0; X2d < O.PostPro.FD_AC_EF.e3d_zInterfaceAir.GetLength(0); X2d++)
                        {
                            O.PostPro.FD_AC_EF.e3d_zInterfaceAir[X2d] *= (Complex)(AN / O.IN);
                            O.PostPro.FD_AC_EF.e3d_zInterfaceAirMod[X2d] *= (Complex)(AN / O.IN);
                        }
                    }
                    
                    // The linear reset for EF requires Field and all four component lists to
                    // exist.
                    if(O.PostPro.FD_AC_EF.Field != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormal != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldX != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldY != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZ != null)
                    {
                        if(O.Properties.Gui.AcEF.PlotScaleType != UF.Linear)
                        {
                            MainWindow.DetailPanel?.SetLinLogAc(XGE.EnumPPRes.EF, UF.Linear);
                        }
                    }
                        
                    if(O.PostPro.FD_AC_EF.Field != null && O.PostPro.FD_AC_EF.FieldArray != null)
                    {
                        foreach(var cell in O.PostPro.FD_AC_EF.Field)
                            cell.Value *= (Complex)(AN / O.IN);
                            
                         for(int X2d = 0; X2d < O.PostPro.FD_AC_EF.FieldArray.GetLength(0); X2d++)
                                for(int Y2d = 0; Y2d < O.PostPro.FD_AC_EF.FieldArray.GetLength(1); Y2d++)
                                    O.PostPro.FD_AC_EF.FieldArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                    
                    if((O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormal != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormalArray != null)
                    {
                        foreach(var normalField in (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormal)
                            normalField.Value *= (Complex)(AN / O.IN);
                    
                        for(int X2d = 0; X2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormalArray.GetLength(0); X2d++)
                            for(int Y2d = 0; Y2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormalArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldNormalArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                    
                    if((O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldX != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldXArray != null)
                    {
                        foreach(var xField in (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldX)
                            xField.Value *= (Complex)(AN / O.IN);
                    
                        for(int X2d = 0; X2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldXArray.GetLength(0); X2d++)
                            for(int Y2d = 0; Y2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldXArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldXArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                    
                    if((O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldY != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldYArray != null)
                    {
                        foreach(var yField in (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldY)
                            yField.Value *= (Complex)(AN / O.IN);
                    
                        for(int X2d = 0; X2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldYArray.GetLength(0); X2d++)
                            for(int Y2d = 0; Y2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldYArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldYArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
 
                    if((O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZ != null && (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZArray != null)
                    {
                        foreach(var zField in (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZ)
                            zField.Value *= (Complex)(AN / O.IN);
                    
                        for (int X2d = 0; X2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZArray.GetLength(0); X2d++)
                            for (int Y2d = 0; Y2d < (O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZArray.GetLength(1); Y2d++)
    							(O.PostPro.FD_AC_EF as XLCS.PostProVectorAC).FieldZArray[X2d, Y2d] *= (Complex)(AN / O.IN);
                    }
                }
            }

            // Only FDTD holds these per-index lists. Each entry is replaced by what its helper
            // returns for the old and new IN, and oy and oz use their own helpers, FN and JN.
            if (O.Module == XGE.XGSLabModule.FDTD)
            {
                for(int i = 0; i < O.PostPro.LC_TSV_FDtoTD.Count; i++)
                {
                    O.PostPro.LC_TSV_FDtoTD[i] = BVN.AN(O.PostPro.LC_TSV_FDtoTD[i], O.IN, AN);
                }
                    
                for(int i = 0; i < O.oy.Count; i++)
                {
                    O.oy[i] = FN(O.oy[i], O.IN, AN);
                }
                
                for(int i = 0; i < O.PostPro.LC_MF_FDtoTD.Count; i++)
                {
                    O.PostPro.LC_MF_FDtoTD[i] = NN(O.PostPro.LC_MF_FDtoTD[i], O.IN, AN);
                }
                
                for(int i = 0; i < O.oz.Count; i++)
                {
                    O.oz[i] = JN(O.oz[i], O.IN, AN);
                }
                
                for(int i = 0; i < O.PostPro.LC_EF_FDtoTD.Count; i++)
                {
                    O.PostPro.LC_EF_FDtoTD[i] = XN(O.PostPro.LC_EF_FDtoTD[i], O.IN, AN);
                }
            }      
 
            if (O.IN == 0) throw new Exception(GDN.O(303355));

            // Gui.O receives the ratio itself, unlike the field helpers above.
            O.Properties.Gui.O(AN / O.IN);

            if(ppvLc != null)
            {
                // With a positive ratio the max and min bounds keep their order; a negative AN
                // would leave each max below its min.
                ppvLc.lc_p_Vmax *= AN / O.IN;
                ppvLc.lc_p_Vmin *= AN / O.IN;
                ppvLc.lc_mf_Bmax *= AN / O.IN;
                ppvLc.lc_mf_Bmin *= AN / O.IN;
                ppvLc.lc_ef_Emax *= AN / O.IN;
                ppvLc.lc_ef_Emin *= AN / O.IN;
            }

            // The panel refresh through the PanelGroups overload is skipped while the scheduler is
            // on.
            if (!O.Properties.Scheduler.On) O.Properties.Gui.O(XGSLab.Controls.PanelGroups.AcAll);

            // This must stay last, because every ratio above reads IN and setting it earlier would
            // turn the remaining factors into 1. An exception before this line leaves IN at the
            // old value even if some collections were already scaled.
            O.IN = AN;
        }
        catch (Exception ex)
        {
            VL.O(GDN.O(303410), ex);
        }
        finally { O?.MainWindow?.LJ(); }
    }

    /// <summary>
    /// Reflects the point (XN, FN) across the perpendicular bisector of zones AN and NN. It
    /// intersects the bisector with the line through the point parallel to AN–NN, then doubles that
    /// foot point. Example: zones (0,0) and (2,0) with point (0,5) give the bisector x = 1, the
    /// foot (1,5) and the result (2,5), with Z set to 0.
    /// </summary>
    public static LLX O(
        IApplication O,
        XGD.SoilZoneItems AN, XGD.SoilZoneItems NN,
        double XN, double FN,
        double JN)
    {
        try
        {
            var dx = AN.X - NN.X;
            var dy = AN.Y - NN.Y;
            // The bisector is dx·x + dy·y + bisectorC = 0, the set of points equally far from both
            // zones.
            var bisectorC = -dx * (AN.X + NN.X) / 2 - dy * (AN.Y + NN.Y) / 2;
            // The line normalA·x + normalB·y + normalC = 0 passes through (XN, FN) and runs along
            // the direction from NN to AN, so it crosses the bisector at a right angle.
            var normalA = dy;
            var normalB = -dx;
            var normalC = -dy * XN + dx * FN;

            double mirroredX;
            double mirroredY;

            // Eliminating x needs dx away from zero by more than HFX.TN. Otherwise the bisector is
            // the horizontal line y = -bisectorC / dy. If the zones coincide, dy is zero too, and
            // the division gives non-finite doubles rather than an exception.
            if (Math.Abs(dx) > HFX.TN)
            {
                // Reduces to y = (dx·normalC − dy·bisectorC) / (dx² + dy²).
                mirroredY = (normalA * bisectorC - dx * normalC) / (dx * normalB - normalA * dy);
                mirroredX = -bisectorC / dx - dy / dx * mirroredY;
            }
            else
            {
                mirroredY = -bisectorC / dy;
                mirroredX = -normalC / normalA - normalB / normalA * mirroredY;
            }

            // The foot is the midpoint between the point and its mirror, so mirror = 2·foot −
            // point.
            mirroredX = 2 * mirroredX - XN;
            mirroredY = 2 * mirroredY - FN;

            return new LLX(mirroredX, mirroredY, 0);
        }
        catch (Exception ex)
        {
            VL.O(GDN.O(303435), ex);
            return null;
        }
    }

    /// <summary>
    /// Builds one SoilResistivity from text fields, adds it to the project context and returns
    /// whether a (FN) and the measured value (UN) parsed. If either fails, ok becomes false and
    /// that value becomes 0, but the record is still added.
    /// </summary>
    public static bool O(
        IApplication O,
        int AN,
        object NN, string XN, string FN,
        string JN, string EN, string CN,
        string UN, int RN)
    {
        var ok = true;

        try
        {
            // Enum.Parse throws on an unknown unit name, which lands in the catch before anything
            // is added.
            var isMetric = (XSE.ProjectUnits)Enum.Parse(typeof(XSE.ProjectUnits), O.Settings.FN) == XSE.ProjectUnits.Metric;

            double aValue;
            // float.TryParse only decides validity; the stored value comes from double.Parse of
            // VL.XN's result.
            if (float.TryParse(FN, out var parsed) == false)
            {
                ok = false;
                aValue = 0;
            }
            else
                aValue = double.Parse(VL.XN(FN));

            // An empty bA or bV becomes 0. A non-empty one that fails to parse throws, no record
            // is added, and the catch returns ok, which is still true unless an earlier check
            // cleared it.
            var bAValue = (double)(JN != "" ? double.Parse(VL.XN(JN)) : 0);
            var bVValue = (double)(EN != "" ? double.Parse(VL.XN(EN)) : 0);
            var cValue = aValue;

            // c falls back to a when CN is empty or not a float, and this does not affect ok.
            if (!(CN == ""))
            if (float.TryParse(CN, out parsed))
            cValue = double.Parse(VL.XN(CN));

            double measured;
            if (!float.TryParse(UN, out parsed))
            {
                ok = false;
                measured = 0;
            }
            else
                measured = double.Parse(VL.XN(UN));

            var zoneId = int.Parse(VL.XN(NN.ToString()));
            // In non-metric projects a, bA, bV and c each pass through ImperialConversion.O with
            // true before storing; the measured value is stored unconverted.
            var resistivity = new XGD.SoilResistivity
            {
                idx = AN,
                IDProject = O.Project.IDProject,
                IDZone = zoneId,

                Tag = XN,
                a = isMetric ? aValue : ImperialConversion.O(aValue, true),
                bA = isMetric ? bAValue : ImperialConversion.O(bAValue, true),
                bV = isMetric ? bVValue : ImperialConversion.O(bVValue, true),
                c = isMetric ? cValue : ImperialConversion.O(cValue, true)
            };

            // RN 0 means the measured value is R and Rho is derived through FieldGeometry.O; any
            // other RN treats it as Rho and derives R through FieldGeometry.AN.
            if (RN == 0)
            {
                resistivity.R = measured;

                resistivity.Rho = FieldGeometry.O(measured, resistivity.a, resistivity.bA, resistivity.bV, resistivity.c);
            }
            else
            {
                resistivity.Rho = measured;

                resistivity.R = FieldGeometry.AN(measured, resistivity.a, resistivity.bA, resistivity.bV, resistivity.c);
            }

            resistivity.Enabled = true;

            // The record is only added to the context here; nothing in this method saves it.
            O.Project.ctx.SoilResistivity.Add(resistivity);
        
            return ok;
        }
        catch (Exception ex)
        {
            VL.O(GDN.O(303470), ex);
            return ok;
        }
    }

    /// <summary>
    /// Returns new limits placed at their zone's X and Y, in input order, and drops limits whose
    /// zone id has no match. SingleOrDefault throws if two zones share an id; the catch then
    /// returns an empty list, discarding all results.
    /// </summary>
    public static List<XGD.Limits> O(
        List<XGD.Limits> O,
        List<XGD.SoilZoneItems> AN, int NN)
    {
        try
        {
            List<XGD.Limits> limits = new List<XGD.Limits>();

            foreach (var limit in O)
            {
                var zone = AN.SingleOrDefault(z => z.id == limit.zone);

                if (zone != null)
                {
                    var placed = new XGD.Limits(limit, zone.X, zone.Y, NN);
                
                    // When both el_Ustp_cov and el_Ussp_cov are zero, el_Ustp and el_Ussp are
                    // copied into them on the new item; otherwise the item keeps what the
                    // constructor set.
                    if (limit.el_Ustp_cov == 0 && limit.el_Ussp_cov == 0)
                    {
                        placed.el_Ustp_cov = limit.el_Ustp;
                        placed.el_Ussp_cov = limit.el_Ussp;
                    }
                
                    limits.Add(placed);
                }
            }

            return limits;
        }
        catch (Exception ex)
        {
            VL.O(GDN.O(303501), ex);
            return new List<XGD.Limits>();
        }
    }
}
