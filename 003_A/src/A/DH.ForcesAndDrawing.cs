/*
 * Computes the weight and electromagnetic forces on a selected conductor section and shows them in
 * the form's editors. It draws the pieces of the section schematic on the shared graphics object
 * O: support, cross-section, force legs, reference axes and centre line. It also builds the text
 * rows of a report from the form's captions and values. KN and YN project 3D vectors onto the same
 * two axes: horizontal is perpendicular to SupportVersor and the section's mean direction, and
 * vertical is perpendicular to both. Each report row is a label cell, an optional unit, and a
 * value cell, closed by D.OpenXmlContentDelimiter and VL.UN().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using static System.FormattableString;
using OP = XGSLabData.Properties.Resources;
using U3 = A.XL;
namespace A
{
    public partial class DH : CD
    {
        /// <summary>
        /// Fills DLforce with the horizontal and vertical magnitudes of the conductor weight over
        /// the span, then writes them, multiplied by SubCond_ns, into bzu and FN. It changes
        /// nothing when no mechanical data is selected or the span is negative.
        /// </summary>
        private void KN()
        {
            if (MechDataDbSelected == null || DistSupports_lm < 0) return;
            // The weight points along +Z. For example, Mm 2 and DistSupports_lm 10 give 2 × 10 ×
            // 9.81 = 196.2.
            Vector3 weight = new Vector3(0, 0, (float)(MechDataDbSelected.Mm * DistSupports_lm * 9.81));

            // Without XGSA_FD_Force the whole weight counts as vertical, so DLforce becomes (0,
            // weight) and no projection is made.
            if (XGSA_FD_Force == null)
            {
                DLforce[0] = 0.00;
                DLforce[1] = weight.Z;
                bzu.Value = SubCond_ns * DLforce[0];
                FN.Value = SubCond_ns * DLforce[1];
                return;
            }

            // Subtracting the axial part leaves only the weight across the conductor. The removal
            // is exact when MeanDir3D has unit length.
            float axial = Vector3.Dot(weight, selectedFstruct_EMEff.MeanDir3D);
            weight -= selectedFstruct_EMEff.MeanDir3D * axial;

            // Vector3.Normalize yields NaN components when SupportVersor is parallel to the mean
            // direction, because the cross product is then zero.
            Vector3 horizontal = Vector3.Cross(SupportVersor, selectedFstruct_EMEff.MeanDir3D);
            horizontal = Vector3.Normalize(horizontal);

            // This completes a right-handed frame with the conductor direction and the horizontal
            // axis.
            Vector3 vertical = Vector3.Cross(selectedFstruct_EMEff.MeanDir3D, horizontal);
            vertical = Vector3.Normalize(vertical);

            // Only magnitudes are kept; the sign of each component is dropped.
            DLforce[0] = System.Math.Abs(Vector3.Dot(weight, horizontal));
            DLforce[1] = System.Math.Abs(Vector3.Dot(weight, vertical));

            bzu.Value = SubCond_ns * DLforce[0];
            FN.Value = SubCond_ns * DLforce[1];
        }

        /// <summary>
        /// Resets the conductor-selection part of the form. Whatever enable is, the four layout
        /// items and check editors are hidden and disabled, with only ceu checked. The other label
        /// and editor pairs are switched through the BVN overloads. When enabling, it refills the
        /// lists, resets cai, cak and caj, and rebinds cei, ceg and ceh to diy.EMagnForcesResults
        /// before calling KN(null, null).
        /// </summary>
        private void BN(bool enable = true)
        {

            cew.Visibility = LayoutVisibility.Never;
            cex.Visibility = LayoutVisibility.Never;
            cey.Visibility = LayoutVisibility.Never;
            cfc.Visibility = LayoutVisibility.Never;

            RJ.Visibility = LayoutVisibility.Never;
            VJ.Visibility = LayoutVisibility.Never;
            QJ.Visibility = LayoutVisibility.Never;
            BJ.Visibility = LayoutVisibility.Never;

            ceu.Visible = false;
            cev.Visible = false;
            cfa.Visible = false;
            cfb.Visible = false;

            cew.Enabled = false;
            cex.Enabled = false;
            cey.Enabled = false;
            cfc.Enabled = false;

            ceu.Enabled = false;
            cev.Enabled = false;
            cfa.Enabled = false;
            cfb.Enabled = false;

            // Of the four check editors, only ceu is left checked.
            ceu.Checked = true;
            cev.Checked = false;
            cfa.Checked = false;
            cfb.Checked = false;

            BVN.AN(chg, chh, enable);

            BVN.NN(cfh, cfg, enable);

            BVN.AN(cfk, cfl, enable);
            BVN.AN(null, cgj, enable);
            BVN.AN(bzz, cfx, enable);
            BVN.AN(cae, cfy, enable);
            BVN.AN(caf, cfz, enable);

            BVN.O(ceg, cec, enable);
            BVN.O(ceh, ced, enable);
            BVN.O(cei, cee, enable);

            cfe.Enabled = enable;
            cff.Enabled = enable;
            cfr.Enabled = enable;

            cfi.Enabled = enable;
            cfw.Enabled = enable;

            cft.Enabled = enable;
            cfu.Enabled = enable;
            cfv.Enabled = enable;

            BVN.AN(cai, (LabelControl)null, enable);
            BVN.AN(cak, (LabelControl)null, enable);
            BVN.AN(caj, (LabelControl)null, enable);

            cef.Enabled = enable;

            if (enable)
            {
                MainWindow.DetailPanel.PopulateComboConductorList(ceg, ceh);
                // Conductors has no LengthUnit/Name (another schema): the list is the conductor tags
                // (what cei's CondTag binding shows), sorted, as the project panel's tag list.
                List<string> conductorNames = YB.ksq(diy).OrderBy(conductor => conductor.Tag).
                    Select(conductor => conductor.Tag).Distinct().ToList();

                BVN.O(cei, conductorNames, true);

                ceu.Checked = true;
                cev.Checked = false;
                cfa.Checked = false;
                cfb.Checked = false;

                cai.Value = 0.0;
                cak.Value = 0.0;
                // caj defaults to 1.0. For English projects that 1.0 is first passed through
                // ImperialConversion.O with true.
                caj.Value = ProjUnit == ProjectUnits.English ? ImperialConversion.O(1.00, true) : 1.0;

                // Bindings are cleared first because WinForms throws ArgumentException when a
                // second binding targets the same Text property, which would happen each time BN
                // runs with enable set.
                cei.DataBindings.Clear();
                ceh.DataBindings.Clear();
                ceg.DataBindings.Clear();

                cei.DataBindings.Add("Text", diy.EMagnForcesResults, nameof(diy.EMagnForcesResults.CondTag));
                ceg.DataBindings.Add("Text", diy.EMagnForcesResults, nameof(diy.EMagnForcesResults.CondDescription));
                Binding binding = ceh.DataBindings.Add("Text", diy.EMagnForcesResults,
                    nameof(diy.EMagnForcesResults.CondMat));
                KN(null, null);
            }
        }

        /// <summary>
        /// Enables or disables the six label and editor pairs of the other input group through BVN.
        /// Unlike BN, it changes no values or bindings.
        /// </summary>
        private void PN(bool enable = true)
        {
            BVN.NN(bzw, cde, enable);
            BVN.AN(bzv, cdc, enable);
            BVN.AN(cdg, ccy, enable);
            BVN.O(null, cgk, enable);
            BVN.O(null, cgl, enable);
            BVN.O(cdh, ccw, enable);
        }

        /// <summary>
        /// Projects the selected section's mean 3D force onto the same horizontal and vertical axes
        /// as KN. It keeps the absolute components in SectionForce, shows them in cae and caf, and
        /// shows their vector length in bzz. For example, components 3 and 4 give bzz 5. For
        /// English projects both components are first multiplied by ImperialConversion.UN(1).
        /// </summary>
        private void YN()
        {
            SectionForce = Vector2.Zero;

            Vector3 horizontal = Vector3.Cross(SupportVersor, selectedFstruct_EMEff.MeanDir3D);
            horizontal = Vector3.Normalize(horizontal);

            Vector3 vertical = Vector3.Cross(selectedFstruct_EMEff.MeanDir3D, horizontal);
            vertical = Vector3.Normalize(vertical);

            float unitFactor = 1;
            if (ProjUnit == ProjectUnits.English)
            {
                unitFactor = ImperialConversion.UN(unitFactor);
            }

            float horizontalForce = unitFactor * Vector3.Dot(selectedFstruct_EMEff.MeanForce3D, horizontal);
            float verticalForce = unitFactor * Vector3.Dot(selectedFstruct_EMEff.MeanForce3D, vertical);

            SectionForce = new Vector2(Math.Abs(horizontalForce), Math.Abs(verticalForce));
            chg.Text = selectedFstruct_EMEff.Tag;
            // Invariant formatting keeps the CiD text independent of the user's culture settings.
            cfh.Text = Invariant($"{selectedFstruct_EMEff.CiD}");
            cfk.Text = selectedFstruct_EMEff.MeanCondCurr.ToString("0.00");
            cae.Value = SectionForce.Value.X;
            caf.Value = SectionForce.Value.Y;
            bzz.Value = SectionForce.Value.Length();
        }
        
        private Font EMEffFont =>cjc;

        /// <summary>
        /// The brush's colour is overwritten with interface colour 23 and stays that way after the
        /// call.
        /// </summary>
        private void RN(SolidBrush brush, int x, int y, int width, int height)
        {
            brush.Color = diy.Settings.InterfaceColors[23];
            this.O.FillRectangle(brush, x, y, width, height);
        }
       
        /// <summary>
        /// Draws the support triangle, with its tip at (x, top) and its base at bottom, filled with
        /// interface colour 20. It then draws a magenta arrow from bottom up a third of the height.
        /// The cfi caption, minus OP.Js_Jz, is written to the right as a label. Because (int)scaleX
        /// is taken before doubling, scaleX 2.7 gives a half-width of 4 pixels.
        /// </summary>
        private void RN(SolidBrush brush, Pen pen, int x, int top, int bottom, double scaleX, double scaleY)
        {
            Point[] head =
            {
                new Point(x, top),
                new Point(x - (int)scaleX * 2, bottom),
                new Point(x + (int)scaleX * 2, bottom),
            };
            brush.Color = diy.Settings.InterfaceColors[20];
            this.O.FillPolygon(brush, head);

            Pen arrowPen = new Pen(Color.Magenta, 2.0f);
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(4.0f, 6.0f);
            arrowPen.CustomEndCap = arrowCap;

            this.O.DrawLine(arrowPen, x, bottom, x, bottom - (bottom - top) / 3);
            string label = ((BaseLayoutItem)cfi).Text;
            label = label.Replace(OP.Js_Jz, "");
            label = label.Trim();
            brush.Color = Color.Black;
            // The label box is 18 scale units wide and high, placed a fifth of the height above
            // bottom.
            this.O.DrawString(label, EMEffFont, brush, new RectangleF(x + 15, bottom - (bottom - top) / 5, (float)(18 * scaleX),
                (float)(18 * scaleY)));
        }

        /// <summary>
        /// Draws the conductor cross-section in gold. Hollow-rectangular and tubular types go to
        /// XEX.AN, with a second size of 1.5·scaleY when Thickn is set. Other types go to XEX.NN as
        /// a 5 by 2 unit shape, turned upright when RectB &lt; RectH, with a 0.5·scaleY thickness
        /// when Thickn is set.
        /// </summary>
        private void RN(SolidBrush brush, Pen pen, int x, int y, double scaleX, double scaleY)
        {
            pen.Color = Color.Gold;
            brush.Color = pen.Color;
            int labelOffset;
            double width, height, thickness;
            if (MechDataDbSelected.CrossSecTypeSelected ==
                XGSLabMech.CableMechSection.CrossSectionType.HollowRectangular ||
                MechDataDbSelected.CrossSecTypeSelected == XGSLabMech.CableMechSection.CrossSectionType.Tubular)
            {
                labelOffset = (int)(2 * scaleY);
                if (MechDataDbSelected.Thickn != null)
                {
                    XEX.AN(x, y, brush, this.O, 2 * scaleY, 1.5 * scaleY);
                }
                else
                {
                    XEX.AN(x, y, brush, this.O, 2 * scaleY);
                }
            }
            else
            {
                // Each size is truncated to int before being stored as a double. For example,
                // scaleX 3.3 gives a width of 16, not 16.5.
                width = (int)(5 * scaleX);
                height = (int)(2 * scaleY);
                thickness = (int)(0.5 * scaleY);
                if (MechDataDbSelected.RectB < MechDataDbSelected.RectH)
                {
                    width = (int)(2 * scaleX);
                    height = (int)(5 * scaleY);
                }

                labelOffset = (int)(3 * scaleY);
                if (MechDataDbSelected.Thickn != null)
                {
                    XEX.NN(x, y, brush, this.O, width, height, thickness);
                }
                else
                {
                    XEX.NN(x, y, brush, this.O, width, height);
                }
            }

            brush.Color = Color.Black;
            // The sub-conductor count is written only when there is more than one. labelOffset
            // moves it further left for the rectangular shapes.
            if (MechDataDbSelected.SubCondNum > 1)
            {
                this.O.DrawString($"{OP.NZ_SubCondNum}{MechDataDbSelected.SubCondNum}", EMEffFont, brush,
                    x - labelOffset - 20, y + 20);
            }
        }

        /// <summary>
        /// Uses the same XEX.AN call as the tubular case with Thickn set, always passing both
        /// sizes.
        /// </summary>
        private void RN(SolidBrush brush, Pen pen, int x, int y, double scale)
        {
            pen.Color = Color.Gold;
            brush.Color = pen.Color;
            XEX.AN(x, y, brush, this.O, 2 * scale, 1.5 * scale);
        }

        /// <summary>
        /// Draws the dashed red X and Y legs of the side A or side B resultant at (x, y), followed
        /// by a text with Fx and Fy in project units.
        /// </summary>
        private void RN(SolidBrush brush, Pen pen, int x, int y, double length, bool sideA = true)
        {
            Pen arrowPen = new Pen(pen.Color, 3.0f);
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(4.0f, 6.0f);
            arrowPen.CustomEndCap = arrowCap;

            // Both sides are scaled by the larger resultant so the longer arrow is exactly length
            // and the two sides stay comparable. If both resultants are zero, scale is zero and
            // the legs collapse onto the origin.
            double totalA = Math.Sqrt(FxxTot_A * FxxTot_A + FyyTot_A * FyyTot_A);
            double totalB = Math.Sqrt(FxxTot_B * FxxTot_B + FyyTot_B * FyyTot_B);
            double maxTotal = Math.Max(totalA, totalB);
            // For example, with side A forces (3, 4) and side B forces of zero, totalA is 5, so
            // length 100 gives scale 20 and legs of 60 and 80 pixels.
            double scale = maxTotal > 0 ? length / maxTotal : 0;

            float endX, endY;
            double forceX = FxxTot_A;
            double forceY = FyyTot_A;
            if (!sideA)
            {
                forceX = FxxTot_B;
                forceY = FyyTot_B;
            }

            arrowPen.Color = Color.Red;
            arrowPen.DashStyle = DashStyle.Dash;
            arrowPen.Width = 1.0f;

            // Each leg is drawn toward both the negative and positive directions, so it looks
            // symmetric about the origin. The ±6 extends the vertical leg past the computed end,
            // and the positive ends are reused to place the X and Y labels.
            endX = x - (float)(scale * forceX);
            endY = y + (float)(scale * forceY);
            this.O.DrawLine(arrowPen, x, y, endX, y);
            this.O.DrawLine(arrowPen, x, y, x, endY + 6);

            endX = x + (float)(scale * forceX);
            endY = y - (float)(scale * forceY);
            this.O.DrawLine(arrowPen, x, y, endX, y);
            this.O.DrawLine(arrowPen, x, y, x, endY - 6);

            brush.Color = Color.Black;
            this.O.DrawString("X", EMEffFont, brush, endX, y);
            this.O.DrawString("Y", EMEffFont, brush, x, endY - EMEffFont.Height);

            // ProjUnit is re-read from the settings text diy.Settings.FN. Enum.Parse throws if
            // that text names no ProjectUnits member.
            ProjUnit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);

            // The conversion applies only to the printed numbers. The legs were already drawn from
            // the unconverted values.
            if (ProjUnit == ProjectUnits.English)
            {
                forceX = ImperialConversion.XN(forceX);
                forceY = ImperialConversion.XN(forceY);
            }

            string unitText = D.OpenXmlContentDelimiter + ((BaseLayoutItem)cgx).Text;

            string text = $"Fx = " + forceX.ToString("0.00");
            text = text + unitText.Replace(OP.Js_Jy, "").Replace("/*", "");
            text = text + OP.Js_Ju;
            text = text + $", Fy = " + forceY.ToString("0.00");
            text = text + unitText.Replace(OP.Js_Jy, "").Replace("/*", "");
            text = text + OP.Js_Ju;

            StringFormat format = new StringFormat();

            this.O.DrawString(text, EMEffFont, brush, x + 10, (float)(y + scale * forceX), format);
        }

        /// <summary>
        /// Draws the gray dashed reference axes through (x, y). Step is length / 5, so X extends 4
        /// steps and Y 3 steps each way; length 100 gives 80 and 60 pixels.
        /// </summary>
        private void VN(SolidBrush brush, Pen pen, int x, int y, double length)
        {
            double divisions = 5;
            double step = length / divisions;

            Pen axisPen = new Pen(Color.Gray, 3.0f);
            AdjustableArrowCap arrowCap = new AdjustableArrowCap(4.0f, 6.0f);
            axisPen.CustomEndCap = arrowCap;

            axisPen.DashStyle = DashStyle.Dash;
            axisPen.Width = 1.0f;
            axisPen.Color = Color.DarkGray;

            float endX = x - (float)(step * 4);
            float endY = y + (float)(step * 3);
            this.O.DrawLine(axisPen, x, y, endX, y);
            this.O.DrawLine(axisPen, x, y, x, endY);

            endX = x + (float)(step * 4);
            endY = y - (float)(step * 3);
            this.O.DrawLine(axisPen, x, y, endX, y);
            this.O.DrawLine(axisPen, x, y, x, endY);

            brush.Color = Color.Black;
            this.O.DrawString("X", EMEffFont, brush, endX, y);
            // The Y label's vertical position is 0.9 × endY, scaled toward the top of the surface
            // rather than toward y.
            this.O.DrawString("Y", EMEffFont, brush, x, 0.9f * endY);
        }

        /// <summary>
        /// Draws the dash-dot centre line from (x, y) along cja, each component scaled per axis. It
        /// reaches 5 units forward or 7 units backward. The pen passed in keeps the new colour,
        /// width and dash pattern after the call.
        /// </summary>
        private void RN(Pen pen, int x, int y, double scaleX, double scaleY, bool forward = true)
        {
            pen.Color = Color.Black;
            pen.DashStyle = DashStyle.DashDot;
            pen.Width = 2.0f;
            pen.DashPattern = new float[] { 10, 5, 1, 5 };

            float startX, startY, endX, endY;
            if (forward)
            {
                startX = x;
                startY = y;
                endX = x + (float)(5 * cja[0] * scaleX);
                endY = y + (float)(5 * cja[1] * scaleY);
            }
            else
            {
                startX = x;
                startY = y;
                endX = x - (float)(7 * cja[0] * scaleX);
                endY = y - (float)(7 * cja[1] * scaleY);
            }

            this.O.DrawLine(pen, startX, startY, endX, endY);
        }

        /// <summary>
        /// Finds where the line through the origin point with direction cja meets x = targetX. It
        /// stores in cjb the vertical distance from originY to that point, less 2·margin, with each
        /// part truncated to int. For example, cja (1, 2), origin (0, 100), targetX 10 and margin 5
        /// give targetY 120 and cjb = 100 − 120 − 10 = −30.
        /// </summary>
        private void RN(int originX, int originY, int targetX, double margin)
        {
            double slope = cja[1] / cja[0];
            double intercept = originY - slope * originX;
            double targetY = slope * targetX + intercept;
            cjb = originY - (int)targetY - (int)(2 * margin);
        }

        /// <summary>
        /// Builds the report lines in display order. Blank rows separate the groups. The middle
        /// block depends on cfm: index 0 reports one input group, and any other index reports the
        /// section-force group. kvi supplies the mechanical data.
        /// </summary>
        private List<string> kvh()
        {
            List<string> rows = new List<string>();

            string line;
            // A blank row is two empty cells, each closed by the content delimiter and VL.UN().
            string blankRow = Invariant($"{D.OpenXmlContentDelimiter}") +
                        VL.UN() +
                        Invariant($"{D.OpenXmlContentDelimiter}") +
                        VL.UN();
            rows.Add(blankRow);
            line = Invariant($"{D.OpenXmlCellDelimiter}") +
                 VL.UN() +
                 cfs.Text +
                 VL.UN();
            rows.Add(line);

            rows.Add(blankRow);
            rows.Add(RN(cgc, chi));
            rows.Add(RN(cgd, cge, cgn));
            rows.Add(blankRow);

            rows.Add(RN(cfn, cfm));
            rows.Add(blankRow);

            if (cfm.SelectedIndex == 0)
            {
                rows.Add(RN(ccw, cdh));
                rows.Add(RN(ccy, cdg, cgk));
                rows.Add(RN(cdc, bzv, cgl));
            }
            else
            {
                rows.Add(RN(chh, chg));
                rows.Add(RN(cfg, cfh));
                rows.Add(RN(cfl, cfk, cgj));
                rows.Add(RN(cfx, bzz, cft));
                rows.Add(RN(cfy, cae, cfu));
                rows.Add(RN(cfz, caf, cfv));
            }

            rows.Add(blankRow);

            // The verdict text comes from a resource chosen by cdi.Checked, passed through diy's
            // O.O lookup, then placed after cda's caption.
            if (cdi.Checked)
            {
                line = ((MainApplication)diy).O.O(OP.NZ_Conductor_ok);
            }
            else
            {
                line = ((MainApplication)diy).O.O(OP.NZ_Conductor_ko);
            }
            line = cda.Text + VL.UN() + line + VL.UN();

            rows.Add(line);
            rows.Add(RN(cdj, cdl));
            rows.Add(RN(cdk, cdm));
            rows.Add(blankRow);

            rows.Add(RN(cdo, cdp));
            rows.Add(RN(cdq, cdr));
            rows.Add(RN(cek, caa, cgq));
            rows.Add(RN(cds, cdt));

            rows.AddRange(kvi());

            rows.Add(blankRow);

            // The sub-conductor rows appear only when SubCond_ns is greater than one, and the cgf
            // rows only when cgf is checked.
            if (SubCond_ns > 1)
            {
                rows.Add(RN(cdv, bzx, cgo));
                rows.Add(RN(cdw, cdx));
                rows.Add(RN(cdy, cdz));
                rows.Add(RN(cea, bzy, cgp));
                rows.Add(blankRow);
            }

            if (cgf.Checked)
            {
                rows.Add(RN(caw, bzu, cgr));
                rows.Add(RN(cej, FN, cgs));
                rows.Add(RN(cbq, EN, cgt));
                rows.Add(blankRow);
            }

            rows.Add(RN(cdu, CN, cgu));

            rows.Add(RN(cfp, cag, cgv));
            rows.Add(RN(ceb, cah, cgw));
            rows.Add(blankRow);

            rows.Add(RN(caq, cas, chb));
            rows.Add(RN(cgi, cgh));

            rows.Add(RN(car, cat));
            rows.Add(RN(cen, cab, chc));
            rows.Add(RN(cau, AN, chd));
            rows.Add(RN(cav, bzt, che));
            rows.Add(RN(cbu, XN, chf));

            // The same ok or ko lookup as above, this time chosen by ConductorWithstand.
            if (ConductorWithstand)
            {
                line = ((MainApplication)diy).O.O(OP.NZ_Conductor_ok);
            }
            else
            {
                line = ((MainApplication)diy).O.O(OP.NZ_Conductor_ko);
            }
            line = cbv.Text + VL.UN() + line + VL.UN();
            rows.Add(line);
            rows.Add(blankRow);

            rows.Add(RN(cax, NN, cgx));
            rows.Add(RN(cbw, UN, cgy));

            rows.Add(RN(ceo, cac, cgz));
            rows.Add(RN(cep, cad, cha));

            return rows;
        }
        /// <summary>
        /// Formats one report row: label, delimiter, optional unit caption, VL.UN(), then value,
        /// delimiter, VL.UN(). Without a unit, the unit part is empty but the row keeps the same
        /// shape.
        /// </summary>
        private string RN(BaseControl label, BaseControl value, EmptySpaceItem unit = null)
        {
            if (unit == null)
            {
                return $"{label.Text}{D.OpenXmlContentDelimiter}{VL.UN()}" +
                       $"{value.Text}{D.OpenXmlContentDelimiter}{VL.UN()}";
            }

            return $"{label.Text}{D.OpenXmlContentDelimiter}{unit.Text}{VL.UN()}" +
                   $"{value.Text}{D.OpenXmlContentDelimiter}{VL.UN()}";
        }
        /// <summary>
        /// Same row layout as the BaseControl overload. Only the label's type differs.
        /// </summary>
        private string RN(EmptySpaceItem label, BaseControl value, EmptySpaceItem unit = null)
        {
            if (unit == null)
            {
                return $"{label.Text}{D.OpenXmlContentDelimiter}{VL.UN()}" +
                       $"{value.Text}{D.OpenXmlContentDelimiter}{VL.UN()}";
            }

            return $"{label.Text}{D.OpenXmlContentDelimiter}{unit.Text}{VL.UN()}" +
                   $"{value.Text}{D.OpenXmlContentDelimiter}{VL.UN()}";
        }

        /// <summary>
        /// Returns the mechanical-data rows. For English projects, each value is multiplied by the
        /// result of passing 1 to the matching ImperialConversion method, and each unit resource is
        /// switched to match.
        /// </summary>
        private List<string> kvi()
        {
            List<string> rows = new List<string>();
            string separator = Invariant($"{D.OpenXmlContentDelimiter}") +
                        VL.UN() +
                        Invariant($"{D.OpenXmlContentDelimiter}");
            bool english = ProjUnit == ProjectUnits.English;
            string lengthUnit = english ? OP.DE_len_in : OP.SI_len_mm;
            string areaUnit = english ? OP.DE_sect_mm2 : OP.SI_sect_mm2;
            string densityUnit = english ? OP.DE_density_lbin3 : OP.SI_density_kgm3;
            string stressUnit = english ? OP.DE_mass_Nmm2 : OP.SI_mass_Nmm2;
            double lengthFactor = english ? ImperialConversion.AN(1) : 1;
            double areaFactor = english ? ImperialConversion.NN(1) : 1;
            double densityFactor = english ? ImperialConversion.EN(1, true) : 1;
            double stressFactor = english ? ImperialConversion.JN(1, true) : 1;

            // A section with Dext gets one diameter row; otherwise RectB and RectH each get a row.
            // The cast to double throws if the chosen value is null.
            if (MechDataDbSelected.Dext != null)
            {
                // Lengths are multiplied by 1000. For example, Dext 0.03 with factor 1 passes 30
                // to U3.O.
                rows.Add(OP.NZ_eqDia + lengthUnit + separator + U3.O(lengthFactor * (double)MechDataDbSelected.Dext * 1000, 2) + separator);
            }
            else
            {
                rows.Add(OP.NZ_eqDia_datum_1 + lengthUnit + separator + U3.O(lengthFactor * (double)MechDataDbSelected.RectB * 1000, 2) + separator);
                rows.Add(OP.NZ_eqDia_datum_3 + lengthUnit + separator + U3.O(lengthFactor * (double)MechDataDbSelected.RectH * 1000, 2) + separator);
            }

            if (MechDataDbSelected.Thickn != null)
            {
                rows.Add(((MainApplication)diy).O.O(OP.NZ_eqDia_datum_2) + lengthUnit + separator + U3.O(lengthFactor * (double)MechDataDbSelected.Thickn * 1000, 2) +
                      separator);
            }

            rows.Add(OP.NZ_crossSectArea + areaUnit + separator + U3.O(areaFactor * MechDataDbSelected.SecArea, 2) + separator);
            // The clearance row appears only when Clearance is set and there is more than one
            // sub-conductor.
            if (MechDataDbSelected.Clearance != null)
            {
                if (MechDataDbSelected.SubCondNum > 1)
                {
                    rows.Add(OP.NZ_dropInterEgs + lengthUnit + separator +
                          U3.O(lengthFactor * (double)MechDataDbSelected.Clearance * 1000, 2) + separator);
                }
            }

            rows.Add(OP.NZ_SpecificWeight + densityUnit + separator + U3.O(densityFactor * MechDataDbSelected.Mm, 2) + separator);
            rows.Add(OP.NZ_YieldingPoint + stressUnit + separator + U3.O(stressFactor * MechDataDbSelected.YieldPointStress, 2) + separator);
            rows.Add(OP.NZ_Emodulus + stressUnit + separator + U3.O(stressFactor * MechDataDbSelected.E, 2) + separator);

            return rows;
        }

        /// <summary>
        /// Matches an EMEffects entry whose Code equals chi's current text exactly, using a
        /// case-sensitive ordinal string comparison.
        /// </summary>
        private bool kvj(EMEffects effect)
        {
            return effect.Code == chi.Text;
        }

        /// <summary>
        /// Performs the same test as kvj.
        /// </summary>
        private bool VN(EMEffects effect)
        {
            return effect.Code == chi.Text;
        }

        /// <summary>
        /// Returns (1 − (1 − 2t/D)³) / (1 − (1 − 2t/D)⁴) for outer diameter D and thickness t. For
        /// example, D 10 and t 1 give 0.488 / 0.5904 ≈ 0.827. A thickness of D/2 gives exactly 1,
        /// and t = 0 gives 0/0, which is NaN.
        /// </summary>
        internal static double VN(double outerDiameter, double thickness)
        {
            double numerator = 1 - Math.Pow(1 - 2 * thickness / outerDiameter, 3);
            double denominator = 1 - Math.Pow(1 - 2 * thickness / outerDiameter, 4);
            return numerator / denominator;
        }
    }
}
