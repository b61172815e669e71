using devDept.Eyeshot.Translators;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A;

public static partial class Fragmentation
{
    /// <summary>
    ///     Swaps the entry and exit electrical parameters in a given Conductors object, ensuring that the entry data is moved
    ///     to the exit
    ///     and vice versa.
    /// </summary>
    public static void SwapConductorEl(Conductors O)
    {
        // The start values are saved first, because the start fields are overwritten with the end
        // values before the saved values are written back to the end.
        var temp_el_Zets_Re = O.el_Zets_Re;
        var temp_el_Zets_Im = O.el_Zets_Im;
        var temp_el_Zes_Re = O.el_Zes_Re;
        var temp_el_Zes_Im = O.el_Zes_Im;
        var temp_el_Ees_Re = O.el_Ees_Re;
        var temp_el_Ees_Im = O.el_Ees_Im;
        var temp_el_Jes_Re = O.el_Jes_Re;
        var temp_el_Jes_Im = O.el_Jes_Im;
        var temp_SiteS = O.SiteS;
        var temp_el_refStart = O.el_refStart;

        O.el_Zets_Re = O.el_Zete_Re;
        O.el_Zets_Im = O.el_Zete_Im;
        O.el_Zes_Re = O.el_Zee_Re;
        O.el_Zes_Im = O.el_Zee_Im;
        O.el_Ees_Re = O.el_Eee_Re;
        O.el_Ees_Im = O.el_Eee_Im;
        O.el_Jes_Re = O.el_Jee_Re;
        O.el_Jes_Im = O.el_Jee_Im;
        O.SiteS = O.SiteE;
        O.el_refStart = O.el_refEnd;

        O.el_Zete_Re = temp_el_Zets_Re;
        O.el_Zete_Im = temp_el_Zets_Im;
        O.el_Zee_Re = temp_el_Zes_Re;
        O.el_Zee_Im = temp_el_Zes_Im;
        O.el_Eee_Re = temp_el_Ees_Re;
        O.el_Eee_Im = temp_el_Ees_Im;
        O.el_Jee_Re = temp_el_Jes_Re;
        O.el_Jee_Im = temp_el_Jes_Im;
        O.SiteE = temp_SiteS;
        O.el_refEnd = temp_el_refStart;
    }

    public static DirectionVector VectorFromConductor(dynamic oC)
    {
        // Only Conductors or Segments are accepted. Any other type is reported and gives null.
        if (CheckIfCondOrSeg(oC))
        {
            // The components are divided by ly_L, so a zero length gives infinity or NaN
            // components. The length itself is passed as the fourth value.
            return new DirectionVector((oC.ly_Xe - oC.ly_Xs) / oC.ly_L,
                (oC.ly_Ye - oC.ly_Ys) / oC.ly_L,
                (oC.ly_Ze - oC.ly_Zs) / oC.ly_L, oC.ly_L);
        }

        return null;
    }

    public static DirectionVector VectorFromConductor(Background O)
    {
        // A zero distance between the two points gives NaN components.
        double DistanceTwoPoints = MMX.CalculateLength(O.Xs, O.Ys, O.Zs, O.Xe, O.Ye, O.Ze);

        return new DirectionVector((O.Xe - O.Xs) / DistanceTwoPoints, (O.Ye - O.Ys) / DistanceTwoPoints,
            (O.Ze - O.Zs) / DistanceTwoPoints, DistanceTwoPoints);
    }

    public static LineRoute LineFromPlane(DirectionVector vNormal, objPoint2 pPlan, objPoint2 pTarget)
    {
        var k = 0.0;
        var v1 = new DirectionVector();
        var oPt1 = new objPoint2();
        var oPt2 = new objPoint2();


        v1.X = vNormal.X;
        v1.Y = vNormal.Y;
        v1.Z = vNormal.Z;


        // k is the signed distance along the normal from pTarget to the plane through pPlan,
        // scaled by 1/|n|². Adding k·n therefore lands exactly on the plane. A zero normal divides
        // by zero.
        k = -(-(vNormal.X * pPlan.X + vNormal.Y * pPlan.Y + vNormal.Z * pPlan.Z) +
              vNormal.X * pTarget.X + vNormal.Y * pTarget.Y + vNormal.Z * pTarget.Z) /
            (vNormal.X * v1.X + vNormal.Y * v1.Y + vNormal.Z * v1.Z);

        oPt1.X = pTarget.X + v1.X * k;
        oPt1.Y = pTarget.Y + v1.Y * k;
        oPt1.Z = pTarget.Z + v1.Z * k;

        oPt2.X = pPlan.X;
        oPt2.Y = pPlan.Y;
        oPt2.Z = pPlan.Z;

        // The projected point is the start of the line and the plane point is its end.
        return new LineRoute(oPt1, oPt2, 0, 0, "", "", 0, 0, 0, 0, 0, false, false, false, false);
    }

    public static bool CheckDifferentEarthGrid(bool falOn, string sTypeStart, string sTypeEnd)
    {
        var result = true;
        // The result is false only when either end is Air and falOn is false.
        if (sTypeStart == MaterialType.Air.ToString() || sTypeEnd == MaterialType.Air.ToString())
        {
            if (falOn)
            {
                result = true;
            }
            else
            {
                result = false;
            }
        }
        else
        {
            result = true;
        }

        return result;
    }

    #region Private Functions

    private static bool CheckIfCondOrSeg(object cd)
    {
        if (cd is Conductors || cd is Segments)
            return true;
        VL.NN("CheckIfCondOrSeg - Object provided is neither a Conductor nor a Segment.");
        return false;
    }

    /// <summary>
    ///     Modifica un segmento fuori terra inserendo valori parziali affinchè l'elemento sia per metà sottoterra.
    ///     Crea un secondo elemento con i rimanenti valori affinchè l'elemento sia per metà sottoterra.
    /// </summary>
    private static bool SplitSegment(Segments O, List<Segments> AN)
    {
        const bool r = true;
        // The original length per subdivision is kept so that both halves keep the same
        // subdivision density after the split. If dv_N is 0, this becomes infinity.
        var cl = O.ly_L / O.dv_N;

        double Xh, Yh;
        // The ratio Zs / (Zs - Ze) is the fraction of the way from start to end at which Z reaches
        // 0. For example, Zs = 2 and Ze = -2 give 0.5, the midpoint. If Zs equals Ze, the division
        // by zero yields infinity or NaN.
        Xh = O.ly_Xs + (O.ly_Xe - O.ly_Xs) * (O.ly_Zs / (O.ly_Zs - O.ly_Ze));
        Yh = O.ly_Ys + (O.ly_Ye - O.ly_Ys) * (O.ly_Zs / (O.ly_Zs - O.ly_Ze));
        var NNewSegment = EntityHelper.Clone(O);
        // The index is set to one past the current list count, and the clone is appended only
        // after this, so the two stay consistent.
        NNewSegment.idx = AN.Count + 1;
        AssignConductorCoords(NNewSegment, Xh, Yh, 0, true);
        AssignConductorCoords(O, Xh, Yh, 0, false);
        NNewSegment.ly_L = MMX.CalculateLength(NNewSegment.ly_Xs, NNewSegment.ly_Ys, NNewSegment.ly_Zs,
            NNewSegment.ly_Xe, NNewSegment.ly_Ye, NNewSegment.ly_Ze);
        O.ly_L = MMX.CalculateLength(O.ly_Xs, O.ly_Ys, O.ly_Zs, O.ly_Xe, O.ly_Ye, O.ly_Ze);
        // Adesso calcoliamo i nuovi numeri di segmenti rispetto alla loro lunghezza.
        NNewSegment.dv_N = (int)Math.Round(Math.Max(NNewSegment.ly_L / cl, 1));
        O.dv_N = (int)Math.Round(Math.Max(O.ly_L / cl, 1));

        ResetConductorEl(NNewSegment, true, NNewSegment.source_type);
        ResetConductorEl(O, false, O.source_type);

        AN.Add(NNewSegment);
        return r;
    }

    private static void ApplyPartialResultsToConductors(GsDataEntities O, List<Segments> AN, List<Conductors> NN)
    {
        var a = new List<Segments>();
        Segments c;

        foreach (var ado in NN)
        {
            // This skips conductors whose end values are still in the reset state: zero J, E and
            // Z, with infinite Zete.
            if (ado.el_Jee_Re == 0.0 && ado.el_Jee_Im == 0.0 && ado.el_Eee_Re == 0.0 && ado.el_Eee_Im == 0.0 &&
                ado.el_Zee_Re == 0.0 && ado.el_Zee_Im == 0.0 && ado.el_Zete_Re == double.PositiveInfinity &&
                ado.el_Zete_Im == double.PositiveInfinity)
                continue;
            a = AN
                .Where(eo => IsSourceTypeJ(eo) && eo.C == ado.ID)
                .OrderBy(eo => eo.idx)
                .ToList();
            // (A segment's conductor is C = Conductors.ID in this schema, and idx orders the
            // segments along it; the other schema named them source_idx = idx and idx_list.)
            // Last() throws if no segment has source_type "J" and source_idx equal to this
            // conductor's idx.
            c = a.Last();
            // A single-subdivision segment receives the conductor's end values on its start side,
            // and its end side is reset. Otherwise the values go to its end side, and the start is
            // reset only when more than one segment exists.
            if (c.dv_N == 1)
            {
                c.el_Jes_Re = ado.el_Jee_Re;
                c.el_Jes_Im = ado.el_Jee_Im;
                c.el_Ees_Re = ado.el_Eee_Re;
                c.el_Ees_Im = ado.el_Eee_Im;
                c.el_Zes_Re = ado.el_Zee_Re;
                c.el_Zes_Im = ado.el_Zee_Im;
                c.el_Zets_Re = ado.el_Zete_Re;
                c.el_Zets_Im = ado.el_Zete_Im;
                c.SiteS = ado.SiteE;
                c.SiteE = "";
                ResetConductorEl(c, false, false);
            }
            else
            {
                c.el_Jee_Re = ado.el_Jee_Re;
                c.el_Jee_Im = ado.el_Jee_Im;
                c.el_Eee_Re = ado.el_Eee_Re;
                c.el_Eee_Im = ado.el_Eee_Im;
                c.el_Zee_Re = ado.el_Zee_Re;
                c.el_Zee_Im = ado.el_Zee_Im;
                c.el_Zete_Re = ado.el_Zete_Re;
                c.el_Zete_Im = ado.el_Zete_Im;
                c.SiteE = ado.SiteE;
                c.SiteS = "";
                if (a.Count > 1) ResetConductorEl(c, true, false);
            }
        }

        // All changes made to the tracked segments are saved in one call at the end.
        O.SaveChanges();
    }

    /// <summary>
    ///     The filter source_type == "J" of another schema version, where source_type was a text. Here
    ///     Segments.source_type is a bool (whether the segment is a source) and no column tells which
    ///     segments that "J" marked, so this stops instead of guessing.
    /// </summary>
    private static bool IsSourceTypeJ(Segments segment)
    {
        throw new NotSupportedException("Segments.source_type == \"J\": this schema keeps source_type as a bool; which segments \"J\" marked is not known.");
    }

    /// <summary>
    ///     The filter s.Type == ((int)ConductorType.Conductor).ToString() of another schema version, whose
    ///     Segments had a Type column (a ConductorType number as text). This schema has no such column
    ///     (IdCondType is the library link type LinkProperties reads) nor a ConductorType, so this stops.
    /// </summary>
    private static bool IsConductorTypeSegment(Segments segment)
    {
        throw new NotSupportedException("Segments.Type == ConductorType.Conductor: this schema has no Type column on segments.");
    }

    #endregion
}
