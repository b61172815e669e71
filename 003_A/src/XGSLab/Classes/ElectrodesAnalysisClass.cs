/*
 * Builds one Electrodes entry for each distinct electrode number E among the current project's
 * enabled conductors. Each entry holds the summed current of that electrode's conductors, and in
 * the SOIL_S2_FEM_XT module also a source voltage. GetAliasFromGPR supplies the display name.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Data.Entity;
using XGSLabData.db;

namespace XGSLab.Classes
{
  public class ElectrodesAnalysisClass : A.YIN
  {
    private List<XGSLabData.db.Electrodes> _lElectrodes = new List<Electrodes>();
    #region Accessors_Mutators__Properties

    public ElectrodesAnalysisClass(A.IApplication aoApp)
        : base(aoApp)
    {
    }
    #endregion

    public List<XGSLabData.db.Electrodes> Electrodes
    {
      get { return _lElectrodes; }
    }


    public void Analyze()
    {
      string sGPRAlias = string.Empty;



      // The list is cleared first, so when no enabled conductors are found it ends up empty.
      this._lElectrodes.Clear();
      List<XGSLabData.db.Conductors> lConductors =
          this._oApp.Project.ctx.Conductors.Local.Where(
          i => i.IDProject == this._oApp.Project.IDProject && i.Enabled == true).OrderBy(i => i.idx).ToList();

      // Only locally tracked entities are searched at first; the table is loaded from the database
      // and searched again only when that search finds nothing.
      if (!lConductors.Any())


      {
        this._oApp.Project.ctx.Conductors.Load();
        lConductors = this._oApp.Project.ctx.Conductors.Local.Where(i => i.IDProject == this._oApp.Project.IDProject && i.Enabled == true).OrderBy(i => i.idx).ToList();

        if (!lConductors.Any())
          return;
      }
      var coElectrodes = lConductors.Select(k => k.E).Distinct().OrderBy(x => x).ToList();
      foreach (var item in coElectrodes)
      {
        double dReData = 0.0;
        double dImData = 0.0;

        List<XGSLabData.db.Conductors> lConducts = lConductors.Where(i => i.E == item).ToList();
        // Sums Jee and Jes over the group. Example: real parts 1 and 2 with imaginary parts 0 and
        // 4 give 3+4i, whose magnitude is 5.
        foreach (var oCon in lConducts)
        {
          dReData += oCon.el_Jee_Re + oCon.el_Jes_Re;
          dImData += oCon.el_Jee_Im + oCon.el_Jes_Im;
        }

        Complex oElectrodeCurrent = new Complex(dReData, dImData);
        // The group is never empty, because each E comes from these conductors; the voltage is
        // read from its first conductor in idx order.
        Conductors oCondc = lConducts[0];

        Complex oVSource = new Complex(oCondc.el_V_Re_source, oCondc.el_V_Im_source);
        sGPRAlias = GetAliasFromGPR(item);
        if (_oApp.Module == XGSLabGlobals.Enums.XGSLabModule.SOIL_S2_FEM_XT)
        {
          if (sGPRAlias == "")
            sGPRAlias = "Contact Point " + item;

          this._lElectrodes.Add(new Electrodes(item, sGPRAlias, oElectrodeCurrent.Magnitude, A.XL.O(oElectrodeCurrent.Phase),
              oVSource.Magnitude, A.XL.O(oVSource.Phase), -1));
          sGPRAlias = "";
        }
        else
        {
          if (sGPRAlias == "")
            sGPRAlias = "Contact Point " + item;
          this._lElectrodes.Add(new Electrodes(item, sGPRAlias, oElectrodeCurrent.Magnitude,
              A.XL.O(oElectrodeCurrent.Phase), 0));
          sGPRAlias = "";
        }

      }
    }

    /// <summary>
    /// Returns an empty string unless the status is at least Processed, the module is
    /// SOIL_S2_FEM_XT and the results hold GPR items. In that case it returns the alias of the
    /// matching item, or "Contact Point" plus the ID if none matches. SingleOrDefault throws if two
    /// items share the ID.
    /// </summary>
    private string GetAliasFromGPR(int iElectId)
    {
      string sAlias = "";
      if (this._oApp.Status.Value >= XGSLabGlobals.Enums.XGSLabStatusEnum.Processed)
      {
        if (_oApp.Module == XGSLabGlobals.Enums.XGSLabModule.SOIL_S2_FEM_XT)
        {
          if (this._oApp.Results.gef.Count() > 0)
          {
            GPRItems oG = this._oApp.Results.gef.SingleOrDefault(i => i.IDElectrode == iElectId);
            sAlias = "Contact Point " + iElectId;

            if (oG != null)
              sAlias = oG.Alias;
          }
        }
      }
      return sAlias;
    }
  }
}
