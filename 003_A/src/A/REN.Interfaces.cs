/*
 * Holds two plain data records for the calculation code: GIN packs four integers, and OIN
 * describes a point in space tied to a conductor. An OIN files its starting conductor in one of
 * two lists, chosen by its Initial flag, and O() reads both lists to tell whether the point
 * carries further conductor entries. The second OIN constructor copies a point under a new ID and
 * shares the source's lists rather than copying them.
 */
using System.Collections.Generic;
using System.Numerics;
using System.Windows.Forms;
using XGSLab.Classes;
using XGSLabGlobals.Enums;

namespace A
{
  #region Classs_GIN_Interface

  /// <summary>
  /// Takes four integers in constructor order: the first into O, the second into AN, the third into
  /// NN and the fourth into XN. Nothing checks them.
  /// </summary>
  public class GIN
  {
    public int O;
    public int AN;
    public int NN;
    public int XN;

    public GIN(int iFirst, int iSecond, int iThird, int iFourth)
    {
      this.O = iFirst;
      this.AN = iSecond;
      this.NN = iThird;
      this.XN = iFourth;
    }
  }

  #endregion


  #region Classs_OIN_Interface


  public class OIN
  {
    private int miId;
    private double mdX;
    private double mdY;
    private double mdZ;
    private int miConductor;
    private bool mbInitial;
    private int miMark;
    private int miIDMain;
    private int miPart;
    private int miLibCond;
    /// <summary>
    /// Conductor IDs gathered for this point when Initial is false.
    /// </summary>
    public List<int> fef = new List<int>();
    /// <summary>
    /// Conductor IDs gathered for this point when Initial is true.
    /// </summary>
    public List<int> feg = new List<int>();

    /// <summary>
    /// 
    /// </summary>
    /// <param name="Id"></param>
    /// <param name="X"></param>
    /// <param name="Y"></param>
    /// <param name="Z"></param>
    /// <param name="conductor"></param>
    /// <param name="initial"></param>
    /// <param name="id_maincategory"></param>
    /// <param name="part"></param>
    /// <param name="libcond"></param>
    public OIN(int Id, double X, double Y, double Z, int conductor, bool initial, int id_maincategory = 0, int part = 0, int libcond = 0)
    {
      this.ID = Id;
      this.X = X;
      this.Y = Y;
      this.Z = Z;
      this.Conductor = conductor;
      // A new point always starts with Mark at 0; only the copy constructor carries a Mark over.
      this.Mark = 0;
      this.Initial = initial;

      // The conductor goes into exactly one list, so a fresh point has one entry in all and O()
      // returns false for it.
      if (this.Initial)
        feg.Add(conductor);
      else
        fef.Add(conductor);


      this.IDMain = id_maincategory;
      this.Part = part;
      this.LibCond = libcond;



    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="Id"></param>
    /// <param name="node"></param>
    public OIN(int Id, OIN node)

    {
      this.ID = Id;
      this.X = node.X;
      this.Y = node.Y;
      this.Z = node.Z;
      this.Conductor = node.Conductor;
      this.Mark = node.Mark;
      this.Initial = node.Initial;
      



      // The lists are assigned by reference, so the copy and its source share them, and an ID
      // added through either point shows in both.
      fef = node.fef;
      feg = node.feg;

      this.IDMain = node.IDMain;
      this.Part = node.Part;
      this.LibCond = node.LibCond;
    }


    public int ID
    {
      get { return miId; }
      set { miId = value; }
    }
    public double X
    {
      get { return mdX; }
      set { mdX = value; }
    }
    public double Y
    {
      get { return mdY; }
      set { mdY = value; }
    }
    public double Z
    {
      get { return mdZ; }
      set { mdZ = value; }
    }
    public int Conductor
    {
      get { return miConductor; }
      set { miConductor = value; }
    }
    public bool Initial
    {
      get { return mbInitial; }
      set { mbInitial = value; }
    }
    public int Mark
    {
      get { return miMark; }
      set { miMark = value; }
    }

    public int IDMain
    {
      get { return miIDMain; }
      set { miIDMain = value; }
    }
    public int Part
    {
      get { return miPart; }
      set { miPart = value; }
    }
    public int LibCond
    {
      get { return miLibCond; }
      set { miLibCond = value; }
    }


    /// <summary>
    /// Returns true when the list that matches Initial holds two or more IDs, or else when the
    /// other list holds any. Example: with Initial true, feg {3} and fef empty it returns false;
    /// adding 5 to fef makes it true.
    /// </summary>
    public bool O()
    {
      if (this.Initial)
      {
        if (feg.Count > 1)
          return true;
        else
          return fef.Count > 0;

      }
      else
      {
        if (fef.Count > 1)
          return true;
        else
          return feg.Count > 0;

      }
    }



    /// <summary>
    /// Puts the digits 1 to 7 in front of ID, X, Y, Z, Conductor, Initial and Mark; adding an int
    /// to a string turns the digit into text. Example: ID 4, X 1, Y 2, Z 3, Conductor 9, Initial
    /// true, Mark 0 gives "14213243596True70".
    /// </summary>
    public string kxs()
    {
      return 1 + this.ID.ToString() + 2 + this.X.ToString() + 3 + Y.ToString() + 4 + Z.ToString() + 5 + this.Conductor.ToString() + 6 + this.Initial.ToString() + 7 + this.Mark.ToString();

    }

    /// <summary>The manually placed cable the vertex belongs to (BVN.Connections joins only vertices of none, 0); no builder sets one.</summary>
    public int IDManualCable { get; set; }
    /// <summary>
    /// Whether the terminal joins the terminals near it (FQN groups only connected neighbours into a
    /// node). No file marks a terminal disconnected, so every terminal starts connected.
    /// </summary>
    public bool Connected { get; set; } = true;
  }

  #endregion


}
