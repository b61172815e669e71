/*
 * Static helpers fill per-index arrays on an FD_LC_TSV or TD_LC_TSV result in place and return
 * that same object. Each entry starts as the difference between a reference value and a field
 * value. Ut/Us are then set in one of two ways: through XEX.O and XEX.AN with a curve and a URX
 * impedance, or by scaling with the magnitude of a ZoneTouchStepFactors factor. When options.O is
 * true, the Cov variant of each impedance or factor is used. Each method catches any exception,
 * hands GDN.O's text plus the message to VL.NN, and returns the partly filled result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

using ValvoZa.Classes.Support;
using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// MVN adds only a constructor over YIN; none of its computing methods is an instance member or
    /// touches instance state.
    /// </summary>
    public class MVN : YIN
    {
        public MVN(IApplication parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Uses impedances[0] and factors[0] for every index, whatever zone it is in. Each list
        /// needs at least one entry when its branch runs, or the index access throws and the catch
        /// ends the loop. Us is built from Uss, which the caller must already have filled.
        /// </summary>
        public static FD_LC_TSV XN(FD_LC_TSV result, WUX options, List<URX> impedances,
            List<ZoneTouchStepFactors> factors, Standard standard, XGSLabModule module, SortedList<double, double> curve = null)
        {
            int index;
            // The loop bound comes from FieldArray's first dimension, so Vrif, Ust, Ut, Us and Uss
            // must be at least that long.
            Complex[] reference = result.Vrif;
            // Worked out once before the loop, since standard does not change per index.
            bool applyImpedance = standard == Standard.VibrationResponse
                || standard == Standard.VibrationCorrelation
                || standard == Standard.StationaryRandom
                || standard == Standard.TransientRandom
                || standard == Standard.RandomRSA;
            try
            {
                for (index = 0; index < result.FieldArray.GetLength(0); index++)
                {
                    // A zero reference gives zero instead of the negated field value. For example,
                    // reference 0 with field 3+1i gives 0, not −3−1i; reference 10 with field 4+1i
                    // gives 6−1i.
                    if (reference[index] == 0)
                    {
                        result.Ust[index] = 0;
                    }
                    else
                    {
                        result.Ust[index] = reference[index] - result.FieldArray[index];
                    }

                    // Ut/Us are written here only when a curve is passed and the standard is one
                    // of the five listed. Otherwise they keep their earlier values unless the
                    // DIS_ABS step below sets them.
                    if (curve != null)
                    {
                        if (applyImpedance)
                        {
                            if (!options.O)
                            {
                                result.Ut[index] = XEX.O(result.Ust[index], impedances[0].cZaddt, curve);
                                result.Us[index] = XEX.AN(result.Uss[index], impedances[0].cZadds, curve);
                            }
                            else if (options.O)
                            {
                                result.Ut[index] = XEX.O(result.Ust[index], impedances[0].cZaddtCov, curve);
                                result.Us[index] = XEX.AN(result.Uss[index], impedances[0].cZaddsCov, curve);
                            }
                        }
                    }

                    // Runs after the curve step, so for DIS_ABS it replaces any curve-based Ut/Us.
                    // Only the factor's magnitude is used. For example, cFt = 3+4i has magnitude
                    // 5, so Ust 6−1i gives Ut 30−5i.
                    if (module == XGSLabModule.DIS_ABS)
                    {
                        if (!options.O)
                        {
                            result.Ut[index] = Complex.Abs(factors[0].cFt)
                                * result.Ust[index];
                            result.Us[index] = Complex.Abs(factors[0].cFs) * result.Uss[index];
                        }
                        else if (options.O)
                        {
                            result.Ut[index] = Complex.Abs(factors[0].cFtCov)
                                * result.Ust[index];
                            result.Us[index] = Complex.Abs(factors[0].cFsCov) * result.Uss[index];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries written before the failing index stay in result, and the caller still
                // gets it back.
                VL.NN(GDN.O(304980) + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Time-domain variant. Column 1 of each row of values is paired with v2d at the same
        /// index, so values needs at least as many rows as v2d and at least two columns. Unlike the
        /// other overloads, it has no zero-reference check and no curve or module step.
        /// </summary>
        public static TD_LC_TSV XN(TD_LC_TSV result, WUX options,
            List<ZoneTouchStepFactors> factors, double[,] values)
        {
            try
            {
                for (int index = 0; index < result.v2d.GetLength(0); index++)
                {
                    result.ust[index] = values[index, 1] - result.v2d[index];
                    if (!options.O)
                    {
                        // Recomputes the same difference stored in ust. For example, values[i,1] =
                        // 12 and v2d[i] = 5 give ust 7, and with cFt = 3+4i, ut = 35.
                        result.ut[index] = Complex.Abs(factors[0].cFt) * (values[index, 1] - result.v2d[index]);
                        // us scales uss, which this method never writes, so the caller must fill
                        // it first.
                        result.us[index] = Complex.Abs(factors[0].cFs) * result.uss[index];
                    }
                    else if (options.O)
                    {
                        result.ut[index] = Complex.Abs(factors[0].cFtCov)
                            * (values[index, 1] - result.v2d[index]);
                        result.us[index] = Complex.Abs(factors[0].cFsCov) * result.uss[index];
                    }
                }
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(304980) + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Same steps as the XN overload with the same parameters. Only the GDN.O argument passed
        /// when an exception is caught differs.
        /// </summary>
        public static FD_LC_TSV FN(FD_LC_TSV result, WUX options, List<URX> impedances,
            List<ZoneTouchStepFactors> factors, Standard standard, XGSLabModule module, SortedList<double, double> curve = null)
        {
            int index;
            Complex[] reference = result.Vrif;
            bool applyImpedance = standard == Standard.VibrationResponse
                || standard == Standard.VibrationCorrelation
                || standard == Standard.StationaryRandom
                || standard == Standard.TransientRandom
                || standard == Standard.RandomRSA;
            try
            {
                for (index = 0; index < result.FieldArray.GetLength(0); index++)
                {
                    if (reference[index] == 0)
                    {
                        result.Ust[index] = 0;
                    }
                    else
                    {
                        result.Ust[index] = reference[index] - result.FieldArray[index];
                    }

                    if (curve != null)
                    {
                        if (applyImpedance)
                        {
                            if (!options.O)
                            {
                                result.Ut[index] = XEX.O(result.Ust[index], impedances[0].cZaddt, curve);
                                result.Us[index] = XEX.AN(result.Uss[index], impedances[0].cZadds, curve);
                            }
                            else if (options.O)
                            {
                                result.Ut[index] = XEX.O(result.Ust[index], impedances[0].cZaddtCov, curve);
                                result.Us[index] = XEX.AN(result.Uss[index], impedances[0].cZaddsCov, curve);
                            }
                        }
                    }
                    if (module == XGSLabModule.DIS_ABS)
                    {
                        if (!options.O)
                        {
                            result.Ut[index] = Complex.Abs(factors[0].cFt)
                                * result.Ust[index];
                            result.Us[index] = Complex.Abs(factors[0].cFs) * result.Uss[index];
                        }
                        else if (options.O)
                        {
                            result.Ut[index] = Complex.Abs(factors[0].cFtCov)
                                * result.Ust[index];
                            result.Us[index] = Complex.Abs(factors[0].cFsCov) * result.Uss[index];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(304997) + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Same steps as the time-domain XN overload. Only the GDN.O argument in the catch differs.
        /// </summary>
        public static TD_LC_TSV FN(TD_LC_TSV result, WUX options,
            List<ZoneTouchStepFactors> factors, double[,] values)
        {
            try
            {
                for (int index = 0; index < result.v2d.GetLength(0); index++)
                {
                    result.ust[index] = values[index, 1] - result.v2d[index];
                    if (!options.O)
                    {
                        result.ut[index] = Complex.Abs(factors[0].cFt) * (values[index, 1] - result.v2d[index]);
                        result.us[index] = Complex.Abs(factors[0].cFs) * result.uss[index];
                    }
                    else if (options.O)
                    {
                        result.ut[index] = Complex.Abs(factors[0].cFtCov) * (values[index, 1] - result.v2d[index]);
                        result.us[index] = Complex.Abs(factors[0].cFsCov) * result.uss[index];
                    }
                }
            }
            catch (Exception ex)
            {
                VL.NN(GDN.O(304997) + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Per-zone variant. It matches each index to its own URX through IdZone, takes no factors
        /// and has no DIS_ABS step, so Ut/Us change only on the curve path.
        /// </summary>
        public static FD_LC_TSV XN(FD_LC_TSV result, WUX options,
            List<URX> impedances, Standard standard, SortedList<double, double> curve = null)
        {
            int index;
            Complex[] reference = result.Vrif;
            bool applyImpedance = standard == Standard.VibrationResponse
                || standard == Standard.VibrationCorrelation
                || standard == Standard.StationaryRandom
                || standard == Standard.TransientRandom
                || standard == Standard.RandomRSA;
            URX zoneImpedance;
            try
            {
                for (index = 0; index < result.FieldArray.GetLength(0); index++)
                {
                    // Looked up on every index even when the curve step will not run. More than
                    // one entry with the same ZoneID makes SingleOrDefault throw, which the catch
                    // turns into an early end. No match yields null, which is used only inside the
                    // curve branch.
                    zoneImpedance = impedances.SingleOrDefault(item =>
                        item.ZoneID == result.IdZone[index]);
                    if (reference[index] == 0)
                    {
                        result.Ust[index] = 0;
                    }
                    else
                    {
                        // Same zero-reference rule as the other frequency-domain overloads:
                        // reference 10 with field 4+1i gives 6−1i.
                        result.Ust[index] = reference[index] - result.FieldArray[index];
                    }

                    if (curve != null)
                    {
                        if (applyImpedance)
                        {
                            if (!options.O)
                            {
                                result.Ut[index] = XEX.O(result.Ust[index], zoneImpedance.cZaddt, curve);
                                result.Us[index] = XEX.AN(result.Uss[index], zoneImpedance.cZadds, curve);
                            }
                            else if (options.O)
                            {
                                result.Ut[index] = XEX.O(result.Ust[index], zoneImpedance.cZaddtCov, curve);
                                result.Us[index] = XEX.AN(result.Uss[index], zoneImpedance.cZaddsCov, curve);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Indices handled before the exception keep their values in result.
                VL.NN(GDN.O(305014) + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// The touch and step limits of one soil zone (HUX) for the surface layer's resistance and
        /// glove resistance and the standard's parameter, written into limits (MainWindow.Ribbon's
        /// CalculateLimits).
        /// </summary>
        public static void XN(HUX soil, double rsh, double rgl, double parameter, ref URX limits)
        {
            // The soil limits' formulas for a zone are in no file.
            throw new NotSupportedException("MVN.XN(HUX, ...): the soil zone's limits are in no file.");
        }
    }
}
