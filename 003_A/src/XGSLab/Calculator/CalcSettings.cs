using A;
using XGSLabGlobals.Enums;

using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace XGSLab.Calculator
{
  /// <summary>
  /// Groups color settings for  the calculation colour map
  /// </summary>

  public class CalcSettings
	{
    /// <summary>
    /// This is the backing delegate for the explicit PropertyChanged event, raised only by the
    /// panel group and panel page methods.
    /// </summary>
    private PropertyChangedEventHandler _propertyChanged;
    /// <summary>
    /// Color Selection Type
    /// </summary>
		private XGSLabGlobals.Enums.EnumLYColBy _systColBy;
    /// <summary>
    /// Potential Fragmentation Settings 
    /// </summary>
    private SRX _fragmentation;
    /// <summary>
    /// Potential Colour Map 
    /// </summary>
    private PRX _acPot;
    /// <summary>
    /// TV Colour Map 
    /// </summary>
    private ORX _acTV;
    /// <summary>
    /// SV Colour Map 
    /// </summary>
    private GRX _acSV;
    /// <summary>
    /// Magnetic Field Colour Map 
    /// </summary>
    private BRX _acMF;
    /// <summary>
    /// Electric Field Colour Map 
    /// </summary>
    private QRX _acEF;
    /// <summary>
    /// Subset of Calculated Guard ring points used for AC TV and both SC and Just
    /// in case Rogowiski electrode used
    /// </summary>
    private List<XGSLabData.db.GPRItems> _gprsAcSubset;
    /// <summary>
    /// The array containing the points used to build the real 2D Potential Map
    /// </summary>
    public  List<XGSLabData.db.GPRItems> _gprsInfo;
    /// <summary>
    /// Subset of Calculated shield points used for  SC and Just
    /// 
    /// </summary>
    private ZRX _shield;

    /// <summary>
    /// Every colour map, the fragmentation settings and the shield are created here, so they start
    /// non-null. GprsAcSubset and _gprsInfo start null.
    /// </summary>
    public CalcSettings()
    {
      _fragmentation = new SRX();
      _acPot = new PRX();
       _acTV = new ORX();
      _acSV = new GRX();
       _acMF = new BRX();
       _acEF = new QRX();
       _shield = new ZRX();

       // This subscription keeps the SV colour code following the TV one. It is attached only to
       // the TV map created here, not to one assigned later through AcTV.
       this.AcTV.PropertyChanged += this.OnTVChanged;
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
      add { _propertyChanged += value; }
      remove { _propertyChanged -= value; }
    }
    
    public XGSLabGlobals.Enums.EnumLYColBy SystColBy
    {
      get
      {
        return _systColBy;
      }
      set
      {
        _systColBy = value;
      }
    }
    public SRX Fragmentation
    {
      get
      {
        return _fragmentation;
      }
      set
      {
        _fragmentation = value;
      }
    }
    public PRX AcPot
    {
      get
      {
        return _acPot;
      }
      set
      {
        _acPot = value;
      }
    }
    public ORX AcTV
    {
      get
      {
        return _acTV;
      }
      set
      {
        _acTV = value;
      }
    }
    public GRX AcSV
    {
      get
      {
        return _acSV;
      }
      set
      {
        _acSV = value;
      }
    }
    public BRX AcMF
    {
      get
      {
        return _acMF;
      }
      set
      {
        _acMF = value;
      }
    }
    public QRX AcEF
    {
      get
      {
        return _acEF;
      }
      set
      {
        _acEF = value;
      }
    }

    /// <summary>
    /// Subset of Calculated Guard ring points used for AC TV and both SC and Just
    /// in case Rogowiski electrode used
    /// </summary>
    public List<XGSLabData.db.GPRItems> GprsAcSubset
    {
      get
      {
        return _gprsAcSubset;
      }
      set
      {
        _gprsAcSubset = value;
      }
    }
   
    /// <summary>
    /// Subset of calculated GPR points used as multiple references by the line calculations (LC), as
    /// GprsAcSubset is for the area ones; the panel sets it from its LC list. Starts null.
    /// </summary>
    public List<XGSLabData.db.GPRItems> GprsLcSubset { get; set; }

    /// <summary>The LC subset under the name MainWindow clears it by (next to GprsAcSubset).</summary>
    public List<XGSLabData.db.GPRItems> AN
    {
      get { return GprsLcSubset; }
      set { GprsLcSubset = value; }
    }

    public ZRX Shield
    {
      get
      {
        return _shield;
      }
      set
      {
        _shield = value;
      }
    }
    /// <summary>
    /// Multiplies the Filter and Min Max  Fields and the values of the fieldlevels by the specified value. Used for example
    /// when going from meters  to millimiters
    /// </summary>
    /// <param name="mult"></param>
    public void O(double mult)
    {
      // Only the five colour maps are scaled. SystColBy, Fragmentation and Shield are left
      // unchanged. For example, with mult 1000 a FieldMax of 0.5 becomes 500.
      Multiply(AcPot, mult);
      Multiply(AcTV, mult);
      Multiply(AcSV, mult);
      Multiply(AcMF, mult);
      Multiply(AcEF, mult);

    }
    private void Multiply(PlotBase cl, double mult)
    {
      cl.FilterMax *=mult;
      cl.FilterMin *= mult;
      cl.FieldMax *= mult;
      cl.FieldMin *= mult;
      // Levels are scaled in place by index, so the list keeps its count and order.
      for (int i = 0; i < cl.Levels.Count;i++ )
      { 
        cl.Levels[i]=cl.Levels[i]*mult;
      }
    }
    /// <summary>
    /// Event Hanler of changes in of TV Calculation 
    /// Type 
    /// </summary>
    private void OnTVChanged(object sender, PropertyChangedEventArgs e)
    {
      
        // Only a ColCode change is passed on to the SV map. Other TV property changes are ignored.
        if (e.PropertyName == "ColCode")
            AcSV.SetColCode(AcTV.ColCode);
     }
 
    /// <summary>
    /// Raise event es called by the panelgroup class to set the panel group id of the newly selected group 
    /// and set it to visible (true)
    /// </summary>
    /// <param name="group"></param>
    public void O(XGSLab.Controls.PanelGroups group)
    {
      
      
        // The property name carried by the event is the enum member's name, for example the string
        // form of the selected group.
        if (_propertyChanged != null)
            _propertyChanged(this, new PropertyChangedEventArgs(group.ToString()));
    }
    /// <summary>
    /// Raise event es called by the panelpage class to set the panel page id of the newly selected page
    /// and set it to visible (true)
    /// </summary>
    /// <param name="page"></param>
    public void O(XGSLab.Controls.PanelPages page)
    {


      if (_propertyChanged != null)
        _propertyChanged(this, new PropertyChangedEventArgs(page.ToString()));
    }
	}
}
