/*
 * Holds the settings of a results query: the graph type, minimum and maximum values with two JLX
 * lines, limits, a conductor range, tags, and flags for the modulus, real and imaginary parts.
 * Each property setter stores its value and raises PropertyChanged with a name. Clear sets the
 * fields back directly, without going through the setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XGSLab;
using DevExpress.XtraEditors;
using XGSLabGlobals.Enums;
using A;

namespace XGSLab.Classes
{
  public class ResultsQueryClass
  {
    #region Variables

    private int miResbType = 0;
    private double mdMinAbs = 0;
    private A.JLX moLineMin;
    private double mdMaxAbs = 0;
    private A.JLX moLineMax;

    private double mdMinR = 0;
    private double mdMaxR = 0;

    private double mdMinRTD = 0;
    private double mdMaxTD = 0;
    private double mdMaxRTD = 0;
    private double mdEstMax = 0;

    private double mdLimit1 = 0;
    private double mdLimit2 = 0;

    /// <summary>
    /// Read from the application settings when the object is built and again on each Clear, so a
    /// changed setting reaches an existing query only after Clear.
    /// </summary>
    private double mdSmallHoli = XGSLab.Properties.Settings.Default.SmallHoliDiam;
    /// <summary>
    /// Starts at 2.5, the same value Clear restores.
    /// </summary>
    private double mdReachDist = 2.5;
    private int miFromConductor = 0;
    private int miToConductor = 0;

    private List<string> msTag = new List<string>();

    /// <summary>
    /// All three flags start true, but Clear sets only Modulus back to true and leaves Real and
    /// Imaginary false.
    /// </summary>
    private bool mbModulus = true;
    private bool mbReal = true;
    private bool mbImaginary = true;
    #endregion

    public ResultsQueryClass()
    {
    }

    #region Properties
    /// <summary>
    /// Casts ResType without checking it, so an int with no matching member comes back as that raw
    /// value.
    /// </summary>
    public XGSLabGlobals.Enums.ResultsGraphType Type
    {
      get { return (XGSLabGlobals.Enums.ResultsGraphType)miResbType; }
    }
    public int ResType
    {
      get { return this.miResbType; }
      set { miResbType = value; OnPropertyChanged("ResType"); }
    }
    public double Min
    {
      get { return this.mdMinAbs; }
      // Listeners get the name "AbsMin" rather than "Min"; the Max setter likewise raises
      // "AbsMax".
      set { mdMinAbs = value; OnPropertyChanged("AbsMin"); }
    }
    public JLX LineMin
    {
      get { return this.moLineMin; }
      set { moLineMin = value; OnPropertyChanged("LineMin"); }
    }

    public double Max
    {
      get { return this.mdMaxAbs; }
      set { mdMaxAbs = value; OnPropertyChanged("AbsMax"); }
    }
    public JLX LineMax
    {
      get { return this.moLineMax; }
      set { moLineMax = value; OnPropertyChanged("LineMax"); }
    }
    public double MinR
    {
      get { return this.mdMinR; }
      set { mdMinR = value; OnPropertyChanged("MinR"); }
    }
    public double MaxR
    {
      get { return this.mdMaxR; }
      set { mdMaxR = value; OnPropertyChanged("MaxR"); }
    }
    public double MinRTD
    {
      get { return this.mdMinRTD; }
      set { mdMinRTD = value; OnPropertyChanged("MinRTD"); }
    }

    public double MaxTD
    {
      get { return this.mdMaxTD; }
      set { mdMaxTD = value; OnPropertyChanged("MaxRTD"); }
    }
    public double MaxRTD
    {
      get { return this.mdMaxRTD; }
      set { mdMaxRTD = value; OnPropertyChanged("MaxTD"); }
    }


    public double EstMax
    {
      get { return this.mdEstMax; }
      set { mdEstMax = value; OnPropertyChanged("EstMax"); }
    }
    public double Limit1
    {
      get { return this.mdLimit1; }
      set { mdLimit1 = value; OnPropertyChanged("Limit1"); }
    }
    public double Limit2
    {
      get { return this.mdLimit2; }
      set { mdLimit2 = value; OnPropertyChanged("Limit2"); }
    }
    public double SmallHoli
    {
      get { return this.mdSmallHoli; }
      set { mdSmallHoli = value; OnPropertyChanged("SmallHoli"); }
    }
    public double ReachDist
    {
      get { return this.mdReachDist; }
      set { mdReachDist = value; OnPropertyChanged("ReachDist"); }
    }
    public int FromConductor
    {
      get { return this.miFromConductor; }
      set { miFromConductor = value; OnPropertyChanged("FromConductor"); }
    }
    public int ToConductor
    {
      get { return this.miToConductor; }
      set { miToConductor = value; OnPropertyChanged("ToConductor"); }
    }
    public System.Collections.Generic.List<string> Tag
    {
      get { return this.msTag; }
      // The setter replaces the list reference. Clear also puts in a new empty list, so a list
      // handed out earlier keeps its items.
      set { msTag = value; OnPropertyChanged("Tag"); }
    }
    public bool Modulus
    {
      get { return this.mbModulus; }
      set { mbModulus = value; OnPropertyChanged("Modulus"); }
    }
    public bool Real
    {
      get { return this.mbReal; }
      set { mbReal = value; OnPropertyChanged("Real"); }
    }
    public bool Imaginary
    {
      get { return this.mbImaginary; }
      set { mbImaginary = value; OnPropertyChanged("Imaginary"); }
    }

    #endregion

    #region INotifyPropertyChanged Members

    /// <summary>
    /// Raised only from the property setters, once for each assignment, even when the value does
    /// not change.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    // Create the OnPropertyChanged method to raise the event
    private void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion

    /// <summary>
    /// Writes the backing fields instead of the properties, so no PropertyChanged is raised and
    /// listeners are not told of the reset. LineMin and LineMax are null on a new object and get
    /// new JLX instances here.
    /// </summary>
    public void Clear()
    {
      this.miResbType = 0;
      this.mdMinAbs = 0;
      this.mdMaxAbs = 0;

      this.mdMinR = 0;
      this.mdMaxR = 0;

      this.mdMinRTD = 0;
      this.mdMaxTD = 0;
      this.mdMaxRTD = 0;
      this.mdEstMax = 0;

      this.mdLimit1 = 0;
      this.mdLimit2 = 0;

      this.mdSmallHoli = XGSLab.Properties.Settings.Default.SmallHoliDiam;
      this.mdReachDist = 2.5;
      this.miFromConductor = 0;
      this.miToConductor = 0;

      this.msTag = new List<string>();

      this.mbModulus = true;
      this.mbReal = false;
      this.mbImaginary = false;

      this.moLineMax = new JLX();
      this.moLineMin = new JLX();
    }
  }
}
