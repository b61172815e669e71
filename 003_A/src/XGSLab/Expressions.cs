/*
 * Helpers for the network editor: they bind cells to buses by checking whether a cell's end points
 * lie on a bus segment, convert complex values between text fields and System.Numerics.Complex,
 * custom-draw grid row indicators, gather connection details for a cell port, and build shifted or
 * relocated bus copies for drawing. The binding methods read cells and buses through DbQuery and
 * write the bus indices back onto the NetsCell objects. The complex-entry methods read and write
 * the X and Y strings of a UCCoord, using the ModifiedRe and ModifiedIm flags to pick which part
 * the user typed. The class keeps no state of its own, so each method depends only on its
 * arguments and on what DbQuery and the project settings return.
 */
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLab
{
    public static partial class Expressions
    {
        /// <summary>
        /// Moves the NewBus start point by (nRow - 0.5) steps on each axis, with Fn on X,
        /// DeltaWFull on Y and deltaWStepHz on Z, so row 1 sits half a step from the start: with Fn
        /// = 2 the X shift is 1.0. It then passes that point to the six-argument GeoMath.Module
        /// together with, in turn, the BusIn start point, the BusIn end point, (Mag, Arg, ArgZ),
        /// and (Mag, Arg) with both Z values set to 0.
        /// </summary>
        public static void CalcRIFromMagArg(NT nt, int NewBus, int BusIn, int nRow, double Fn, double DeltaWFull, double deltaWStepHz, double Mag, double Arg, double ArgZ, ref double vi_r, ref double vi_i, ref double Vi, ref double th_vi)
        {
            vi_r = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), nt.Zs[NewBus, 1] + deltaWStepHz * (nRow - 0.5), nt.Xs[BusIn, 1], nt.Ys[BusIn, 1], nt.Zs[BusIn, 1]);
            vi_i = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), nt.Zs[NewBus, 1] + deltaWStepHz * (nRow - 0.5), nt.Xe[BusIn, 1], nt.Ye[BusIn, 1], nt.Ze[BusIn, 1]);
            Vi = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), nt.Zs[NewBus, 1] + deltaWStepHz * (nRow - 0.5), Mag, Arg, ArgZ);
            // th_vi leaves the Z axis out, because both points get Z = 0.
            th_vi = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), 0.0, Mag, Arg, 0.0);
        }

        /// <summary>
        /// Works like the overload above, except that the Z of the NewBus start point is negated
        /// before the row shift is added, and no th_vi is produced.
        /// </summary>
        public static void CalcRIFromMagArg(NT nt, int NewBus, int BusIn, int nRow, double Fn, double DeltaWFull, double deltaWStepHz, double Mag, double Arg, double ArgZ, ref double vi_r, ref double vi_i, ref double Vi)
        {
            vi_r = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), -nt.Zs[NewBus, 1] + deltaWStepHz * (nRow - 0.5), nt.Xs[BusIn, 1], nt.Ys[BusIn, 1], nt.Zs[BusIn, 1]);
            vi_i = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), -nt.Zs[NewBus, 1] + deltaWStepHz * (nRow - 0.5), nt.Xe[BusIn, 1], nt.Ye[BusIn, 1], nt.Ze[BusIn, 1]);
            Vi = GeoMath.Module(nt.Xs[NewBus, 1] + Fn * (nRow - 0.5), nt.Ys[NewBus, 1] + DeltaWFull * (nRow - 0.5), -nt.Zs[NewBus, 1] + deltaWStepHz * (nRow - 0.5), Mag, Arg, ArgZ);
        }

        /// <summary>
        /// Row-indicator draw handler for a GridView. Only selected rows are painted by hand. Every
        /// other row keeps the default drawing because Handled stays false.
        /// </summary>
        public static void CalcGrdCellWidth(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
                if ((sender as GridView).IsRowSelected(e.RowHandle))
                {
                    // ~0 is -1, so the default indicator glyph is cleared before the background is
                    // drawn.
                    e.Info.ImageIndex = ~0;
                    e.Painter.DrawObject(e.Info);
                    Rectangle bounds = e.Bounds;
                    // Inflating by -1 shrinks the rectangle by one pixel on each side before the
                    // icon is centred in it.
                    bounds.Inflate(~0, ~0);
                    Bitmap image = Properties.Resources.row_indicator;
                    // Centres the icon with integer division. For example, a 30 px wide cell and a
                    // 16 px image give x = bounds.X + 7.
                    int x = bounds.X + ((bounds.Width - image.Width) / 2);
                    int y = bounds.Y + ((bounds.Height - image.Height) / 2);
                    e.Graphics.DrawImageUnscaled(image, x, y);
                    e.Handled = true;
                }
        }

        /// <summary>
        /// Returns the largest ratio between the Rho_lf values of adjacent soil layers, always
        /// taking the larger value over the smaller one. For layers 100, 400 and 50 the ratios are
        /// 4 and 8, so the result is 8. A list with fewer than two items returns 0.
        /// </summary>
        public static double CalcLmbd(List<SoilLayerItems> SLItems)
        {
            double lmbd = 0.0;
            for (int i = 1; i < SLItems.Count(); i++)
            {
                // A zero Rho_lf makes one of the ratios infinite. If both neighbours are zero, 0/0
                // gives NaN, and Math.Max then returns NaN.
                lmbd = Math.Max(lmbd, Math.Max((SLItems[i - 1].Rho_lf / SLItems[i].Rho_lf), (SLItems[i].Rho_lf / SLItems[i - 1].Rho_lf)));
            }

            return lmbd;
        }

        /// <summary>
        /// Updates the bindings of every stored cell against a single bus. A cell end that lies on
        /// the bus gets the bus index. An end that no longer lies on it is cleared only if it was
        /// bound to this bus, so bindings to other buses are kept. Every cell is appended to
        /// newCellList whether it changed or not. The list is not cleared first.
        /// </summary>
        public static void BindAllCells(IApplication prj, NetsBus bus, ref List<NetsCell> newCellList)
        {
            double offset1, offset2;
            foreach (var nc in DbQuery.GetNetsCells(prj))
            {
                var tmp = LineMath.Trav(bus.Xs, bus.Ys, bus.Xe, bus.Ye, nc.Xs, nc.Ys);
                offset1 = GeoMath.Module(bus.Xs, bus.Ys, 0.0, nc.Xs, nc.Ys, 0.0);
                offset2 = GeoMath.Module(bus.Xe, bus.Ye, 0.0, nc.Xs, nc.Ys, 0.0);

                // A point counts as on the bus when the LineMath.Trav value is below
                // Globals.TinyValue and the point is no farther than bus.L from both bus ends. The
                // distance test rejects points that lie beyond either end.
                if (tmp < Globals.TinyValue && (offset1 <= bus.L && offset2 <= bus.L)) nc.IDBusIn = bus.Idx; else if (nc.IDBusIn == bus.Idx) nc.IDBusIn = 0;

                // Only classes 2 and above have an output end (Xe, Ye). Class 3 also has a second
                // output end, handled in the next block.
                if (nc.IDClass >= 2)
                {
                    tmp = LineMath.Trav(bus.Xs, bus.Ys, bus.Xe, bus.Ye, nc.Xe, nc.Ye);
                    offset1 = GeoMath.Module(bus.Xs, bus.Ys, 0.0, nc.Xe, nc.Ye, 0.0);
                    offset2 = GeoMath.Module(bus.Xe, bus.Ye, 0.0, nc.Xe, nc.Ye, 0.0);
                    if (tmp < Globals.TinyValue && offset1 <= bus.L && offset2 <= bus.L) nc.IDBusOut = bus.Idx;
                    else if (nc.IDBusOut == bus.Idx) nc.IDBusOut = 0;
                }
                // Class 3 checks the second output end here. The first output end is handled by
                // the class 2 block for class 2 and above.
                if (nc.IDClass == 3)
                {
                    tmp = LineMath.Trav(bus.Xs, bus.Ys, bus.Xe, bus.Ye, nc.Xe2, nc.Ye2);
                    offset1 = GeoMath.Module(bus.Xs, bus.Ys, 0.0, nc.Xe2, nc.Ye2, 0.0);
                    offset2 = GeoMath.Module(bus.Xe, bus.Ye, 0.0, nc.Xe2, nc.Ye2, 0.0);
                    if (tmp < Globals.TinyValue && offset1 <= bus.L && offset2 <= bus.L) nc.IDBusOut2 = bus.Idx;
                    else if (nc.IDBusOut2 == bus.Idx) nc.IDBusOut2 = 0;
                }

                // Cells are added after their fields have been changed in place.
                newCellList.Add(nc);
            }
        }

        /// <summary>
        /// Rebuilds all three bus bindings of one cell from scratch against every stored bus. Any
        /// binding with no matching bus ends up as 0. Class 0 cells get all zeros, and where
        /// several buses match the same end, the last one in query order wins.
        /// </summary>
        public static void BindBuses(IApplication prj, NetsCell nc)
        {
            // These start at zero so that a binding to a bus the end no longer touches is dropped.
            int idBusIn = 0, idBusOut = 0, idBusOut2 = 0;

            foreach (NetsBus bus in DbQuery.GetNetsBuses(prj))
            {
                double offset1, offset2;
                if (nc.IDClass >= 1)
                {
                    var tmp = LineMath.Trav(bus.Xs, bus.Ys, bus.Xe, bus.Ye, nc.Xs, nc.Ys);
                    offset1 = GeoMath.Module(bus.Xs, bus.Ys, 0.0, nc.Xs, nc.Ys, 0.0);
                    offset2 = GeoMath.Module(bus.Xe, bus.Ye, 0.0, nc.Xs, nc.Ys, 0.0);
                    // After an input match, continue skips the output checks for this same bus, so
                    // one bus never binds both the input and an output of the cell. BindAllCells
                    // has no such skip.
                    if ((tmp < Globals.TinyValue) && offset1 <= bus.L) { if (offset2 <= bus.L) { idBusIn = bus.Idx; continue; } }
                }

                // Porta de saída desde que IDClass seja maior ou igual à 2 (ou seja, caso nao seja apenas source por exemplo)
                if (nc.IDClass >= 2)
                {
                    var trav = LineMath.Trav(bus.Xs, bus.Ys, bus.Xe, bus.Ye, nc.Xe, nc.Ye);
                    offset1 = GeoMath.Module(bus.Xs, bus.Ys, 0.0, nc.Xe, nc.Ye, 0.0);
                    offset2 = GeoMath.Module(bus.Xe, bus.Ye, 0.0, nc.Xe, nc.Ye, 0.0);
                    // In the same way, an output match skips the second-output check for this bus.
                    if ((trav < Globals.TinyValue) && offset1 <= bus.L) { if (offset2 <= bus.L) { idBusOut = bus.Idx; continue; } }
                }

                // The second output end is checked only for classes 3 and above.
                if (nc.IDClass >= 3)
                {
                    var trav = LineMath.Trav(bus.Xs, bus.Ys, bus.Xe, bus.Ye, nc.Xe2, nc.Ye2);
                    offset1 = GeoMath.Module(bus.Xs, bus.Ys, 0.0, nc.Xe2, nc.Ye2, 0.0);
                    offset2 = GeoMath.Module(bus.Xe, bus.Ye, 0.0, nc.Xe2, nc.Ye2, 0.0);
                    if ((trav < Globals.TinyValue) && offset1 <= bus.L) { if (offset2 <= bus.L) { idBusOut2 = bus.Idx; } }
                }
            }
            // The results are written only after all buses have been scanned.
            nc.IDBusIn = idBusIn;
            nc.IDBusOut = idBusOut;
            nc.IDBusOut2 = idBusOut2;
        }

        /// <summary>
        /// Shows a complex value in polar form: the magnitude goes in X and the phase in degrees
        /// goes in Y, both in Globals.DisplayFormat.
        /// </summary>
        public static void CalcReIm(this UCCoord uc, Complex c)
        {
            uc.X = c.Magnitude.ToString(Globals.DisplayFormat);
            // Complex.Phase is NaN when a component is NaN. In that case Y gets the ccfg_Zero
            // resource text instead of "NaN".
            if (double.IsNaN(c.Phase)) uc.Y = XGSLab.Resources.ccfg_Zero; else uc.Y = AngleConv.RadToDeg(c.Phase).ToString(Globals.DisplayFormat);
        }

        /// <summary>
        /// Reads X as C1 and Y as an angle in degrees, turns the angle into radians, and rewrites
        /// the fields from the two results of Calc_xy_xi. If either field fails to parse, the
        /// control is left untouched.
        /// </summary>
        public static void CalcPhase2(this UCCoord uc, double mod)
        {
            double C1 = 0, C2 = 0, R1 = 0, R2 = 0;
            bool resbPhase1 = double.TryParse(uc.X, out C1);
            bool resbPhase2 = double.TryParse(uc.Y, out C2);
            if (resbPhase1 && resbPhase2)
            {
                Calc_xy_xi(C1, AngleConv.DegToRad(C2), ref R1, ref R2);
                uc.X = R1.ToString(Globals.DisplayFormat);
                // Y takes the second result only when the imaginary field was edited. Otherwise it
                // shows the value passed in as mod.
                if (uc.ModifiedIm) uc.Y = R2.ToString(Globals.DisplayFormat); else uc.Y = mod.ToString(Globals.DisplayFormat);
            }
        }

        /// <summary>
        /// Parses X and Y, passes them through Calc_xi_xy, and writes the first result back to X
        /// and the second, converted from radians to degrees, to Y. If either field fails to parse,
        /// nothing is changed. The angle handling mirrors CalcPhase2, which converts degrees to
        /// radians on input.
        /// </summary>
        public static void CalcPhase1(IApplication prj, UCCoord uc)
        {
            double bPhase1 = 0, bPhase2 = 0, bPhase3 = 0, bPhase4 = 0;
            bool resbPhase3 = double.TryParse(uc.X, out bPhase1);
            bool resbPhase4 = double.TryParse(uc.Y, out bPhase2);

            if (resbPhase3 && resbPhase4)
            {
                Calc_xi_xy(bPhase1, bPhase2, ref bPhase3, ref bPhase4);

                uc.X = bPhase3.ToString(Globals.DisplayFormat);
                uc.Y = AngleConv.RadToDeg(bPhase4).ToString(Globals.DisplayFormat);
            }
        }

        /// <summary>
        /// Sets up the value editor. Text0 is always filled. The alternate flag chooses between the
        /// pair 3/4 and the pair 1/2, and field 5 is hidden in both modes. Values for the pair that
        /// is hidden are not written, so those text boxes keep their previous contents.
        /// </summary>
        public static void SetFields(IApplication prj, UCFields uc, double value0, double value1, double value2, double value3, double value4, bool alternate)
        {
            uc.Flag1 = false;
            uc.Flag2 = true;
            uc.Text0 = value0.ToString(Globals.EditFormat);
            if (alternate)
            {
                uc.Show5 = false;
                uc.Show1 = false;
                uc.Show2 = false;
                uc.Show3 = true;
                uc.Text3 = value3.ToString(Globals.EditFormat);
                uc.Show4 = true;
                uc.Text4 = value4.ToString(Globals.EditFormat);
            }
            else
            {
                uc.Show3 = false;
                uc.Show4 = false;
                uc.Show5 = false;
                uc.Show1 = true;
                uc.Text1 = value1.ToString(Globals.EditFormat);
                uc.Show2 = true;
                uc.Text2 = value2.ToString(Globals.EditFormat);
            }
        }

        /// <summary>
        /// Builds a new map from cell type to canvas symbol on each call. CellType.NTNull and any
        /// type not listed has no entry, so the indexer throws for them and TryGetValue is needed.
        /// </summary>
        public static Dictionary<CellType, Bitmap> CellSymbols()
        {
            return new Dictionary<CellType, Bitmap>
            {
                { CellType.NTSource, Properties.Resources.nets_sym_source },
                { CellType.NTVSource, Properties.Resources.nets_sym_voltage },
                { CellType.NTISource, Properties.Resources.nets_sym_current },
                { CellType.NTZT, Properties.Resources.nets_sym_zt },
                { CellType.NTLine, Properties.Resources.nets_sym_line },
                { CellType.NTCable, Properties.Resources.nets_sym_cable },
                { CellType.NTHybrid, Properties.Resources.nets_sym_hybrid },
                { CellType.NTTrafo, Properties.Resources.nets_sym_trasf },
                { CellType.NTTrafo3W, Properties.Resources.nets_sym_trasf3W },
                { CellType.NTZL, Properties.Resources.nets_sym_zl }
            };
        }

        /// <summary>
        /// Builds a complex value from a coordinate control in polar form. A field the user edited
        /// supplies its own part, with X as the magnitude and Y as the angle in degrees. A part
        /// that was not edited comes from Calc_xi_xy(Fn, Xn): R1 for the magnitude, and R2 used
        /// directly in radians for the angle. If neither flag is set, or an edited field is empty,
        /// the result is zero.
        /// </summary>
        public static Complex ComplexByCoord(double Fn, double Xn, UCCoord pt)
        {
            Complex _C = 0;
            double R1 = 0, R2 = 0;
            // Only empty strings are screened out. Text that is not a number makes double.Parse
            // throw, and parsing follows the current culture.
            if (pt.ModifiedRe == true)
            {
                if (pt.ModifiedIm == true)
                {
                    if ((pt.X != "") && (pt.Y != ""))
                    {
                        Calc_xi_xy(Fn, Xn, ref R1, ref R2);
                        _C = Complex.FromPolarCoordinates(double.Parse(pt.X), AngleConv.DegToRad(double.Parse(pt.Y)));
                    }
                }
                else if ((pt.X != "")) { Calc_xi_xy(Fn, Xn, ref R1, ref R2); _C = Complex.FromPolarCoordinates(double.Parse(pt.X), R2); }
            }
            else
            {
                // Only the angle was edited, so the magnitude comes from R1.
                if (pt.ModifiedIm == true)
                {
                    if ((pt.Y != "")) { Calc_xi_xy(Fn, Xn, ref R1, ref R2); _C = Complex.FromPolarCoordinates(R1, AngleConv.DegToRad(double.Parse(pt.Y))); }
                }
            }
            // FromPolarCoordinates(infinity, 0) gives Real = infinity and Imaginary = infinity × 0
            // = NaN. This line turns that into (infinity, 0), so an infinite magnitude keeps a
            // usable zero imaginary part.
            if (_C.Real == double.PositiveInfinity) { if (double.IsNaN(_C.Imaginary)) _C = new Complex(double.PositiveInfinity, 0); }
            return _C;
        }

        /// <summary>
        /// Writes the pending real and imaginary values xx and xy into the control according to the
        /// FrmTypeV12 setting. Mode 1 shows them in polar form, but only when both flags are set.
        /// Mode 0 writes each flagged part as it is. Any other mode writes nothing.
        /// </summary>
        public static void MakeZ(IApplication prj, UCCoord uc, double xx, double xy, ref bool Re, ref bool Im)
        {
            if (prj.Settings.FrmTypeV12 == 1)
            {
                if (Re && Im)
                {
                    Complex c1 = new Complex(xx, xy);
                    Expressions.CalcReIm(uc, c1);
                }
            }
            else if (prj.Settings.FrmTypeV12 == 0)
            {
                if (Re) uc.X = xx.ToString(Globals.DisplayFormat);
                if (Im) uc.Y = xy.ToString(Globals.DisplayFormat);
            }
            // Both flags are always reset, including in mode 1 when only one was set. In that case
            // the lone flag is cleared without anything being written.
            Re = false;
            Im = false;
        }

        /// <summary>
        /// Only a code of exactly 1 gives a white cell. Any other value, including 0 and NaN, gives
        /// light green.
        /// </summary>
        public static void SetColor(GridColumn gcol, double code)
        {
            if (code != 1)
                gcol.AppearanceCell.BackColor = Color.LightGreen;
            else
                gcol.AppearanceCell.BackColor = Color.White;
        }

        /// <summary>
        /// Returns seven strings in a fixed order: cell tag, phase, part label, x, z, cell name and
        /// port tag. With idBus 0 only the tag and name are filled and the rest stay empty.
        /// tinyCell &gt; 0 selects the input side and other values select an output side. Vth_value
        /// is changed only for NTZT and NTZL cells. Any exception, such as an unknown cell, a
        /// missing port or duplicate matches, makes the method return null instead of a list.
        /// </summary>
        public static List <string> ConnStatus(IApplication prj, int idCell, int idBus, int tinyCell, ref double Vth_value)
        {            
            try
            {
                List<string> connInfoList = new();
                string Phase = "";
                string CTag = "", Part = "";
                string Coord = "";
                string xcoord = "", zcoord = "";
                NetsCell? nc;

                // If no cell has this Idx, nc is null and the next line throws, which leads to the
                // null return.
                nc = DbQuery.GetNetsCells(prj).SingleOrDefault(p => p.Idx == idCell);

                Coord = nc.Tag;

                if (idBus != 0)
                {
                    switch ((CellType)nc.IDType)
                    {
                        case CellType.NTNull:
                            break;
                        // Source-type cells match their port by IDGrd, while lines, cables and
                        // NTZL cells match by IDBus.
                        case CellType.NTSource:
                            {
                                Phase = nc.NetsSource.First().NetsSourcePorts.SingleOrDefault(p => p.IDGrd == idBus).Phase;
                                break;
                            }
                        case CellType.NTVSource:
                            {
                                Phase = nc.NetsIVS.First().NetsIVSPorts.SingleOrDefault(p => p.IDGrd == idBus).Phase;
                                break;
                            }
                        case CellType.NTISource:
                            {
                                Phase = nc.NetsICS.First().NetsICSPorts.SingleOrDefault(p => p.IDGrd == idBus).Phase;
                                break;
                            }
                        case CellType.NTZT:
                            {
                                // A missing port makes psIn null, and reading Vth then throws,
                                // which also leads to the null return.
                                var psIn = nc.NetsTransImp.First().NetsTransImpPorts.SingleOrDefault(p => p.IDGrd == idBus);                     // Entrada
                                Phase = nc.NetsTransImp.First().NetsTransImpPorts.SingleOrDefault(p => p.IDGrd == idBus).Phase;                 // Fase
                                Vth_value = psIn.Vth;                                                          // Vth
                                break;
                            }
                        case CellType.NTLine:
                            {
                                var ps = nc.NetsLine.First().NetsLinePorts.SingleOrDefault(p => p.IDBus == idBus);
                                // For lines and cables the same port record holds both sides, and
                                // tinyCell picks PhaseIn or PhaseOut.
                                if (tinyCell > 0) { Phase = ps.PhaseIn; } else { Phase = ps.PhaseOut; }
                                CTag = ps.Tag;
                                xcoord = ps.x.ToString();
                                zcoord = ps.z.ToString();
                                break;
                            }
                        case CellType.NTCable:
                            {
                                var ps = nc.NetsCable.First().NetsCablePorts.SingleOrDefault(p => p.IDBus == idBus);
                                if (tinyCell > 0) { Phase = ps.PhaseIn; } else { Phase = ps.PhaseOut; }

                                if (ps.Part == "P") Part = Controls.gs_Cable_encap_P;
                                if (ps.Part == "SP") Part = Controls.gs_Cable_encap_SP;
                                if (ps.Part == "SL") Part = Controls.gs_Cable_encap_SL;
                                CTag = ps.Tag;
                                xcoord = ps.x.ToString();
                                zcoord = ps.z.ToString();
                                break;
                            }
                        case CellType.NTTrafo:
                            {
                                if (tinyCell > 0)
                                {
                                    Phase = nc.NetsTransformer.First().NetsTransformerPorts.SingleOrDefault(p => p.IDBusIn == idBus).PhaseIn;              // Entrada
                                }
                                else
                                {
                                    Phase = nc.NetsTransformer.First().NetsTransformerPorts.SingleOrDefault(p => p.IDBusOut1 == idBus).PhaseOut;          // Saida 1F
                                }
                                break;
                            }
                        // Three-winding transformers use -2 for the first output and -3 for the
                        // second. Any other non-positive tinyCell leaves Phase empty.
                        case CellType.NTTrafo3W:
                            {
                                if (tinyCell > 0)
                                {
                                    Phase = nc.NetsTransformer3W.First().NetsTransformerPorts3W.SingleOrDefault(p => p.IDBusIn == idBus).PhaseIn;          // Entrada
                                }
                                else if (tinyCell == -2)
                                {
                                    Phase = nc.NetsTransformer3W.First().NetsTransformerPorts3W.SingleOrDefault(p => p.IDBusOut1 == idBus).PhaseOut1;      // Saida 1F
                                }
                                else if (tinyCell == -3)
                                {
                                    Phase = nc.NetsTransformer3W.First().NetsTransformerPorts3W.SingleOrDefault(p => p.IDBusOut2 == idBus).PhaseOut2;      // Saida 2F
                                }
                                break;
                            }
                        case CellType.NTZL:
                            {
                                var ps = nc.NetsLongImp.First().NetsLongImpPorts.SingleOrDefault(p => p.IDBus == idBus);
                                if (tinyCell > 0)
                                {
                                    Phase = ps.PhaseIn;
                                }
                                else
                                {
                                    Phase = ps.PhaseOut;
                                }
                                Vth_value = ps.Vth;
                                break;
                            }
                        case CellType.NTHybrid:
                            {
                                // The final phase, part, tag and coordinates come from the port
                                // matched by IDBusJunction. The phase read from the in or out port
                                // on the next lines is replaced on the following one.
                                var psbhJunction = nc.NetsHybrid.First().NetsHybridPorts.SingleOrDefault(p => p.IDBusJunction == idBus);           // Junction
                                if (tinyCell > 0) { Phase = nc.NetsHybrid.First().NetsHybridPorts.SingleOrDefault(p => p.IDBusIn == idBus)?.PhaseIn; }      // Entrada
                                else { Phase = nc.NetsHybrid.First().NetsHybridPorts.SingleOrDefault(p => p.IDBusOut == idBus)?.PhaseOut; }                 // Saida

                                // If no junction port matches, psbhJunction is null and this line
                                // throws, which leads to the null return.
                                if (tinyCell > 0) { Phase = psbhJunction.PhaseIn; } else { Phase = psbhJunction.PhaseOut; }

                                if (psbhJunction.Part == "P") Part = Controls.gs_Cable_encap_P;
                                if (psbhJunction.Part == "SP") Part = Controls.gs_Cable_encap_SP;
                                if (psbhJunction.Part == "SL") Part = Controls.gs_Cable_encap_SL;
                                CTag = psbhJunction.Tag;
                                xcoord = psbhJunction.x.ToString();
                                zcoord = psbhJunction.z.ToString();
                                break;
                            }
                        default:
                            break;
                    }
                }
                // The order of these entries is what callers rely on when they read the list by
                // position.
                connInfoList.Add(Coord);
                connInfoList.Add(Phase);                                                              // Fase
                connInfoList.Add(Part);
                connInfoList.Add(xcoord);                                                             // Coordenada X
                connInfoList.Add(zcoord);                                                             // Coordenada Z
                connInfoList.Add(nc.Name);
                connInfoList.Add(CTag);
                return connInfoList;
            }
            catch (Exception)
            {
                // Callers must check for null, because any failure above ends up here.
                return null;
            }
        }

        /// <summary>
        /// Offsets the Bus for drawing purpose
        /// </summary>
        public static NetsBus OffsetBus(NetsBus bus, IApplication ig, double offsetX = 0.0, double offsetY = 0.0)
        {
            // Returns a new, unsaved bus shifted by (offsetX, offsetY). The start point, end point
            // and text anchor all move by the same amount, so the copied length L stays valid.
            NetsBus offBus = new();

            // The new index is one more than the largest Idx among buses of the same project in
            // the context's Local view, so only buses already loaded into the context are counted.
            offBus.Idx = ig.Project.ctx.NetsBus.Local.Where(p => p.IDProject == bus.IDProject).Max(p => p.Idx) + 1;
            offBus.Tag = bus.Tag;
            offBus.Enabled = bus.Enabled;
            // The name is the original bus name followed by two looked-up text resources.
            offBus.Name = bus.Name + StrTable.Get(5807) + ((ProjectHost)ig).Lang.Get(StrTable.Get(115781));
            offBus.IDProject = bus.IDProject;
            offBus.Xs = bus.Xs + offsetX;
            offBus.Ys = bus.Ys + offsetY;
            offBus.Xe = bus.Xe + offsetX;
            offBus.Ye = bus.Ye + offsetY;
            offBus.Xt = bus.Xt + offsetX;
            offBus.Yt = bus.Yt + offsetY;
            offBus.L = bus.L;

            return offBus;
        }

        /// <summary>
        /// Calc of bus for canvas
        /// </summary>
        public static NetsBus CalcLocalBus(NetsBus bus, IApplication ig, double x1, double y1, double x2, double y2, double xText, double yTExt)
        {
            // Returns a bus with the same identity as the source (Idx, tag, name, project) but
            // with new end points and text anchor. L is recomputed in the XY plane from the new
            // ends, so it does not carry over the source bus's length.
            NetsBus localBus = new()
            {
                Idx = bus.Idx,
                Tag = bus.Tag,
                Enabled = bus.Enabled,
                Name = bus.Name,
                IDProject = bus.IDProject,
                Xs = x1,
                Ys = y1,
                Xe = x2,
                Ye = y2,
                Xt = xText,
                Yt = yTExt,
                L = GeoMath.Module(x1, y1, 0.0, x2, y2, 0.0)
        };

        return localBus;

        }
    }
}
