/*
 * Serializable key and value pair; Key starts as an empty string and Value as null unless the
 * two-argument constructor sets them.
 */
using System;
using XGSLabGlobals.Enums;


namespace XGSLab.Classes
{
  [Serializable]
  public class CustomVariable
  {

    public CustomVariable()
    {
    }
    public CustomVariable(string key, object value)
    {
      msKey = key;
      moValue = value;
    }

    private object moValue;

    public string Key
    {
      get { return msKey; }
      set { msKey = value; }
    }
    public object Value
    {
      get { return moValue; }
      set { moValue = value; }
    }

    private string msKey = System.String.Empty;
  }
}
