/*
 * Handlers and value helpers for the partial class OH, which keeps port collections (brs, brt,
 * bru, brv, brw, brx, brz and others) in step with their grid editors. Port-count handlers resize
 * an editor, copy the count into buf.AN, refresh, and renumber ports from 1. Conversion helpers
 * move port values between polar and rectangular form for the grids. Several helpers branch on
 * shared state: the cell type in buh.O, the notation index in bww.SelectedIndex, the flag bso and
 * the value diy.VN.
 */
using System.Linq;

namespace A {
	public partial class OH : CD	{
		/// <summary>
		/// Gathers the cells to act on: with row handles, the enabled rows of grid brk in handle
		/// order; without them, the single given cell. If both are null the list comes back empty.
		/// </summary>
		private System.Collections.Generic.List<XGSLabData.db.NetsCell> RN(int[] rowHandles, XGSLabData.db.NetsCell cell) {
			System.Collections.Generic.List<XGSLabData.db.NetsCell> cells = new System.Collections.Generic.List<XGSLabData.db.NetsCell>();
			if (rowHandles != null) {
				for (int index = 0; index < rowHandles.Length; ++index) {
					XGSLabData.db.NetsCell row = brk.GetRow(rowHandles[index]) as XGSLabData.db.NetsCell;
					if (row.Enabled) {
						cells.Add(row);
					}
				}
			} else if (cell != null) {
				cells.Add(cell);
			}
			return cells;
		}
		private void QN(object sender, System.EventArgs e) {
			ApplyCheckEdit((DevExpress.XtraEditors.CheckEdit)sender);
		}
		private void BN(object sender, System.EventArgs e) {
			ApplyCheckEdit((DevExpress.XtraEditors.CheckEdit)sender);
		}
		/// <summary>
		/// Source port count changed: the editor, buf.AN and the RLC matrix (via LoadMatrixRLC) are
		/// sized to brs.Count(), then ports are renumbered so that, for example, three ports get
		/// Port 1, 2 and 3.
		/// </summary>
		private void PN(object sender, System.EventArgs e) {
			buo.SetNPorts(brs.Count());
			buf.AN = brs.Count();
			buo.RefreshData();
			LoadMatrixRLC(brs.Count(), bro, true, (XGSLabData.db.NetsCellType)null);
			byb.Refresh();
			for (int port = 0; port < brs.Count(); ++port) {
				brs[port].Port = port + 1;
			}
		}
		/// <summary>
		/// Same resize-and-renumber sequence as the source handler, for brt on editor bun, without
		/// an RLC matrix reload.
		/// </summary>
		private void GN(object sender, System.EventArgs e) {
			bun.SetNPorts(brt.Count());
			buf.AN = brt.Count();
			bun.RefreshData();
			for (int port = 0; port < brt.Count(); ++port) {
				brt[port].Port = port + 1;
			}
		}
		private void ON(object sender, System.EventArgs e) {
			bul.SetNPorts(bru.Count());
			buf.AN = bru.Count();
			bul.RefreshData();
			for (int port = 0; port < bru.Count(); ++port) {
				bru[port].Port = port + 1;
			}
		}
		private void ZN(object sender, System.EventArgs e) {
			bud.SetNPorts(brv.Count());
			buf.AN = brv.Count();
			bud.RefreshData();
			LoadMatrixRLC(brv.Count(), bro, true, (XGSLabData.db.NetsCellType)null);
			byd.Refresh();
			for (int port = 0; port < brv.Count(); ++port) {
				brv[port].Port = port + 1;
			}
		}
		private void WN(object sender, System.EventArgs e) {
			buj.SetNPorts(brw.Count());
			buf.AN = brw.Count();
			buj.RefreshData();
			LoadMatrixRLC(brw.Count(), bro, true, (XGSLabData.db.NetsCellType)null);
			byf.Refresh();
			for (int port = 0; port < brw.Count(); ++port) {
				brw[port].Port = port + 1;
			}
		}
		/// <summary>
		/// After renumbering, IN(diy) is called, the same call MN makes.
		/// </summary>
		private void KN(object sender, System.EventArgs e) {
			bvh.SetNPorts(brx.Count());
			buf.AN = brx.Count();
			bvh.RefreshData();
			for (int port = 0; port < brx.Count(); port++) {
				brx[port].Port = port + 1;
			}
			IN(diy);
		}
		/// <summary>
		/// Unlike the other count handlers, the editor's port count comes from bry while buf.AN
		/// takes bsc's count, after the editor is updated from bsc.
		/// </summary>
		private void YN(object sender, System.EventArgs e) {
			bvt.UpdateCablePorts(bsc);
			bvt.SetNPorts(bry.Count());
			buf.AN = bsc.Count();
			bvt.RefreshData();
			VN(diy);
		}
		/// <summary>
		/// Like the cable handler: editor ports come from brz, buf.AN from bsd, and the call
		/// afterwards is RN(diy).
		/// </summary>
		private void HN(object sender, System.EventArgs e) {
			byz.UpdateHybridPorts(bsd);
			byz.SetNPorts(brz.Count());
			buf.AN = bsd.Count();
			byz.RefreshData();
			RN(diy);
		}
		private void MN(object sender, System.EventArgs e) {
			IN(diy);
		}
		/// <summary>
		/// Replaces the editor's default invalid-value message with a text looked up through
		/// MainApplication.
		/// </summary>
		private void RN(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e) {
			e.ErrorText = ((MainApplication)diy).O.O(GDN.O(98721));
		}
		/// <summary>
		/// Validation applies only in notation index 2 and only to editors whose Name matches one
		/// of the listed strings; every other editor passes without checks.
		/// </summary>
		private void RN(object sender, System.ComponentModel.CancelEventArgs e) {
			if (sender is DevExpress.XtraEditors.TextEdit) {
				DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
				if (bww.SelectedIndex == 2) {
					if (textEdit.Name == GDN.O(110869) || textEdit.Name == GDN.O(110888) || textEdit.Name == GDN.O(110907) || textEdit.Name == GDN.O(110928) || textEdit.Name == GDN.O(110941) || textEdit.Name == GDN.O(110954) || textEdit.Name == GDN.O(110971) || textEdit.Name == GDN.O(110986) || textEdit.Name == GDN.O(111001) || textEdit.Name == GDN.O(111001) || textEdit.Name == GDN.O(111022) || textEdit.Name == GDN.O(111047) || textEdit.Name == GDN.O(111074) || textEdit.Name == GDN.O(111097)) {
						// Cancel keeps the focus in the editor while ValueChecks.XN reports the value as
						// invalid against the bound 0.0.
						e.Cancel = ValueChecks.XN(textEdit, 0.0);
					}
				}
			}
		}
		private void TN(object sender, System.EventArgs e) {
		}
		private void DN(object sender, System.EventArgs e) {
		}
		/// <summary>
		/// Passes each of the ten port editors in turn to the single-argument RN overload.
		/// </summary>
		private void BN() {
			RN(bvt);
			RN(buo);
			RN(bun);
			RN(bul);
			RN(buj);
			RN(bvh);
			RN(bud);
			RN(bvf);
			RN(bxs);
			RN(byz);
		}
		/// <summary>
		/// Pushes the current notation index to the one editor that matches the cell type in buh.O;
		/// cell types not listed change nothing.
		/// </summary>
		private void PN() {
			switch((XGSLabGlobals.Enums.CellType)buh.O) {
			case XGSLabGlobals.Enums.CellType.Source:
				buo.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.IVS:
				bul.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.ICS:
				bun.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.LongImp:
				bud.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.Line:
				bvh.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.Cable:
				bvt.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.Transformer:
				bvf.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.TransImp:
				buj.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.Transformer3W:
				bxs.SetComplexNotation(bww.SelectedIndex);
				break;
			case XGSLabGlobals.Enums.CellType.Hybrid:
				byz.SetComplexNotation(bww.SelectedIndex);
				break;
			}
		}
		private void GN() {
			foreach (MP sourcePort in brs) {
				System.Numerics.Complex complex = System.Numerics.Complex.FromPolarCoordinates(sourcePort.E_Mod, XL.AN(sourcePort.E_Phi));
				sourcePort.E_Re = complex.Real;
				sourcePort.E_Im = complex.Imaginary;
			}
			foreach (KP voltagePort in bru) {
				System.Numerics.Complex complex = System.Numerics.Complex.FromPolarCoordinates(voltagePort.E_Mod, XL.AN(voltagePort.E_Phi));
				voltagePort.E_Re = complex.Real;
				voltagePort.E_Im = complex.Imaginary;
			}
			foreach (WP currentPort in brt) {
				System.Numerics.Complex complex = System.Numerics.Complex.FromPolarCoordinates(currentPort.I_Mod, XL.AN(currentPort.I_Phi));
				currentPort.I_Re = complex.Real;
				currentPort.I_Im = complex.Imaginary;
			}
		}
		/// <summary>
		/// Reads R, L and C text from the source or long-impedance editor; if any value fails to
		/// parse the method returns silently and nothing is passed on. Because buh.O holds one cell
		/// type, at most one branch runs.
		/// </summary>
		private void ON() {
			XGSLabGlobals.Enums.CellType cellType = (XGSLabGlobals.Enums.CellType)buh.O;
			double resistance = 0.0;
			double inductance = 0.0;
			double capacitance = 0.0;
			if (cellType == XGSLabGlobals.Enums.CellType.Source) {
				if (!double.TryParse(bwm.NN, out resistance)) {
					return;
				}
				if (!double.TryParse(bwm.XN, out inductance)) {
					return;
				}
				if (!double.TryParse(bwm.FN, out capacitance)) {
					return;
				}
				RN(diy, bwm, resistance, inductance, capacitance, diy.VN);
			}
			if (cellType == XGSLabGlobals.Enums.CellType.LongImp) {
				if (!double.TryParse(bwo.NN, out resistance)) {
					return;
				}
				if (!double.TryParse(bwo.XN, out inductance)) {
					return;
				}
				if (!double.TryParse(bwo.FN, out capacitance)) {
					return;
				}
				RN(diy, bwo, resistance, inductance, capacitance, diy.VN);
			}
		}
		/// <summary>
		/// Inverse of GN: turns rectangular values back into modulus and phase, and computes the
		/// impedance polar form for each impedance-bearing port. The shared modulus and phase
		/// variables are overwritten by every BVN.O call, so each is read right after its call.
		/// Each grid is refreshed after its own loop.
		/// </summary>
		private void ZN() {
			double modulus = 0.0;
			double phase = 0.0;
			foreach (MP item in brs) {
				BVN.O(item.E_Re, item.E_Im, ref modulus, ref phase);
				item.E_Mod = modulus;
				item.E_Phi = XL.O(phase);
				// When Xl is +∞ and Xc is −∞ their sum would be NaN, so the reactance is taken as
				// 0 instead. With bso == 1 this stored reactance is used; otherwise reactance is
				// recomputed from L and C at diy.VN.
				double reactance = (!(item.Xl == double.PositiveInfinity) || !(item.Xc == double.NegativeInfinity)) ? (item.Xl + item.Xc) : 0.0;
				if (bso == 1) {
					BVN.O(item.Z_Re, reactance, ref modulus, ref phase);
				} else {
					BVN.O(item.Z_Re, BVN.RN(HFX.NX, diy.VN, item.L) + BVN.VN(HFX.NX, diy.VN, item.C), ref modulus, ref phase);
				}
				item.Z_Mod = modulus;
				item.Z_Phi = XL.O(phase);
			}
			buo.RefreshData();
			foreach (KP voltagePort in bru) {
				BVN.O(voltagePort.E_Re, voltagePort.E_Im, ref modulus, ref phase);
				voltagePort.E_Mod = modulus;
				voltagePort.E_Phi = XL.O(phase);
			}
			bul.RefreshData();
			foreach (WP currentPort in brt) {
				BVN.O(currentPort.I_Re, currentPort.I_Im, ref modulus, ref phase);
				currentPort.I_Mod = modulus;
				currentPort.I_Phi = XL.O(phase);
			}
			bun.RefreshData();
			// Long-impedance, transformer-impedance, line and hybrid ports repeat the source
			// impedance step; line and hybrid ports use their Zt, Xlt/Xct and Lt/Ct values.
			foreach (AG longPort in brv) {
				double reactance = (!(longPort.Xl == double.PositiveInfinity) || !(longPort.Xc == double.NegativeInfinity)) ? (longPort.Xl + longPort.Xc) : 0.0;
				if (bso == 1) {
					BVN.O(longPort.Z_Re, reactance, ref modulus, ref phase);
				} else {
					BVN.O(longPort.Z_Re, BVN.RN(HFX.NX, diy.VN, longPort.L) + BVN.VN(HFX.NX, diy.VN, longPort.C), ref modulus, ref phase);
				}
				longPort.Z_Mod = modulus;
				longPort.Z_Phi = XL.O(phase);
			}
			bud.RefreshData();
			foreach (HP transPort in brw) {
				double reactance = (!(transPort.Xl == double.PositiveInfinity) || !(transPort.Xc == double.NegativeInfinity)) ? (transPort.Xl + transPort.Xc) : 0.0;
				if (bso == 1) {
					BVN.O(transPort.Z_Re, reactance, ref modulus, ref phase);
				} else {
					BVN.O(transPort.Z_Re, BVN.RN(HFX.NX, diy.VN, transPort.L) + BVN.VN(HFX.NX, diy.VN, transPort.C), ref modulus, ref phase);
				}
				transPort.Z_Mod = modulus;
				transPort.Z_Phi = XL.O(phase);
			}
			buj.RefreshData();
			foreach (YP linePort in brx) {
				double reactance = (!(linePort.Xlt == double.PositiveInfinity) || !(linePort.Xct == double.NegativeInfinity)) ? (linePort.Xlt + linePort.Xct) : 0.0;
				if (bso == 1) {
					BVN.O(linePort.Zt_Re, reactance, ref modulus, ref phase);
				} else {
					BVN.O(linePort.Zt_Re, BVN.RN(HFX.NX, diy.VN, linePort.Lt) + BVN.VN(HFX.NX, diy.VN, linePort.Ct), ref modulus, ref phase);
				}
				linePort.Zt_Mod = modulus;
				linePort.Zt_Phi = XL.O(phase);
			}
			bvh.RefreshData();
			foreach (ZP hybridPort in brz) {
				double reactance = (!(hybridPort.Xlt == double.PositiveInfinity) || !(hybridPort.Xct == double.NegativeInfinity)) ? (hybridPort.Xlt + hybridPort.Xct) : 0.0;
				if (bso == 1) {
					BVN.O(hybridPort.Zt_Re, reactance, ref modulus, ref phase);
				} else {
					BVN.O(hybridPort.Zt_Re, BVN.RN(HFX.NX, diy.VN, hybridPort.Lt) + BVN.VN(HFX.NX, diy.VN, hybridPort.Ct), ref modulus, ref phase);
				}
				hybridPort.Zt_Mod = modulus;
				hybridPort.Zt_Phi = XL.O(phase);
			}
			byz.RefreshData();
		}
		/// <summary>
		/// Updates the source or long-impedance editor from one group of values. Modes 0 and 2
		/// derive the two reactive values from L (XN) and C (FN). Mode 1 derives L and C back from
		/// EN and CN. Any other mode does nothing. double.Parse throws on non-numeric text, unlike
		/// the TryParse guard in ON.
		/// </summary>
		private void RN(int mode = 0) {
			XGSLabGlobals.Enums.CellType cellType = (XGSLabGlobals.Enums.CellType)buh.O;
			if (mode == 0 || mode == 2) {
				if (cellType == XGSLabGlobals.Enums.CellType.Source) {
					double num = BVN.RN(HFX.NX, diy.VN, double.Parse(bwm.XN));
					double num2 = BVN.VN(HFX.NX, diy.VN, double.Parse(bwm.FN));
					BVN.O(diy, bwm, double.Parse(bwm.NN), double.Parse(bwm.XN), double.Parse(bwm.FN), num, num2, bww.SelectedIndex == 1);
				}
				if (cellType == XGSLabGlobals.Enums.CellType.LongImp) {
					double num3 = BVN.RN(HFX.NX, diy.VN, double.Parse(bwo.XN));
					double num4 = BVN.VN(HFX.NX, diy.VN, double.Parse(bwo.FN));
					BVN.O(diy, bwo, double.Parse(bwo.NN), double.Parse(bwo.XN), double.Parse(bwo.FN), num3, num4, bww.SelectedIndex == 1);
				}
			}
			if (mode == 1) {
				if (cellType == XGSLabGlobals.Enums.CellType.Source) {
					double num = BVN.O(diy, diy.VN, double.Parse(bwm.EN));
					double num2 = BVN.AN(diy, diy.VN, double.Parse(bwm.CN));
					BVN.O(diy, bwm, double.Parse(bwm.NN), num, num2, double.Parse(bwm.EN), double.Parse(bwm.CN), bww.SelectedIndex == 1);
				}
				if (cellType == XGSLabGlobals.Enums.CellType.LongImp) {
					double num3 = BVN.O(diy, diy.VN, double.Parse(bwo.EN));
					double num4 = BVN.AN(diy, diy.VN, double.Parse(bwo.CN));
					BVN.O(diy, bwo, double.Parse(bwo.NN), num3, num4, double.Parse(bwo.EN), double.Parse(bwo.CN), bww.SelectedIndex == 1);
				}
			}
		}
		/// <summary>
		/// Rectangular parts must be rebuilt by GN before the grids redraw. bud and buj are
		/// refreshed as well, though GN does not touch their ports.
		/// </summary>
		private void WN() {
			GN();
			buo.RefreshData();
			bul.RefreshData();
			bun.RefreshData();
			bud.RefreshData();
			buj.RefreshData();
		}
		/// <summary>
		/// Sets the caption pair on both the source and the long-impedance editor for notation
		/// index 0, 1 or 2; any other index leaves them unchanged.
		/// </summary>
		private void KN() {
			if (bww.SelectedIndex == 2) {
				bwm.O = GDN.O(111122);
				bwm.AN = ((MainApplication)diy).O.O(GDN.O(111153));
				bwo.O = GDN.O(111122);
				bwo.AN = ((MainApplication)diy).O.O(GDN.O(111153));
			}
			if (bww.SelectedIndex == 1) {
				bwm.O = GDN.O(111176);
				bwm.AN = ((MainApplication)diy).O.O(GDN.O(111205));
				bwo.O = GDN.O(111176);
				bwo.AN = ((MainApplication)diy).O.O(GDN.O(111205));
			}
			if (bww.SelectedIndex == 0) {
				bwm.O = GDN.O(111228);
				bwm.AN = ((MainApplication)diy).O.O(GDN.O(111261));
				bwo.O = GDN.O(111228);
				bwo.AN = ((MainApplication)diy).O.O(GDN.O(111261));
			}
		}
		private void RN(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
				Close();
			}
		}
		/// <summary>
		/// Empties all twelve port collections, which leaves nothing for the count handlers to
		/// renumber until ports are added again.
		/// </summary>
		private void YN() {
			brs.Clear();
			bsa.Clear();
			bsb.Clear();
			bsc.Clear();
			bry.Clear();
			brx.Clear();
			brw.Clear();
			bru.Clear();
			brt.Clear();
			brv.Clear();
			brz.Clear();
			bsd.Clear();
		}
		/// <summary>
		/// Replaces the ten cell templates with new instances; the source and transformer-impedance
		/// cells are built with true, the others with no arguments.
		/// </summary>
		private void HN() {
			bse = new XGSLabData.db.NetsSource(true);
			bsf = new XGSLabData.db.NetsICS();
			bsg = new XGSLabData.db.NetsIVS();
			bsh = new XGSLabData.db.NetsLine();
			bsi = new XGSLabData.db.NetsTransformer();
			bsj = new XGSLabData.db.NetsTransformer3W();
			bsk = new XGSLabData.db.NetsLongImp();
			bsl = new XGSLabData.db.NetsTransImp(true);
			bsm = new XGSLabData.db.NetsCable();
			bsn = new XGSLabData.db.NetsHybrid();
		}
	}
}
