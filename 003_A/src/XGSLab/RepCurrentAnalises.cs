/*
 * Builds a report of current graphs, preceded in the XGSLabG module by a localized table of
 * electrode results. SetReportParams must run after construction: it applies the base parameters,
 * fills or hides the title area, then places the graphs below the table. The table is rebuilt in
 * code from the electrodes in the shared variables, replacing the designer's placeholder row.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using XGSLab.Classes;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLab
{
    public partial class RepCurrentAnalises : ReportsTemplate
    {

        public RepCurrentAnalises()
        {
            InitializeComponent();


        }

        public RepCurrentAnalises(XGSLabGlobals.XGSLabVariables p)
            : base(p)
        {
            InitializeComponent();
        }


        public override void SetReportParams(object p)
        {

            base.SetReportParams(p);

            zbReportDescription.Visible = false;

            // Only XGSLabG gets the localized titles and electrode table; every other module hides
            // the table and both labels.
            if (variables.Module == XGSLabModule.XGSLabG)
            {
                label1.Text = ((XGSLabPublicParameters)variables).Language.GetValue("reporttablemeasurements");
                label1.Bookmark = ((XGSLabPublicParameters)variables).Language.GetValue("reporttablemeasurements");
                label2.Text = ((XGSLabPublicParameters)variables).Language.GetValue("surface");

                string groupTitle = ((XGSLabPublicParameters)variables).Language.GetValue("groupelectrodes") + ".";
                SetReportElectrodesGroups(groupTitle);
            }
            else
            {
                lineTable.Visible = false;
                label1.Visible = false;
                label2.Visible = false;
            }

            // The graphs start 20 units below the table's bottom edge and are laid out in two
            // columns.
            SetReport(new System.Drawing.PointF(printLeftMargin, lineTable.LocationF.Y + lineTable.SizeF.Height + 20), new SizeF(printWidth, printHeight), 2);

        }

        public void SetReportElectrodesGroups(string groupTitle)
        {
            Font boldFont = new Font("Arial", 10f, FontStyle.Bold);
            Font regularFont = new Font("Arial", 10f, FontStyle.Regular);
            // Each comma-separated piece becomes one bold header cell, so "A,B,C." gives three
            // headers: "A", "B" and "C." with the appended period on the last.
            string[] titles = groupTitle.Split(new char[] { ',' });
            float rowHeight = 25f;

            XRTable table = lineTable;
            table.BeginInit();
            // Clearing first drops the designer's placeholder row so only code-built rows remain.
            table.Rows.Clear();
            table.Borders = BorderSide.All;

            XRTableRow row = new XRTableRow();
            row.HeightF = rowHeight;
            for (int i = 0; i < titles.Length; i++)
            {
                AddCell(row, boldFont, titles[i]);
            }
            table.Rows.Add(row);

            // The electrode analysis is created on first use and kept in the variables for later
            // calls.
            if (variables.ElectrodesEx == null)
                variables.ElectrodesEx = new ElectrodesAnalysisClass(variables);

            foreach (Electrodes electrode in variables.ElectrodesEx.Electrodes)
            {
                row = new XRTableRow();
                row.HeightF = rowHeight;

                // Outside XGSLabG the row is still added but gets no cells.
                if (variables.Module == XGSLabModule.XGSLabG)
                {
                    AddCell(row, regularFont, electrode.NumElectrode.ToString("0"));
                    AddCell(row, regularFont, electrode.J.ToString("#,##0.##0"));
                    AddCell(row, regularFont, electrode.PhiJ.ToString("#,##0.##0"));
                    AddCell(row, regularFont, electrode.U.ToString("#,##0.##0"));
                    AddCell(row, regularFont, electrode.PhiU.ToString("#,##0.##0"));
                }

                table.Rows.Add(row);
            }

            table.EndInit();
        }

        public XRTableCell AddCell(XRTableRow row, Font font, string text, float width = 0f)
        {
            XRTableCell cell = new XRTableCell();
            cell.Font = font;
            cell.Text = text;
            cell.Padding = new PaddingInfo(2, 2, 2, 2);

            // A width of zero, the default, leaves the cell width to the table's own layout.
            if (width > 0f)
                cell.WidthF = width;

            row.Cells.Add(cell);
            return cell;
        }

        private void SetReport(PointF point, SizeF size, int columns)
        {
            // Only graphs of the Current type are passed on to the base layout overload.
            List<GraphData> graphs = variables.Graphs.Where(g => g.GraphType == EnumerationGraph.Current).ToList();
            SetReport(graphs, point, size, columns);
        }


    }
}
