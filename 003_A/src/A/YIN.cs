/*
 * Defines YIN, the base for calculation classes, which keeps the application object and a list of
 * messages. It also defines two records: HIN for a graph entry and WIN for an offset record. YIN's
 * XN() makes one call with the application and turns any exception into a logged error message.
 * HIN can be built from a file path alone; it then takes its graph type from the file name and two
 * text lines from a .xgr file beside it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using XGSLab.Classes;
using System.Data.Entity;
using XGSLabGlobals.Enums;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using ValvoZa.Classes;
using XGSLabData.db;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace A
{
  public class YIN : KL, XGSLab.IMessagesOwner
  {
    protected IApplication _oApp;
    /// <summary>The application object under the name the calculation classes read it by.</summary>
    protected IApplication ffh => _oApp;
    public KIN Validators;
    private List<MessageEntry> mlsMessages = new List<MessageEntry>();

    public YIN(IApplication oApp)
    {
      _oApp = oApp;
    }
    #region Propertyes








    /// <summary>
    /// The setter swaps the whole list, so code holding the old Messages list keeps the old one.
    /// </summary>
    public List<MessageEntry> Messages
    {
      get { return mlsMessages; }
      set { mlsMessages = value; }
    }
    #endregion


    /// <summary>
    /// Gets the message text for the exception from the project's database context, passes it to
    /// VL.NN and adds it to Messages as an error. The exception is not rethrown.
    /// </summary>
    protected void XN(Exception oEx)
    {

      string sMessage = _oApp.Project.ctx.ShowErrorDb(oEx);
      VL.NN(sMessage);
      Messages.Add(new MessageEntry(MessageKind.Error, HFX.ZF, sMessage));

    }
    /// <summary>
    /// Calls VQN.NN with the application; any exception is caught here and handled by
    /// XN(Exception), so it never reaches the caller.
    /// </summary>
    protected void XN()
    {
      try
      {
        VQN.NN(_oApp);
      }
      catch (Exception oEx)
      {
        XN(oEx);
      }
    }
  }

  public class HIN
  {
    public XGSLabGlobals.Enums.EnumerationGraph ffk;
    public Image ffl;
    public bool ffn;
    public string NN;
    public string XN;
    public string ffm = string.Empty;
    public string AN = string.Empty;

    /// <summary>The graph type (ffk) under the name the soil report page filters by.</summary>
    public XGSLabGlobals.Enums.EnumerationGraph report => ffk;


    public HIN(EnumerationGraph iType, Image oImage, string sTittle, string sExtraData)
    {
      this.ffk = iType;
      this.ffl = oImage;
      this.ffm = sTittle;
      this.AN = sExtraData;
    }
    public HIN(EnumerationGraph iType, string sTittle, string sExtraData, string sExtraDataSecond, string sExtraDataThrid)
    {
      this.ffk = iType;

      this.NN = sExtraDataSecond;
      this.XN = sExtraDataThrid;
      this.ffm = sTittle;
      this.AN = sExtraData;
    }

    /// <summary>
    /// AN keeps the full path and ffm the file name. The graph type comes from the name, and NN and
    /// XN come from the .xgr file with the same path and base name.
    /// </summary>
    public HIN(string sFile)

    {

      this.AN = sFile;




      this.ffm = Path.GetFileName(sFile);

      this.ffk = this.O(this.ffm);

      string sGraphicFile = Path.ChangeExtension(sFile, ".xgr");


      this.O(sGraphicFile, out this.NN, out this.XN);

    }



    /// <summary>
    /// Joins the first two '_'-separated parts of the name, or the first three when the first part
    /// is "SSR", and parses the result as an EnumerationGraph member. Example: "ABC_DEF_x.png" is
    /// parsed as "ABC_DEF". Only Enum.Parse is inside the try: a name with too few parts throws an
    /// index error to the caller, while an unknown member gives default(EnumerationGraph).
    /// </summary>
    public EnumerationGraph O(string sGraphType)
    {
      string[] slsSplit = sGraphType.Split(new char[] { '_' });



      string sType = slsSplit[0] + "_" + slsSplit[1];




      if (slsSplit[0] == "SSR")

      {
        sType = slsSplit[0] + "_" + slsSplit[1] + "_" + slsSplit[2];
      }

      EnumerationGraph iResult = default(EnumerationGraph);


      try

      {
        iResult = (EnumerationGraph)Enum.Parse(typeof(EnumerationGraph), sType);

      }
      catch (Exception oEx)

      {


        iResult = default(EnumerationGraph);


      }
      return iResult;
    }

    /// <summary>
    /// Reads the first two lines of the file into the two outputs. A missing file or any read error
    /// gives two empty strings. A file with only one line leaves the second output null, because
    /// ReadLine returns null at the end of the stream.
    /// </summary>
    private void O(string sGraphFile, out string sExtraData, out string sExtraDataSecond)
    {

      try

      {





        if (!File.Exists(sGraphFile))
        {
          sExtraData = "";
          sExtraDataSecond = "";
          return;
        }

        using (StreamReader sr = new System.IO.StreamReader(sGraphFile))



        {



          sExtraData = sr.ReadLine();





          sExtraDataSecond = sr.ReadLine();








        }


      }
      catch (Exception oEx)

      {

        sExtraData = "";
        sExtraDataSecond = "";
      }
    }
  }



  #region Classs_WIN_Interface

  public class WIN
  {
    private int miId;
    private double mdDeltaX;
    private double mdDeltaY;
    private double mdDeltaZ;
    private double mdRX;
    private bool mbIsUForcedGSA;


    public WIN(int iId, double dDeltaX, double dDeltaY)
    {
      this.miId = iId;
      this.mdDeltaX = dDeltaX;
      this.mdDeltaY = dDeltaY;

      this.IsUForced_GSA = false;
    }

    public WIN(int iId, double dDeltaX, double dDeltaY, double dDeltaZ, double dRX)
    {
      this.miId = iId;
      this.mdDeltaX = dDeltaX;
      this.mdDeltaY = dDeltaY;
      this.mdDeltaZ = dDeltaZ;
      this.mdRX = dRX;
      // The flag is set only in the constructors, so later changes through NN or XN do not update
      // it. Example: DeltaZ 0 and RX 0.2 give true; the three-argument constructor always gives
      // false.
      this.IsUForced_GSA = Math.Abs(this.mdDeltaZ) > 0 || Math.Abs(this.mdRX) > 0;
    }
    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string sPropertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(sPropertyName));

    }


    public bool IsUForced_GSA
    {
      get { return mbIsUForcedGSA; }
      private set { mbIsUForcedGSA = value; }
    }

    public int O
    {
      get { return miId; }
      set { miId = value; this.OnPropertyChanged("O"); }
    }
    public double DeltaX
    {
      get { return mdDeltaX; }
      set { mdDeltaX = value; this.OnPropertyChanged("O"); }
    }
    public double AN
    {
      get { return mdDeltaY; }
      set { mdDeltaY = value; this.OnPropertyChanged("AN"); }
    }
    public double NN
    {
      get { return mdDeltaZ; }
      set
      {
        mdDeltaZ = value; this.OnPropertyChanged("NN");

      }
    }
    public double XN
    {
      get { return mdRX; }
      set
      {
        mdRX = value; this.OnPropertyChanged("XN");

      }
    }
  }




  #endregion
  
  
}
