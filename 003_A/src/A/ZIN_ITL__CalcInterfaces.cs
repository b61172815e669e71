/*
 * Sets up ZIN, a YIN that builds an FQN and an ElectrodesAnalysisClass when it is constructed, and
 * SIN, a record of double and Complex fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Numerics;
using System.Windows.Forms;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace A
{
  public class  ZIN : YIN
  {
    #region EventInterface_Code
    private BackgroundWorker mpWorkerA;

    public event RE ResultsUpdateEvt;


    public FQN  fei;
    public ElectrodesAnalysisClass fej;
    private List<ValvoZa.Classes.Support.GSAImportData> mlsGSAImport;


    public CadImportData  fek = new CadImportData ();


    private List<XGSLabData.db.LibMaterials>  mlsLibMaterials;






    public List<string> fem = new List<string>();

    private int miAttemptCountMaximMatrix = 11;


    private string  msTextA =System.String.Empty;

    private string  msTextB =System.String.Empty;




    private int miIndexA;


    private int miIndexB;

    private bool mbIsWorking;
    private bool mbIsResults;
    private List<object> mlsV3DResults = new List<object>();

    public bool IsWorking
    {
      get { return mbIsWorking; }
    }

    public bool IsResults
    {
      get { return mbIsResults; }
    }

    public List<object> V3DResults_New
    {
      get { return mlsV3DResults; }


    }




    #endregion

    public ZIN (IApplication  oApp) : base(oApp)

    {
      // Both helpers get the same application object that was passed to the base constructor, so
      // all three objects work against one application.
      fei = new  FQN(this._oApp);
      
      
      fej = new ElectrodesAnalysisClass(this._oApp);

    }
  }


  #region Classs_IM_ID_Complex_Interface


  public class SIN
  {
    public double O;
    public double fev;
    public double NN;
    public double XN;

    public double FN;
    public double JN;

    public double EN;
    public double CN;
    public double UN;
    public double RN;
    public double VN;
    /// <summary>
    /// The Complex fields start at zero through the implicit conversion from an integer; the double
    /// fields default to 0.
    /// </summary>
    public Complex feu = 0;
    public Complex AN = 0;
    public Complex few = 0;
    public Complex fex = 0;
  }
  #endregion
}
