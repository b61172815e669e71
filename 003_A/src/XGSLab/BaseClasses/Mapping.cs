/*
 * Builds localized lists that pair display labels with enum values for selection combos. The
 * constructor stores the translator and then fills the conductor type list, the three mechanical
 * lists (shape, bundle group, bundle arrangement) and the forced electrode mode list. Each init
 * method clears its lists before adding, so calling it again rebuilds them in the same order
 * instead of appending. Labels are read from the translator only at init time, so they reflect its
 * state when the init method last ran.
 */
using System;
using System.Collections.Generic;

using XGSLabData.db;


namespace XGSLab.BaseClasses
{
  /// <summary>
  /// Maps defined for the selection combos
  /// </summary>
  public class Mapping
	{
		/// <summary>
		/// Used for every label; the constructor calls GetLabel at once, so a null translator makes
		/// construction throw.
		/// </summary>
		private A.Translator _localizer;
    
    /// <summary>
    /// Each entry also carries a CondLib value next to the label and CondType, which links a
    /// conductor type to an electrode library.
    /// </summary>
    List<A.ConductorTypeItem> _conTypeMap = new List<A.ConductorTypeItem>();
    
    List<EnumMapItem> _mechCTypeMap = new List<EnumMapItem>();
    
    List<EnumMapItem> _mechShapeMap = new List<EnumMapItem>();
    
    List<EnumMapItem> _mechBundleArrangMap = new List<EnumMapItem>();
    
    List<EnumMapItem> _gsaForcedElectMap = new List<EnumMapItem>();

    /// <summary>
    /// Only these three init methods run here, and the conductor map fills first; the mechanical
    /// and electrode lists start empty until their methods run.
    /// </summary>
    public Mapping(A.Translator localizer)
    {
      _localizer = localizer;
      ConductorTypeMapInit();
      MechanicalShapeMapInit();
      GSAForcedElecMapInit();


    }
    /// <summary>
    /// Conductor Type Combo Mapping Table 
    /// </summary>
    public List<A.ConductorTypeItem> ConTypeMap
    {
      get
      {
        return _conTypeMap;
      }
      // The init methods work through these properties, so a list assigned here is the one they
      // later clear and refill.
      set
      {
        _conTypeMap = value;
      }
    }

    /// <summary>
    /// Mechanical Conductor Type Combo Mapping Table 
    /// </summary>
    public List<EnumMapItem> MechCTypeMap
    {
      get
      {
        return _mechCTypeMap;
      }
      set
      {
        _mechCTypeMap = value;
      }
    }
    /// <summary>
    /// Mechanical Shape Combo Mapping Table 
    /// </summary>
    public List<EnumMapItem> MechShapeMap
    {
      get
      {
        return _mechShapeMap;
      }
      set
      {
        _mechShapeMap = value;
      }
    }
    /// <summary>
    /// Mechanical Bundle Arrangement Combo Mapping Table 
    /// </summary>
    public List<EnumMapItem> MechBundleArrangMap
    {
      get
      {
        return _mechBundleArrangMap;
      }
      set
      {
        _mechBundleArrangMap = value;
      }
    }
    /// <summary>
    /// GSA Forced Electrode Mode Combo Mapping Table 
    /// </summary>
    public List<EnumMapItem> GSAForcedElectMap
    {
      get
      {
        return _gsaForcedElectMap;
      }
      set
      {
        _gsaForcedElectMap = value;
      }
    }


    /// <summary>
    /// Conductor Type Combo Mapping Table 
    /// </summary>
    public void ConductorTypeMapInit()
    {

      // Clearing first keeps the count at seven no matter how often this runs; without it, a
      // second call would give fourteen entries.
      ConTypeMap.Clear();
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Single Conductor"), XGSLabGlobals.Enums.CondType.SingleConductor, XGSLabGlobals.Enums.CondLib.NonStackedElectrodes));
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Twin Conductor"), XGSLabGlobals.Enums.CondType.TwinConductor, XGSLabGlobals.Enums.CondLib.NonStackedElectrodes));
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Horiz. Bundle Conductor"), XGSLabGlobals.Enums.CondType.HorizBundleConductor, XGSLabGlobals.Enums.CondLib.NonStackedElectrodes));
      // From here the library differs by type: the first three share NonStackedElectrodes, twin
      // bundle maps to MechElectrodes, bundle to MechStackElectrodes, and the rectangular and
      // unparallel bundles share GenericElectrodes.
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Twin Bundle Conductor"), XGSLabGlobals.Enums.CondType.TwinBundleConductor, XGSLabGlobals.Enums.CondLib.MechElectrodes));
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Bundle Conductor"), XGSLabGlobals.Enums.CondType.BundleConductor, XGSLabGlobals.Enums.CondLib.MechStackElectrodes));
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Rectangular Bundle Conductor"), XGSLabGlobals.Enums.CondType.RectBundleConductor, XGSLabGlobals.Enums.CondLib.GenericElectrodes));
      ConTypeMap.Add(new A.ConductorTypeItem(_localizer.GetLabel("Unparallel Bundle Conductor"), XGSLabGlobals.Enums.CondType.UnParBundleConductor, XGSLabGlobals.Enums.CondLib.GenericElectrodes));


    }

    /// <summary>
    /// Mechanical Conductors Shape , Type and Arrangement  Combo Mapping Table 
    /// </summary>
    public void MechanicalShapeMapInit()
    {

      // One method fills three independent lists, each cleared on its own before its two entries
      // are added.
      MechShapeMap.Clear();
      MechShapeMap.Add(new EnumMapItem(_localizer.GetLabel("Round Type"), XGSLabGlobals.Enums.MechDataShape.RoundType));
      MechShapeMap.Add(new EnumMapItem(_localizer.GetLabel("Rectangular Type"), XGSLabGlobals.Enums.MechDataShape.RectangularType));

      MechCTypeMap.Clear();
      MechCTypeMap.Add(new EnumMapItem(_localizer.GetLabel("Normal Bundle"), XGSLabGlobals.Enums.MechDataGroup.NormalBundle));
      MechCTypeMap.Add(new EnumMapItem(_localizer.GetLabel("Optimal Bundle"), XGSLabGlobals.Enums.MechDataGroup.OptimalBundle));

      MechBundleArrangMap.Clear();
      MechBundleArrangMap.Add(new EnumMapItem(_localizer.GetLabel("Triangle"), XGSLabGlobals.Enums.MechDataBundleArrang.Triangle));
      MechBundleArrangMap.Add(new EnumMapItem(_localizer.GetLabel("Square"), XGSLabGlobals.Enums.MechDataBundleArrang.Square));
      
    }

    /// <summary>
    /// Three entries, one for each forced electrode mode, in the order the list shows them.
    /// </summary>
    public void GSAForcedElecMapInit()
    {
      GSAForcedElectMap.Clear();
      GSAForcedElectMap.Add(new EnumMapItem(_localizer.GetLabel("Conductor + Insulator"), XGSLabGlobals.Enums.GSAForcedElectrodeMode.Conductor_Insulator));
      // The translator key is passed verbatim, spacing included, so a translation entry must match
      // this exact text.
      GSAForcedElectMap.Add(new EnumMapItem(_localizer.GetLabel("Just  Conductor"), XGSLabGlobals.Enums.GSAForcedElectrodeMode.JustConductor));
      GSAForcedElectMap.Add(new EnumMapItem(_localizer.GetLabel("Just Insulator"), XGSLabGlobals.Enums.GSAForcedElectrodeMode.JustInsulator));
    }
    
  }
}
