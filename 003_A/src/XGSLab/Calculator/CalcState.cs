using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Repository;
using XGSLabGlobals.Enums;
using XGSLabData.db;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.XPath;
using XGSLab.Calculator;

namespace XGSLab.Calculator
{
  /// <summary>
  /// Holds two calculation flags, both false until set.
  /// </summary>
  public class CalcState
	{
    private bool _wasOn;
    private bool _failedPostProcCalc;
		public CalcState()
		{
     
		}
    /// <summary>
    /// Flag set to true if a calc btn has been pressed
    /// by the user
    /// </summary>
    public Boolean On
    {
      get
      {
        return _wasOn;
      }
      set
      {
        _wasOn = value;
      }
    }
    /// <summary>
    /// Flag set to true if there is a calc
    /// error  ( problem in postprocessor script)
    /// </summary>
    public Boolean FailedPostProcCalc
    {
      get
      {
        return _failedPostProcCalc;
      }
      set
      {
        _failedPostProcCalc = value;
      }
    }

	}
}
