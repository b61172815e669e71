using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLab;
using XGSLabData;
using XGSLabData.db;
using XGSLabGlobals;
using TransfConnGrp = XGSLabGlobals.Enums.TransfConnGrp;
using TransfConnGrp3W = XGSLabGlobals.Enums.TransfConnGrp3W;
using Distributions = XGSLabGlobals.Enums.Distributions;

namespace A
{
  public static partial class BVN
  {
    #region Public Methods
    /// <summary>
    /// Checks if the double value is within the given range between min and max
    /// </summary>
    /// <param name="bRes">Flag to store the result. If wrong, it is set to false</param>
    /// <param name="doubleValue">Double value to check</param>
    /// <param name="minValue">Minimum allowed value</param>
    /// <param name="maxValue">Maximum allowed value</param>
    /// <param name="strText">The message to be shown if it is out of the allowed range</param>
    /// <param name="prms">Various parameters</param>
    public static void O(ref bool bRes, IApplication app, DevExpress.XtraGrid.Views.Grid.GridView view, DevExpress.XtraGrid.Columns.GridColumn column, double doubleValue, XGSLabGlobals.Enums.Comparisons comparison, double minValue, double maxValue, string strText, params object[] prms)
    {
      // When column is null nothing is checked and bRes is left as it was.
      if (column != null)
      {
        // A value whose text can't be parsed back as a float (for example one beyond float range)
        // gets the generic column error instead of strText, and no comparison is made.
        if (doubleValue.ToString() == GDN.O(106586) || !float.TryParse(doubleValue.ToString(), out float result))
        {
          view.SetColumnError(column, ((MainApplication)app).O.O(GDN.O(106600)));
          // bRes is only ever cleared, never set back to true, so the caller starts it at true and
          // can run several checks in a row, reading one combined result at the end.
          bRes = false;
        }
        else
        {
          // Each case names the rule the value must meet (Upper: above minValue, UpperEqual: at
          // least minValue ...); the test inside is the condition that fails it.
          // The single-bound cases use only minValue; maxValue matters only for the two range
          // cases.
          switch (comparison)
          {
            case XGSLabGlobals.Enums.Comparisons.Upper:
              if (doubleValue <= minValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;

            case XGSLabGlobals.Enums.Comparisons.UpperEqual:
              if (doubleValue < minValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;

            case XGSLabGlobals.Enums.Comparisons.Lower:
              if (doubleValue >= minValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;

            case XGSLabGlobals.Enums.Comparisons.LowerEqual:
              if (doubleValue > minValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;

            case XGSLabGlobals.Enums.Comparisons.InRange:
              if (doubleValue <= minValue || doubleValue >= maxValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;

            case XGSLabGlobals.Enums.Comparisons.InRangeWithEnds:
              if (doubleValue < minValue || doubleValue > maxValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;

            // Equal fails any value that is not exactly minValue. This is an exact double
            // comparison, so a computed value differing in the last bit fails.
            case XGSLabGlobals.Enums.Comparisons.Equal:
              if (doubleValue != minValue)
              {
                bRes = false;
                view.SetColumnError(column, ((MainApplication)app).O.O(strText, prms));
              }
              break;
          }
        }
      }
    }
    /// <summary>
    /// Checks if the double value is within the given range between min and max
    /// </summary>
    /// <param name="doubleValue">Double value to check</param>
    /// <param name="minValue">Minimum allowed value</param>
    /// <param name="maxValue">Maximum allowed value</param>
    /// <param name="strText">The message to be shown if it is out of the allowed range</param>
    /// <param name="prms">Various parameters</param>
    public static bool O(IApplication app, double doubleValue, XGSLabGlobals.Enums.Comparisons comparison, double minValue, double maxValue, string strText, params object[] prms)
    {
      bool result = true;
      // This is the same rule set as the grid version above, but it shows the message through
      // VL.NN and returns the result instead of marking a column. Comparisons outside these cases
      // return true.
      switch (comparison)
      {
        case XGSLabGlobals.Enums.Comparisons.Upper:
          if (doubleValue <= minValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;

        case XGSLabGlobals.Enums.Comparisons.UpperEqual:
          if (doubleValue < minValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;

        case XGSLabGlobals.Enums.Comparisons.Lower:
          if (doubleValue >= minValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;

        case XGSLabGlobals.Enums.Comparisons.LowerEqual:
          if (doubleValue > minValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;

        case XGSLabGlobals.Enums.Comparisons.InRange:
          if (doubleValue <= minValue || doubleValue >= maxValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;

        case XGSLabGlobals.Enums.Comparisons.InRangeWithEnds:
          if (doubleValue < minValue || doubleValue > maxValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;

        case XGSLabGlobals.Enums.Comparisons.Equal:
          if (doubleValue != minValue)
          {
            result = false;
            VL.NN(((MainApplication)app).O.O(strText, prms));
          }
          break;
      }

      return result;
    }
    /// <summary>
    /// Checks if an LibMaterial object is NULL or the default material
    /// </summary>
    /// <param name="o">LibMaterial object</param>
    /// <param name="strText">The custom message to be shown if the object is NULL</param>
    /// <param name="checkDefault">If true, the default material is not accepted</param>
    /// <param name="materialId">ID of the material to compare with the default one</param>
    public static bool O(IApplication app, object o, string strText, bool checkDefault, int materialId = 0)
    {
      bool result = true;
      List<XGSLabData.db.LibMaterials> source = app.Project.ctx.LibMaterials.Local.ToList();
      // A null object shows strText. A default material returns false without showing any message,
      // so the caller has to report that case itself.
      if (o == null)
      {
        result = false;
        VL.NN(((MainApplication)app).O.O(strText));
      }
      else if (checkDefault)
      {
        string defaultDescription = GDN.O(217074);
        // This needs exactly one material with the default description. materialId 0 (the default
        // argument) matches only if that material's ID is 0.
        if (materialId == app.Project.ctx.LibMaterials.SingleOrDefault((XGSLabData.db.LibMaterials m) => m.Description == defaultDescription).ID)
        {
          result = false;
        }
      }

      return result;
    }
    //CHECK if child tower and parent are in conflict
    public static bool O(double maxDistance, double r1, double ang1, double r2, double ang2, double r3, double ang3, int condType)
    {
      //CHECK L1
      if (condType == 2)
      {
        // The points are polar (r, angle in radians), and the square root is their straight-line
        // distance. The 1.001 factor allows 0.1% tolerance. For example, r1 = r2 = 1 at angles 0
        // and π/2 are 1.414 apart; with maxDistance 1.4 the limit is 1.4014, which is smaller, so
        // the check passes. The result is false when the points are not farther apart than the
        // limit.
        if (!(maxDistance * 1.001 < Math.Sqrt((r1 * Math.Cos(ang1) - r2 * Math.Cos(ang2)) * (r1 * Math.Cos(ang1) - r2 * Math.Cos(ang2)) + (r1 * Math.Sin(ang1) - r2 * Math.Sin(ang2)) * (r1 * Math.Sin(ang1) - r2 * Math.Sin(ang2)))))
        {
          return false;
        }
      }

      //CHECK Lbb
      if (condType == 3)
      {
        // Type 3 checks point 3 against both point 2 and point 1. Any condType other than 2 or 3
        // returns true.
        if (!(maxDistance * 1.001 < Math.Sqrt((r3 * Math.Cos(ang3) - r2 * Math.Cos(ang2)) * (r3 * Math.Cos(ang3) - r2 * Math.Cos(ang2)) + (r3 * Math.Sin(ang3) - r2 * Math.Sin(ang2)) * (r3 * Math.Sin(ang3) - r2 * Math.Sin(ang2)))))
        {
          return false;
        }

        if (!(maxDistance * 1.001 < Math.Sqrt((r1 * Math.Cos(ang1) - r3 * Math.Cos(ang3)) * (r1 * Math.Cos(ang1) - r3 * Math.Cos(ang3))
                            + (r1 * Math.Sin(ang1) - r3 * Math.Sin(ang3)) * (r1 * Math.Sin(ang1) - r3 * Math.Sin(ang3)))))
        {
          return false;
        }
      }
      return true;
    }
    /// <summary>
    /// Check if conductors distances L1, L2 and Lbb are OK
    /// </summary>
    /// <param name="size">Size whose half is added to each distance</param>
    /// <param name="maxDistance">Maximum allowed distance</param>
    /// <param name="l1">Conductors L1</param>
    /// <param name="l2">Conductors L2</param>
    /// <param name="lbb">Conductors Lbb</param>
    /// <param name="condType">Conductor type</param>
    /// <param name="bL1ok">Flag to store if L1 is OK</param>
    /// <param name="bL2ok">Flag to store if L2 is OK</param>
    /// <param name="bLbbok">Flag to store if Lbb is OK</param>
    public static bool O(double size, double maxDistance, double l1, double l2, double lbb, XGSLabGlobals.Enums.CondType condType, ref bool bL1ok, ref bool bL2ok, ref bool bLbbok)
    {
      // Each length plus half the size must stay below the limit with 0.1% tolerance. For example,
      // size 0.2 and maxDistance 10 give a limit of 10.01, so l1 = 9.9 gives 10.0 and passes.
      bL1ok = l1 + size / 2d < maxDistance * 1.001;
      bL2ok = l2 + size / 2d < maxDistance * 1.001;
      bLbbok = lbb + size / 2d < maxDistance * 1.001;

      // The non-short-circuit & is harmless here, because all three flags are already set before
      // this line whatever the result.
      return bL1ok & bL2ok & bLbbok;
    }
    /// <summary>
    /// Formats a string according to the number of parameters given
    /// </summary>
    /// <param name="str">String to format</param>
    /// <param name="prms">List of parameters to use</param>
    public static string O(string str, List<object> prms)
    {
      string text = "";
      text = str + GDN.O(3360);
      // Each parameter adds one entry carrying its index, with a separator before every entry
      // after the first. The parameter count must match what string.Format expects. Empty prms
      // leaves only str and the suffix.
      for (int i = 0; i < prms.Count; i++)
      {
        if (i != 0)
          text += GDN.O(3388);
        text += GDN.O(420) + i + GDN.O(430);
      }

      return string.Format(text, prms.ToArray());
    }
    public static void EN(this IApplication app)
    {
      try
      {
        #region Variables
        List<XGSLabData.db.Connections> list = YB.kss(app);
        XGSLabData.db.ProjectVariable prjVar = YB.krx(app);
        #endregion

        //We get all conductors that have N reference lower than 0, equal or greater
        List<XGSLabData.db.Conductors> conductors = app.Project.ctx.Conductors.Local.Where((XGSLabData.db.Conductors m) => m.lx_Chld)
                                                                               .OrderBy((XGSLabData.db.Conductors m) => m.dv_Nref < 0)
                                                                               .OrderBy((XGSLabData.db.Conductors m) => m.dv_Nref).ToList();
        if (conductors.Any())
        {
          foreach (XGSLabData.db.Conductors item in conductors)
          {
            // Child conductors with a reference of 0 or less are raised to 1 before the model is
            // recomputed.
            item.dv_Nref = Math.Max(item.dv_Nref, 1);
          }
          List<int> list2 = app.Project.ctx.Conductors.Where((XGSLabData.db.Conductors m) => m.ly_L < prjVar.od_Gap).Select((XGSLabData.db.Conductors m) => m.ID).ToList();
          if (!app.CadManager.JN(list2, true, false, true))
          {
            XL.O(app.CadManager.Errors, ""); // XN read as a value: the manager's error list (CadManager.Errors), as HG and QJN show it
          }
          // VN runs both before and after Fragmentation, so the recompute sees a refreshed state and its own
          // changes are refreshed afterwards.
          VN(app);

          Fragmentation.O(app.Project.ctx, conductors, app.Module, prjVar, null);
          VN(app);

          // Nodes is created on first use, so XN always has an instance to run on.
          if (app.Nodes == null)
          {
            app.Nodes = new FQN(app);
          }
          app.Nodes.XN(list, null, null);
          // The changed flag is cleared only when there were child conductors to process. If an
          // exception occurs, the catch reports it and does not rethrow, so the flag stays set.
          app.DebugPrj.ConductorsChanged = false;
        }
      }
      catch (Exception ex)
      {
        VL.O(GDN.O(304379), ex, null);
      }
    }
    public static void O(BindingSource bindingSource, int windings)
    {
      List<ConnectionGroupItem> list = new List<ConnectionGroupItem>();
      list.Clear();
      // The order added here is the order the binding source shows, with "none" always second. Any
      // winding count other than 2 or 3 gives an empty list.
      if (windings == 2)
      {
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yy0_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp.none));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yy6_6));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Dd0_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Dd2_2));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Dd4_4));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Dd6_6));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Dd8_8));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Dd10_10));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yd1_1));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yd3_3));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yd5_5));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yd7_7));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yd9_9));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yd11_11));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yyna0));
        list.Add(new ConnectionGroupItem(TransfConnGrp.Yyna6));
      }
      if (windings == 3)
      {
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Ddd0_0_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.none));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yynd6_6_5));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.YynY3y3_6));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.YndY5d6_4));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.YNynd11_11_5));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Ddd1_0_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Ddd2_0_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Ddd3_0_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yyd1_1_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yyd2_2_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yyd3_3_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yny1_1_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yny2_2_0));
        list.Add(new ConnectionGroupItem(TransfConnGrp3W.Yny3_3_0));
      }
      bindingSource.DataSource = list;
    }
    #endregion

    #region Public Module Methods
    /// <summary>
    /// Elements are concatenated segment by segment in ascending N, and within each segment by se.
    /// A conductor with no segments yields an empty list.
    /// </summary>
    public static List<ElementEx> O(IApplication app, Conductors cond)
    {
      #region Variables
      List<ElementEx> list = new List<ElementEx>();
      List<Segments> list2 = YB.ksr(app);
      #endregion
      //Getting all nodes of the conductor by their index (number), ascending.
      foreach (Segments node in from m in list2
                                where cond.ID == m.fk_UDL
                                orderby m.N
                                select m)
      {
        list.AddRange(app.OnElements.Where(m => m.idx == node.ID).OrderBy(m => m.se).ToList());
      }

      return list;
    }
    public static void O(IApplication app, List<Segments> segments, List<Conductors> conductors, int elementId, string siteName)
    {
      #region Variables
      List<ElementEx> list = new List<ElementEx>();
      Segments nB = null;
      #endregion
      ElementEx nNODES_ElementEx = app.OnElements.SingleOrDefault(m => m.idx == elementId);
      Conductors nNODES_Conductors = conductors.SingleOrDefault(m => m.ID == nNODES_ElementEx.Idx_Conductor);
      list = app.OnElements.Where(m => m.Idx_Conductor == nNODES_Conductors.ID).ToList();
      nB = segments.SingleOrDefault(m => m.fk_UDL == nNODES_Conductors.ID && m.N == nNODES_ElementEx.N);
      nNODES_ElementEx.SiteName = siteName;

      // The first element of the conductor sets the conductor's start site and the last sets its
      // end site. When the conductor has a single element, only the first branch runs. Elements in
      // the middle get only their own SiteName.
      if (nNODES_ElementEx.idx == list.First().idx)
      {
        nNODES_Conductors.SiteS = siteName;

        // se values 1 and 2 write the segment's start site and -1 writes its end site. Any other
        // se leaves the segment unchanged.
        if (nNODES_ElementEx.se == 1 || nNODES_ElementEx.se == 2)
        {
          nB.SiteS = siteName;
        }
        else if (nNODES_ElementEx.se == -1)
        {
          nB.SiteE = siteName;
        }
      }
      else if (nNODES_ElementEx.idx == list.Last().idx)
      {
        nNODES_Conductors.SiteE = siteName;

        if (nNODES_ElementEx.se == 1 || nNODES_ElementEx.se == 2)
        {
          nB.SiteS = siteName;
        }
        else if (nNODES_ElementEx.se == -1)
        {
          nB.SiteE = siteName;
        }
      }
    }
    public static void AN(IApplication app, string fileName, bool silent = false)
    {
      int num = 0;
      string text = "";
      foreach (int item in app.pf.lIdEl)
      {
        text = fileName;
        // When there are several elements, each file name gets the element id inserted before the
        // trailing part, so the files don't overwrite each other.
        if (app.pf.lIdEl.Count > 1)
        {
          text = text.Replace(GDN.O(34133), string.Empty) + GDN.O(5434) + XL.O(item, GDN.O(4300)) + GDN.O(34133);
        }

        string text2 = "";
        // Each element writes three files: the base file and two derived names, using pk[num][0]
        // and pk[num][1].
        string text3 = text.Replace(GDN.O(34133), string.Empty) + GDN.O(37266);
        string text4 = text.Replace(GDN.O(34133), string.Empty) + GDN.O(37301);
        string text5 = ((MainApplication)app).O.O(GDN.O(13382)) + VL.UN() + GDN.O(80887) + VL.UN() + ((MainApplication)app).O.O(GDN.O(37347)) + VL.UN() + GDN.O(37370) + VL.UN() + GDN.O(37379) + VL.UN() + GDN.O(37390);
        // For distributions not listed here, text2 stays empty in the headers.
        if (app.pf.iCaseDistrib == Distributions.Old_FIt)
        {
          text2 = GDN.O(29138);
        }
        else if (app.pf.iCaseDistrib == Distributions.Old_R)
        {
          text2 = GDN.O(29149);
        }
        else if (app.pf.iCaseDistrib == Distributions.Old_Rd)
        {
          text2 = GDN.O(29162);
        }
        else if (app.pf.iCaseDistrib == Distributions.Old_Old_Log)
        {
          text2 = GDN.O(29169);
        }
        else if (app.pf.iCaseDistrib == Distributions.Old_Normal)
        {
          text2 = GDN.O(29176);
        }

        // num walks lIdEl in step with lTag, lIdConductor, the coordinate lists and pk, so those
        // lists must be at least as long as lIdEl.
        string elementInfo = app.pf.lTag[num] + VL.UN() + app.pf.lIdConductor[num] + VL.UN() + app.pf.lIdEl[num] + VL.UN() + app.pf.lXm[num] + VL.UN() + app.pf.lYm[num] + VL.UN() + app.pf.lZm[num] + VL.UN();
        string text6 = GDN.O(37401) + VL.UN() + text2;
        PR.O(app.pf.lF[num], text5, "", elementInfo, text6, text, true);
        if (!silent)
        {
          VL.JN(text);
        }

        text6 = GDN.O(37420) + VL.UN() + GDN.O(37431) + text2 + VL.UN() + GDN.O(37452) + text2 + VL.UN() + GDN.O(37463) + text2;
        PR.O(app.pk[num][0], text5, "", elementInfo, text6, text3);
        if (!silent)
        {
          VL.JN(text3);
        }

        text6 = GDN.O(37420) + VL.UN() + GDN.O(37431) + text2 + VL.UN() + GDN.O(37452) + text2 + VL.UN() + GDN.O(37463) + text2;
        PR.O(app.pk[num][1], text5, "", elementInfo, text6, text4);
        if (!silent)
        {
          VL.JN(text4);
        }

        num++;
        text = "";
      }
    }
    /// <summary>
    /// Depending on the user settings, it returns the number as string with . or , as decimal separator
    /// </summary>
    public static string BN(string value)
    {
      string text = "";
      // The separator in value is swapped according to the current thread culture.
      if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == GDN.O(5813))
      {
        text = value.Replace(GDN.O(65887), GDN.O(9278));
      }
      else
      {
        text = value.Replace(GDN.O(5813), GDN.O(9278));
      }
      return text;
    }
    public static int kxi(IApplication app, List<Conductors> conductors)
    {
      bool flag = false;
      List<int> list = new List<int>();
      list = conductors.Select((Conductors m) => m.ON).Distinct().ToList();
      // -1 means nothing to merge. It is returned when every ON is 0, when there are fewer than
      // two conductors, when any of them is disabled, when their ON values differ, or when the
      // dialog is not confirmed.
      if (list.Count() == 1 && list[0] == 0)
      {
        return -1;
      }

      if (conductors.Count > 1)
      {
        flag = conductors[0].Enabled;
        foreach (Conductors item in conductors)
        {
          flag &= item.Enabled;
        }

        if (!flag)
        {
          return -1;
        }

        if (list.Count() == 1)
        {
          UW uW = new UW(app, conductors);
          DialogResult dialogResult = uW.ShowDialog();
          if (uW.DialogResult != DialogResult.OK)
          {
            return -1;
          }

          // Only the first conductor selected in the dialog is returned.
          return uW.amt.First().ID;
        }
        return -1;
      }
      return -1;
    }
    #endregion
  }
}
