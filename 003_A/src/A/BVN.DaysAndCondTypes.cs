/*
 * Static helpers on the partial class BVN for conductor data. They convert between day/month and
 * the day number of a 365-day year, fill binding sources and look up descriptions from conductor,
 * cable, line and SC library records, compute values for unbound grid columns from conductor and
 * segment rows, and fill port admittance and conductance matrices. Three methods map conductor
 * types to libraries in the same way (0–2 conductor library, 3 cable, 4 line, 5–6 SC, anything
 * else NONE), so a change to that mapping must be made in all three. The grid handlers all read
 * the row key from a list-source cell, find the matching record, set e.Value, and pass any
 * exception to VL.O.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;
using System.Windows.Forms;
using System;
using System.Numerics;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes;
using XGSLabGlobals;

namespace A
{
    public static partial class BVN
    {
        /// <summary>
        /// Returns the day number within a non-leap year by adding the lengths of all months before
        /// the given one to day. February is always 28 days, so leap years are not handled.
        /// </summary>
        public static int NN(int day, int month)
        {
            try
            {
                int num = day;
                int[] numArray = new int[12]
                {
                    31,
                    28,
                    31,
                    30,
                    31,
                    30,
                    31,
                    31,
                    30,
                    31,
                    30,
                    31
                };
                // The loop stops once index reaches month. For month 3 and day 5 it adds 31 and
                // 28, giving 64. A month outside 1..12 never matches, so all twelve months are
                // added and day + 365 is returned.
                for (int index = 1; index <= ((Array)numArray).GetLength(0) && index != month; ++index)
                    num += numArray[index - 1];
                return num;
            }
            catch (Exception ex)
            {
                // Any exception is passed to VL.O, and the method then returns 0.
                VL.O(GDN.O(304161), ex);
            }
            return 0;
        }

        /// <summary>
        /// Converts a day number back into day and month using the same 28-day February table, so
        /// it reverses NN. For 64 it subtracts 31 (month 2, 33 left), then 28 (month 3, 5 left),
        /// then stops with day 5 and month 3.
        /// </summary>
        public static void O(int dayOfYear, ref int day, ref int month)
        {
            try
            {
                // day and month are reset first, so their incoming values are ignored. A dayOfYear
                // of 0 or less leaves month at 1 and copies that value into day.
                day = 1;
                month = 1;
                int num = 0;
                int[] numArray = new int[12]
                {
                    31,
                    28,
                    31,
                    30,
                    31,
                    30,
                    31,
                    31,
                    30,
                    31,
                    30,
                    31
                };
                // A month length is subtracted only while dayOfYear is larger than it, so
                // dayOfYear stays positive. The break is therefore how the loop normally ends, not
                // the while test.
                do
                {
                    if (dayOfYear > numArray[num])
                    {
                        dayOfYear -= numArray[num];
                        ++month;
                    }
                    else
                    {
                        day = dayOfYear;
                        break;
                    }
                    ++num;
                }
                while (dayOfYear > 0);
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304188), ex);
            }
        }

        /// <summary>
        /// Builds the library-kind choices as key/text pairs. Keys 1, 3, 2 and 4 use the same text
        /// keys that the CondLib label method uses for conductor, cable, line and SC, so the list
        /// shows them in that order even though the keys are not ascending. The cast to
        /// MainApplication throws if app is some other IApplication.
        /// </summary>
        public static List<KeyValuePair<int, string>> kwz(IApplication app)
        {
            return new List<KeyValuePair<int, string>>()
      {
        new KeyValuePair<int, string>(0, GDN.O(5807)),
        new KeyValuePair<int, string>(1, ((MainApplication)app).O.O(GDN.O(95074))),
        new KeyValuePair<int, string>(3, ((MainApplication)app).O.O(GDN.O(95097))),
        new KeyValuePair<int, string>(2, ((MainApplication)app).O.O(GDN.O(95120))),
        new KeyValuePair<int, string>(4, ((MainApplication)app).O.O(GDN.O(17442)))
      };
        }

        /// <summary>
        /// Fills the three binding sources for the library editor. Library kinds come from kwz,
        /// conductor types come from the language's ConTypeMap, and descriptions are the distinct
        /// conductor-library descriptions.
        /// </summary>
        public static void O(
          IApplication app,
          BindingSource libraryTypeSource,
          BindingSource conductorTypeSource,
          BindingSource descriptionSource)
        {
            try
            {
                // Nothing is bound without a project context, or when the active module is
                // Optimization or Tolerance.
                if (app == null || app.Project == null || (app.Project.ctx == null || app.Module == XGSLabModule.Optimization) || app.Module == XGSLabModule.Tolerance)
                    return;
                List<KeyValuePair<string, int>> keyValuePairList = new List<KeyValuePair<string, int>>();
                List<LibConductors> list1 = (List<LibConductors>)null;
                List<LibLines> list2 = (List<LibLines>)null;
                List<LibCables> list3 = (List<LibCables>)null;
                List<LibSC> list4 = (List<LibSC>)null;
                // Each DataSource is set to null before it is assigned, so the bound controls
                // rebind even if an equal list is given.
                libraryTypeSource.DataSource = (object)null;
                libraryTypeSource.DataSource = (object)A.BVN.kwz(app);
                conductorTypeSource.DataSource = (object)null;
                conductorTypeSource.DataSource = (object)app.Properties.Lang.ConTypeMap.ToList<ConductorTypeItem>();
                descriptionSource.DataSource = (object)null;
                list1 = app.Project.ctx.LibConductors.Local.ToList<LibConductors>();
                list2 = app.Project.ctx.LibLines.Local.ToList<LibLines>();
                list3 = app.Project.ctx.LibCables.Local.ToList<LibCables>();
                list4 = app.Project.ctx.LibSC.Local.ToList<LibSC>();
                for (int index = 0; index < list1.Count; ++index)
                    keyValuePairList.Add(new KeyValuePair<string, int>(list1[index].Description, index));
                for (int index = 0; index < list2.Count; ++index)
                    keyValuePairList.Add(new KeyValuePair<string, int>(list2[index].Description, index));
                for (int index = 0; index < list3.Count; ++index)
                    keyValuePairList.Add(new KeyValuePair<string, int>(list3[index].Description, index));
                for (int index = 0; index < list4.Count; ++index)
                    keyValuePairList.Add(new KeyValuePair<string, int>(list4[index].Description, index));
                // This tests the LibConductors set itself, not its Local view. When the set has no
                // rows, descriptionSource keeps the null set above.
                if (!app.Project.ctx.LibConductors.Any<LibConductors>())
                    return;
                // Distinct removes repeated descriptions, so two library entries with the same
                // text show up as one choice.
                descriptionSource.DataSource = (object)app.Project.ctx.LibConductors.Select<LibConductors, string>(conductor => conductor.Description).Distinct<string>().ToList<string>();
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304215), ex);
            }
        }

        /// <summary>
        /// Supplies values for unbound grid columns from the conductor whose el_jc equals the row's
        /// key. Each quantity has a magnitude column and a phase column.
        /// </summary>
        public static void O(
          object sender,
          CustomColumnDataEventArgs e,
          List<Conductors> conductorList)
        {
            try
            {
                // The key is cast straight to int, so a null cell throws. SingleOrDefault below
                // also throws if two conductors share el_jc. Both cases end in the catch.
                int index = (int)(sender as GridView).GetListSourceRowCellValue(e.ListSourceRowIndex, GDN.O(10890));
                Complex complex = new Complex();
                Conductors conductors = Enumerable.SingleOrDefault<Conductors>((IEnumerable<Conductors>)conductorList, (Func<Conductors, bool>)(conductor => conductor.el_jc == index));
                if (conductors != null)
                {
                    // Because && binds tighter than ||, each test reads as magnitudeColumn ||
                    // (phaseColumn && e.IsGetData). A magnitude column therefore matches whether
                    // or not data is being read, while a phase column matches only on a read.
                    // Otherwise complex stays zero.
                    if (e.Column.Name == GDN.O(208853) || e.Column.Name == GDN.O(209076) && e.IsGetData)
                        complex = new Complex(conductors.el_V_Re_source, conductors.el_V_Im_source);
                    if (e.Column.Name == GDN.O(208870) || e.Column.Name == GDN.O(209093) && e.IsGetData)
                        complex = new Complex(conductors.el_I_Re_source, conductors.el_I_Im_source);
                    if (e.Column.Name == GDN.O(208887) || e.Column.Name == GDN.O(209110) && e.IsGetData)
                        complex = new Complex(conductors.el_J_Re_source, conductors.el_J_Im_source);
                    if (e.Column.Name == GDN.O(208904) || e.Column.Name == GDN.O(209127) && e.IsGetData)
                        complex = new Complex(conductors.el_Jes_Re, conductors.el_Jes_Im);
                    if (e.Column.Name == GDN.O(208925) || e.Column.Name == GDN.O(209148) && e.IsGetData)
                        complex = new Complex(conductors.el_Jee_Re, conductors.el_Jee_Im);
                    if (e.Column.Name == GDN.O(208946) || e.Column.Name == GDN.O(209169) && e.IsGetData)
                        complex = new Complex(conductors.el_Ees_Re, conductors.el_Ees_Im);
                    if (e.Column.Name == GDN.O(208967) || e.Column.Name == GDN.O(209190) && e.IsGetData)
                        complex = new Complex(conductors.el_Eee_Re, conductors.el_Eee_Im);
                    if (e.Column.Name == GDN.O(208988) || e.Column.Name == GDN.O(209211) && e.IsGetData)
                        complex = new Complex(conductors.el_Zes_Re, conductors.el_Zes_Im);
                    if (e.Column.Name == GDN.O(209009) || e.Column.Name == GDN.O(209232) && e.IsGetData)
                        complex = new Complex(conductors.el_Zee_Re, conductors.el_Zee_Im);
                    if (e.Column.Name == GDN.O(209030) || e.Column.Name == GDN.O(209253) && e.IsGetData)
                        complex = new Complex(conductors.el_Zets_Re, conductors.el_Zets_Im);
                    if (e.Column.Name == GDN.O(209053) || e.Column.Name == GDN.O(209276) && e.IsGetData)
                        complex = new Complex(conductors.el_Zete_Re, conductors.el_Zete_Im);
                    // The second name of each pair marks a phase column. Every other column,
                    // including names not listed at all, gets complex.Magnitude, which is 0 when
                    // nothing matched.
                    if (e.Column.Name == GDN.O(209076) || e.Column.Name == GDN.O(209093) || (e.Column.Name == GDN.O(209110) || e.Column.Name == GDN.O(209127) || (e.Column.Name == GDN.O(209148) || e.Column.Name == GDN.O(209169) || (e.Column.Name == GDN.O(209190) || e.Column.Name == GDN.O(209211) || (e.Column.Name == GDN.O(209232) || e.Column.Name == GDN.O(209253) || e.Column.Name == GDN.O(209276))))))
                    {
                        // An infinite or zero magnitude, or a NaN one, which falls to the last
                        // else, gives a phase of 0.0 because the angle is not meaningful there.
                        // Only a positive finite magnitude passes complex.Phase (in radians) to
                        // XL.O.
                        if (complex.Magnitude == double.PositiveInfinity)
                            e.Value = (object)0.0;
                        else if (complex.Magnitude > 0.0)
                            e.Value = (object)XL.O(complex.Phase);
                        else
                            e.Value = (object)0.0;
                    }
                    else
                        e.Value = (object)complex.Magnitude;
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304246), ex);
            }
        }

        /// <summary>
        /// Sets the cell to the conductor's el_zi_Im divided by 2π times the project frequency
        /// od_Fq. The column name and e.IsGetData are not checked.
        /// </summary>
        public static void O(
          object sender,
          CustomColumnDataEventArgs e,
          List<Conductors> conductorList,
          ProjectVariable variables)
        {
            try
            {
                int index = (int)(sender as GridView).GetListSourceRowCellValue(e.ListSourceRowIndex, GDN.O(10890));
                Conductors conductors = Enumerable.SingleOrDefault<Conductors>((IEnumerable<Conductors>)conductorList, (Func<Conductors, bool>)(conductor => conductor.el_jc == index));
                if (conductors == null)
                    return;
                // Example: el_zi_Im 3.14159 with od_Fq 50 gives 3.14159 / 314.159 = 0.01. A
                // frequency of 0 does not throw; the double division gives an infinity or NaN.
                e.Value = (object)(conductors.el_zi_Im / (6.283185307179586 * variables.od_Fq));
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304267), ex);
            }
        }

        /// <summary>
        /// Fills a grid cell for a bundle row from its single segment, using the segment's length
        /// per division.
        /// </summary>
        public static void O(object sender, CustomColumnDataEventArgs e, IApplication app)
        {
            try
            {
                if (app == null || app.Project == null || app.Project.ctx == null)
                    return;
                double num = 0.0;
                // The row key is a bundle id. Key 0 leaves e.Value untouched.
                int index = (int)(sender as GridView).GetListSourceRowCellValue(e.ListSourceRowIndex, GDN.O(10890));
                List<Segments> list = app.Project.ctx.Segments.Local.ToList<Segments>();
                Segments segments = (Segments)null;
                if (index != 0)
                {
                    List<Segments> source = list.Where<Segments>((Func<Segments, bool>)(segment => segment.fk_Bundles == index)).ToList<Segments>();
                    // A value is produced only when exactly one local segment belongs to the
                    // bundle. With none or several, e.Value is left as it was.
                    if (((IList<Segments>)source).Count == 1)
                        segments = app.Project.ctx.Segments.Local.SingleOrDefault<Segments>((Func<Segments, bool>)(segment => segment.fk_Bundles == index));
                    if (segments != null)
                    {
                        // num stays 0 unless the column name matches and data is being read.
                        // Example: ly_L 100 with dv_N 4 gives 25. A dv_N of 0 gives infinity, not
                        // an exception.
                        if (e.Column.Name == GDN.O(90716) && e.IsGetData)
                            num = segments.ly_L / (double)segments.dv_N;
                        // The result goes through XL.O with a text from GDN.O before it is placed
                        // in the cell.
                        e.Value = (object)XL.O<double>(num, GDN.O(4300));
                    }
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304318), ex);
            }
        }

        /// <summary>
        /// Maps a conductor type to its library kind: 0–2 to COND, 3 to CABLE, 4 to LINE, 5–6 to
        /// SC, and any other value to NONE.
        /// </summary>
        public static CondLib O(CondType condType)
        {
            CondLib condLib = CondLib.NONE;
            if (condType != (CondType)0 && condType != (CondType)1 && condType != (CondType)2 )
            {
                if (condType != (CondType)3 )
                {
                    if (condType != (CondType)4 )
                    {
                        if (condType == (CondType)5 || condType == (CondType)6)
                            condLib = CondLib.CondLib_SC;
                    }
                    else
                        condLib = CondLib.CondLib_LINE;
                }
                else
                    condLib = CondLib.CondLib_CABLE;
            }
            else
                condLib = CondLib.CondLib_COND;
            return condLib;
        }

        /// <summary>
        /// Returns the translated label for conductor types 0 to 6, or an empty string for any
        /// other value.
        /// </summary>
        public static string O(CondType condType, Translator lang)
        {
            string str = "";
            switch (condType)
            {
                case (CondType)0:
                    str = lang.O(GDN.O(296607));
                    break;
                case (CondType)1:
                    str = lang.O(GDN.O(296630));
                    break;
                case (CondType)2:
                    str = lang.O(GDN.O(296653));
                    break;
                case (CondType)3:
                    str = lang.O(GDN.O(110428));
                    break;
                case (CondType)4:
                    str = lang.O(GDN.O(110405));
                    break;
                case (CondType)5:
                    str = lang.O(GDN.O(296676));
                    break;
                case (CondType)6:
                    str = lang.O(GDN.O(296699));
                    break;
            }
            return str;
        }

        /// <summary>
        /// Returns the translated name of a library kind, using the same text keys as kwz. NONE and
        /// unknown values give an empty string.
        /// </summary>
        public static string O(CondLib condLib, Translator lang)
        {
            string str = "";
            switch (condLib)
            {
                case CondLib.CondLib_COND:
                    str = lang.O(GDN.O(95074));
                    break;
                case CondLib.CondLib_CABLE:
                    str = lang.O(GDN.O(95097));
                    break;
                case CondLib.CondLib_LINE:
                    str = lang.O(GDN.O(95120));
                    break;
                case CondLib.CondLib_SC:
                    str = lang.O(GDN.O(17442));
                    break;
            }
            return str;
        }

        /// <summary>
        /// Finds the description of the library record that a conductor row refers to. The record
        /// is chosen by the library kind of condType and then by matching libraryId against that
        /// list's ID.
        /// </summary>
        public static string O(
          int condType,
          int libraryId,
          List<LibConductors> conductorLibs,
          List<LibCables> cableLibs,
          List<LibLines> lineLibs,
          List<LibSC> scLibs)
        {
            try
            {
                // All four lists must be present, even though only one of them is searched. If any
                // is null, the method returns an empty string instead of the fallback text.
                if (conductorLibs == null || cableLibs == null || lineLibs == null || scLibs == null)
                    return "";
                CondLib condLib1;
                switch ((CondType)condType)
                {
                    case (CondType)0:
                    case (CondType)1:
                    case (CondType)2:
                        condLib1 = CondLib.CondLib_COND;
                        break;
                    case (CondType)3:
                        condLib1 = CondLib.CondLib_CABLE;
                        break;
                    case (CondType)4:
                        condLib1 = CondLib.CondLib_LINE;
                        break;
                    case (CondType)5:
                    case (CondType)6:
                        condLib1 = CondLib.CondLib_SC;
                        break;
                    default:
                        condLib1 = CondLib.NONE;
                        break;
                }
                // A libraryId of 0 or less, or an unmapped type, switches on NONE. No case matches
                // that, so control reaches the fallback return. Example: condType 3 with libraryId
                // 7 searches cableLibs for ID 7.
                switch (condLib1 == CondLib.NONE || libraryId <= 0 ? CondLib.NONE : condLib1)
                {
                    case CondLib.CondLib_COND:
                        // SingleOrDefault throws if two records share the ID. That exception is
                        // caught and also ends in the fallback text.
                        LibConductors libConductors = Enumerable.SingleOrDefault<LibConductors>((IEnumerable<LibConductors>)conductorLibs, (Func<LibConductors, bool>)(lib => lib.ID == libraryId));
                        if (libConductors != null)
                            return libConductors.Description;
                        break;
                    case CondLib.CondLib_CABLE:
                        LibCables libCables = Enumerable.SingleOrDefault<LibCables>((IEnumerable<LibCables>)cableLibs, (Func<LibCables, bool>)(lib => lib.ID == libraryId));
                        if (libCables != null)
                            return libCables.Description;
                        break;
                    case CondLib.CondLib_LINE:
                        LibLines libLines = Enumerable.SingleOrDefault<LibLines>((IEnumerable<LibLines>)lineLibs, (Func<LibLines, bool>)(lib => lib.ID == libraryId));
                        if (libLines != null)
                            return libLines.Description;
                        break;
                    case CondLib.CondLib_SC:
                        LibSC libSc = Enumerable.SingleOrDefault<LibSC>((IEnumerable<LibSC>)scLibs, (Func<LibSC, bool>)(lib => lib.ID == libraryId));
                        if (libSc != null)
                            return libSc.Description;
                        break;
                }
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(303855), ex);
            }
            // This text is returned when no record is found, when the type or ID is not usable,
            // and after any exception.
            return GDN.O(304349);
        }

        /// <summary>
        /// Returns the library kind for an integer conductor type as an int, using the same mapping
        /// as the CondLib overload. The catch returns 0.
        /// </summary>
        public static int QN(int type)
        {
            try
            {
                CondType condType = (CondType)type;
                int num;
                switch (condType)
                {
                    case (CondType)0:
                    case (CondType)1:
                    case (CondType)2:
                        num = (int)CondLib.CondLib_COND;
                        break;
                    case (CondType)3:
                        num = (int)CondLib.CondLib_CABLE;
                        break;
                    case (CondType)4:
                        num = (int)CondLib.CondLib_LINE;
                        break;
                    case (CondType)5:
                    case (CondType)6:
                        num = (int)CondLib.CondLib_SC;
                        break;
                    default:
                        num = (int)CondLib.NONE;
                        break;
                }
                return num;
            }
            catch (Exception ex)
            {
                VL.O(GDN.O(304354), ex);
            }
            return 0;
        }

        /// <summary>
        /// Fills the diagonal of admittance and conductance for each usable port and, when mutual
        /// is set, adds coupling terms. Arrays are indexed from 1 to the port count, so each
        /// dimension must be at least ports.Count + 1. There is no try block here, so any
        /// exception, including one from an empty ports list, reaches the caller.
        /// </summary>
        private static void O<T>(
          List<T> ports,
          IApplication app,
          NetsCell cell,
          int sections,
          bool mutual,
          double omega,
          ref Complex[,] admittance,
          ref Complex[,] conductance)
        {
            int num1 = 0;
            double num2 = 0.0;
            // The length used for conductance is taken from the cell's first hybrid or line
            // network, chosen by the type of the first port. For any other port type it stays 0.
            if ((object)ports[0] is NetsHybridPorts)
                num2 = Enumerable.First<NetsHybrid>((IEnumerable<NetsHybrid>)cell.NetsHybrid).L;
            else if ((object)ports[0] is NetsLinePorts)
                num2 = Enumerable.First<NetsLine>((IEnumerable<NetsLine>)cell.NetsLine).L;
            int index1 = 1;
            // Port properties are read by name through EntityHelper.GetPropValue, so T only needs
            // to expose those properties. A line port always takes part; a hybrid port takes part
            // only when the property read here equals 3.
            while (index1 <= Enumerable.Count<T>((IEnumerable<T>)ports))
            {
                int num3 = (int)EntityHelper.GetPropValue((object)ports[index1 - 1], GDN.O(231779));
                if (!((object)ports[index1 - 1] is NetsHybridPorts) || (int)EntityHelper.GetPropValue((object)ports[index1 - 1], GDN.O(4939)) == 3)
                {
                    LibLines libLines1 = A.BVN.fdo.SingleOrDefault<LibLines>((Func<LibLines, bool>)(lib => lib.ID == num3));
                    if (libLines1 != null)
                    {
                        Complex complex1;
                        double num4 = (double)EntityHelper.GetPropValue((object)ports[index1 - 1], GDN.O(232469));
                        double num5 = (double)EntityHelper.GetPropValue((object)ports[index1 - 1], GDN.O(232494));
                        double num6 = (double)EntityHelper.GetPropValue((object)ports[index1 - 1], GDN.O(232499));
                        // A port with an infinite value in either the first or second property
                        // counts as open and gets zero admittance. It is also left out of num1,
                        // the count used for the mutual terms.
                        if (num4 == double.PositiveInfinity || num5 == double.PositiveInfinity)
                        {
                            complex1 = (Complex)0.0;
                        }
                        else
                        {
                            ++num1;
                            // The imaginary part is the sum of the values BVN.RN and BVN.VN return
                            // for the second and third properties. The real part is the first
                            // property.
                            double num7 = BVN.RN(HFX.NX, app.VN, num5);
                            double num8 = BVN.VN(HFX.NX, app.VN, num6);
                            Complex complex2 = new Complex(num4, num7 + num8);
                            // The admittance is 1/Z only while |Z| is finite; otherwise it is
                            // zero.
                            complex1 = !(complex2.Magnitude != double.PositiveInfinity) ? (Complex)0.0 : 1.0 / complex2;
                        }
                        admittance[index1, index1] = complex1;
                        // Conductance is cndr_g × 1e-12 × length / sections. Example: cndr_g 2,
                        // length 1000 and 4 sections give 5e-10. Ports whose library entry is not
                        // found keep whatever values these cells already had.
                        conductance[index1, index1] = (Complex)(libLines1.cndr_g * 1e-12 * num2 / (double)sections);
                    }
                }
                ++index1;
            }
            // The mutual pass sums 1/Z over all usable ports into complex1. Here Z = R + j(ωL −
            // 1/(ωC)) is built from omega directly, not from RN and VN. A port counts if its first
            // property is finite and either its second property is finite or its third is
            // non-zero.
            if (mutual)
            {
                Complex complex1 = (Complex)0.0;
                int index2 = 1;
                while (index2 <= Enumerable.Count<T>((IEnumerable<T>)ports))
                {
                    if (!((object)ports[index2 - 1] is NetsHybridPorts) || (int)EntityHelper.GetPropValue((object)ports[index2 - 1], GDN.O(4939)) == 3)
                    {
                        int num3 = (int)EntityHelper.GetPropValue((object)ports[index2 - 1], GDN.O(231779));
                        LibLines libLines1 = A.BVN.fdo.SingleOrDefault<LibLines>((Func<LibLines, bool>)(lib => lib.ID == num3));
                        if (libLines1 != null)
                        {
                            double num4 = (double)EntityHelper.GetPropValue((object)ports[index2 - 1], GDN.O(232469));
                            double num5 = (double)EntityHelper.GetPropValue((object)ports[index2 - 1], GDN.O(232494));
                            double num6 = (double)EntityHelper.GetPropValue((object)ports[index2 - 1], GDN.O(232499));
                            if (num4 != double.PositiveInfinity && (num5 != double.PositiveInfinity || num6 != 0.0))
                            {
                                Complex complex2 = new Complex(num4, omega * num5 - 1.0 / (omega * num6));
                                if (complex2.Magnitude != double.PositiveInfinity)
                                    complex1 += 1.0 / complex2;
                            }
                        }
                    }
                    ++index2;
                }
                int index3 = 1;
                while (index3 <= Enumerable.Count<T>((IEnumerable<T>)ports))
                {
                    if (!((object)ports[index3 - 1] is NetsHybridPorts) || (int)EntityHelper.GetPropValue((object)ports[index3 - 1], GDN.O(4939)) == 3)
                    {
                        int num3 = (int)EntityHelper.GetPropValue((object)ports[index3 - 1], GDN.O(231779));
                        LibLines libLines1 = A.BVN.fdo.SingleOrDefault<LibLines>((Func<LibLines, bool>)(lib => lib.ID == num3));
                        if (libLines1 != null)
                        {
                            double num4 = (double)EntityHelper.GetPropValue((object)ports[index3 - 1], GDN.O(232469));
                            double num5 = (double)EntityHelper.GetPropValue((object)ports[index3 - 1], GDN.O(232494));
                            double num6 = (double)EntityHelper.GetPropValue((object)ports[index3 - 1], GDN.O(232499));
                            if (num4 != double.PositiveInfinity && (num5 != double.PositiveInfinity || num6 != 0.0))
                            {
                                // Each usable diagonal gains (num1 − 1) × complex1. With num1 = 3
                                // and complex1 = S the diagonal grows by 2S. num1 comes from the
                                // first loop's test, which can differ from this loop's test.
                                admittance[index3, index3] = admittance[index3, index3] + (Complex)(num1 - 1) * complex1;
                                int index4 = 1;
                                while (index4 <= Enumerable.Count<T>((IEnumerable<T>)ports))
                                {
                                    if (!((object)ports[index4 - 1] is NetsHybridPorts) || (int)EntityHelper.GetPropValue((object)ports[index4 - 1], GDN.O(4939)) == 3)
                                    {
                                        double num7 = (double)EntityHelper.GetPropValue((object)ports[index4 - 1], GDN.O(232469));
                                        double num8 = (double)EntityHelper.GetPropValue((object)ports[index4 - 1], GDN.O(232494));
                                        double num9 = (double)EntityHelper.GetPropValue((object)ports[index4 - 1], GDN.O(232499));
                                        // Off-diagonal cells between two different usable ports
                                        // are set to −complex1. This inner check does not look up
                                        // the library, so a port with no library entry can still
                                        // get a coupling term in another port's row.
                                        if (num7 != double.PositiveInfinity && (num8 != double.PositiveInfinity || num9 != 0.0) && index4 != index3)
                                            admittance[index3, index4] = -complex1;
                                    }
                                    ++index4;
                                }
                            }
                        }
                    }
                    ++index3;
                }
            }
        }
    }
}
