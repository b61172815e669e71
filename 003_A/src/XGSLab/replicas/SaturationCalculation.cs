/*
 * Builds a DevExpress report page with two tables for every NetsCell in the project database.
 * SetReplicaTitle sets the title label and then calls CreateReport. For each cell, GetColumnsTable
 * or GetItemColumnsTable picks three comma-separated lists by the cell's IDType: property names,
 * header texts and number formats. A CreateTable overload then fills an XRTable from those lists.
 * The single-entity overload builds a header row and one value row, and the list overload builds a
 * header row and one row per item. A running vertical offset stacks all tables down the Detail
 * band, and a page break follows the last one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XGSLab.K;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes;
using XGSLabData.db;

namespace XGSLab.replicas
{
    /// <summary>
    /// 饱和度测算表
    /// </summary>
    public class SaturationCalculation : ReplicaXtraReport
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XRLabel lblReplicaName;
        private XRLabel lblReplicaCode;
        SoilZoneItems item = new SoilZoneItems();
        /// <summary>
        /// Parameterless constructor that only runs the designer layout, with no project attached.
        /// </summary>
        public SaturationCalculation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The project is passed to the base class, and later reads of Project.Project.ctx and
        /// Project.Results depend on it.
        /// </summary>
        public SaturationCalculation(XGSReportProject xtraProject) : base(xtraProject)
        {
            InitializeComponent();
            // Hides the top margin band for reports built with a project, even though
            // InitializeComponent gives it a height of 123.
            TopMargin.Visible = false;
        }
        public override void SetReplicaTitle(object title)
        {
            // The base title logic runs first, and the label text and bookmark are then replaced
            // by the same looked-up string.
            base.SetReplicaTitle(title);
            lblReplicaName.Text = XGSStatus.Get(14741);
            lblReplicaName.Bookmark = XGSStatus.Get(14741);
            // Setting the title also generates every table, so each call adds another full set of
            // tables to the report.
            CreateReport();
        }
        /// <summary>
        /// 产生报表
        /// </summary>
        public void CreateReport()
        {
            // Vertical offset in report units; tables start at 70 to leave room for the title
            // label placed at y=10 by InitializeComponent.
            float height = 70;
            // Walks every NetsCell in the context, and each cell yields a cell-level table
            // followed by an item-level table.
            foreach (NetsCell ncell in Project.Project.ctx.NetsCell)
            {
                //网元信息
                #region

                XRTable xrTable1 = findNewTable(new PointF(0, height), new SizeF(750, 25), ncell.Name);
                string pr, lb, dr;
                // The three out strings are reused for the item table below, overwritten by
                // GetItemColumnsTable.
                this.GetColumnsTable(ncell, out pr, out lb, out dr);
                // Passing the NetsCell picks the single-entity overload, which yields a header row
                // plus one value row.
                this.CreateTable(pr, lb, dr, xrTable1, ncell);
                // HeightF is read after CreateTable filled the rows. If the table ends up 50 high
                // at offset 70, the item table starts at 70 + 50 + 5 = 125.
                height += xrTable1.HeightF + 5;
                #endregion
                //网元条目信息
                #region

                xrTable1 = findNewTable(new PointF(40, height), new SizeF(710, 25), ncell.Name + XGSStatus.Get(100025));
                // Only the item table gets a light grey border, which sets it apart from the cell
                // table above it.
                xrTable1.BorderColor = System.Drawing.Color.LightGray;
                this.GetItemColumnsTable(ncell, out pr, out lb, out dr);
                // Passing the IList from GetItemInfo picks the list overload, which builds one row
                // per item.
                this.CreateTable(pr, lb, dr, xrTable1, NetsCellHelper.GetItemInfo(ncell));
                // A 20-unit gap after the item table separates this cell's block from the next
                // cell's.
                height += xrTable1.HeightF + 20;
                #endregion
            }
            // The page break sits just below the last table, at the final accumulated offset.
            XRPageBreak pageBreak = this.addPageBreak(new PointF(0, height));
        }
        #region
        /// <summary>
        /// 表信息
        /// </summary>
        /// <param name="strColumns">属性栏</param>
        /// <param name="strNames">汉字名称栏</param>
        /// <param name="strDigit">保留位数栏</param>
        /// <param name="table">表</param>
        /// <param name="entity">实体信息</param>
        public void CreateTable(string strColumns, string strNames, string strDigit, XRTable table, NetsCell entity)
        {

            // The header font is bold and the value font is regular; both use the same family and
            // 9-point size.
            Font trueTypeFont1 = new Font(GlobalStatus.Get(25917), 9F, FontStyle.Bold);
            Font trueTypeFont2 = new Font(GlobalStatus.Get(25917), 9F, FontStyle.Regular);
            // All three lists are split on commas and matched by position. Only the property names
            // are trimmed, so " Name" becomes "Name" before reflection lookup, while header texts
            // and formats keep their spaces.
            string[] names = strNames.Split(',');
            string[] columns = strColumns.Split(',');
            string[] vDigit = strDigit.Split(',');
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = columns[i].Trim();
            }
            float heightF = 25;
            float widthF = 784;

            // BeginInit/EndInit bracket the row edits; every exit path below calls EndInit to keep
            // them paired.
            table.BeginInit();
            // Clearing the rows lets a reused table be rebuilt without duplicate rows.
            table.Rows.Clear();
            table.Borders = DevExpress.XtraPrinting.BorderSide.All;
            // The header row carries the light grey background, and every header text becomes one
            // cell whatever the number of value cells.
            XRTableRow xrTableRow1 = new XRTableRow() { HeightF = heightF, WidthF = widthF, BackColor = Color.LightGray };
            XRTableRow xrTableRow2 = new XRTableRow() { HeightF = heightF };
            // This code creates table rows and cells, and sets their core properties.                 
            for (int n = 0; n < names.Length; n++)
            {
                this.AddCell(xrTableRow1, trueTypeFont1, names[n], 0);
            }
            int valueRow = table.Rows.Add(xrTableRow1);

            // When Project.Results.gei is null, the table is left with its header row only.
            if (Project.Results.gei == null)
            {
                table.EndInit();
                return;
            }

            #region  valueRow2
            // The first four value cells are read straight from the NetsCell through reflection by
            // property name.
            this.AddCell(xrTableRow2, trueTypeFont2, EntityHelper.GetPropValue(entity, columns[0]).ToString(), 0);
            XRTableCell xrTableCell1v = this.AddCell(xrTableRow2, trueTypeFont2, EntityHelper.GetPropValue(entity, columns[1]).ToString(), 0);
            XRTableCell xrTableCell2v = this.AddCell(xrTableRow2, trueTypeFont2, EntityHelper.GetPropValue(entity, columns[2]).ToString(), 0);
            // The fourth property is cast to NetsCellTypeMap, so the cell shows the enum member
            // name rather than its number.
            XRTableCell xrTableCell3v = this.AddCell(xrTableRow2, trueTypeFont2, ((NetsCellTypeMap)EntityHelper.GetPropValue(entity, columns[3])).ToString(), 0);

            // Columns 4 to 13 come from the related item entity, so at most ten extra cells are
            // added and further names are ignored. The loop stops early when fewer columns were
            // listed.
            for (int i = 4; i < 14; i++)
            {
                if (columns.Length <= i) break;
                // The related item is looked up again on each pass. For OSW and unlisted types
                // GetItemObje returns null.
                object itemObj = this.GetItemObje(entity);
                // vDigit must have an entry at every index used here. A non-empty entry is a .NET
                // numeric format, so "0.00" turns 3.14159 into "3.14", and an empty entry uses
                // plain ToString.
                if (vDigit[i] != "")
                {
                    // The unboxing cast requires the property to hold a double when a format is
                    // given.
                    double valued = (double)EntityHelper.GetPropValue(itemObj, columns[i]);
                    XRTableCell xrTableCellv = this.AddCell(xrTableRow2, trueTypeFont2, valued.ToString(vDigit[i]), 0);
                }
                else
                {
                    XRTableCell xrTableCellv = this.AddCell(xrTableRow2, trueTypeFont2, EntityHelper.GetPropValue(itemObj, columns[i]).ToString(), 0);
                }
            }
            // The value row is added only after all its cells exist, so the table is never left
            // with a partial row.
            int valueRow2 = table.Rows.Add(xrTableRow2);
            #endregion
            table.EndInit();
           
        }
        /// <summary>
        /// 表信息
        /// </summary>
        /// <param name="strColumns">属性栏</param>
        /// <param name="strNames">汉字名称栏</param>
        /// <param name="strDigit">保留位数栏</param>
        /// <param name="table">表</param>
        /// <param name="items">实体信息</param>
        public void CreateTable(string strColumns, string strNames,string strDigit, XRTable table, System.Collections.IList items)
        {

            // The list overload mirrors the single-entity one, but every value column is read from
            // each list item instead of from the NetsCell.
            Font trueTypeFont1 = new Font(GlobalStatus.Get(25917), 9F, FontStyle.Bold);
            Font trueTypeFont2 =new Font(GlobalStatus.Get(25917), 9F, FontStyle.Regular);
            string[] names = strNames.Split(',');
            string[] columns = strColumns.Split(',');
            string[] vDigit = strDigit.Split(',');
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = columns[i].Trim();
            }
            float heightF = 25;
            float widthF = 784;

            table.BeginInit();
            table.Rows.Clear();
            table.Borders = DevExpress.XtraPrinting.BorderSide.All;
            // This header row has no background colour of its own, unlike the one in the
            // single-entity overload.
            XRTableRow xrTableRow1 = new XRTableRow() { HeightF = heightF, WidthF = widthF };
            // This code creates table rows and cells, and sets their core properties. 
            for (int n = 0; n < names.Length; n++)
            {
                XRTableCell xrTableCell1 = this.AddCell(xrTableRow1, trueTypeFont1, names[n], 0);
            }
            int valueRow = table.Rows.Add(xrTableRow1);

            // Without results, the header row is still shown and the item rows are skipped.
            if (Project.Results.gei == null)
            {
                table.EndInit();
                return;
            }

            #region  valueRows
            // Every item in the list gets one row of the same height as the header; an empty list
            // leaves the header alone.
            foreach (object t in items)
            {
                XRTableRow xrTableRows = new XRTableRow() { HeightF = heightF };
                #region  

                // The first two columns are always shown unformatted, whatever their vDigit
                // entries hold.
                this.AddCell(xrTableRows, trueTypeFont2, EntityHelper.GetPropValue(t, columns[0]).ToString(), 0);

                XRTableCell xrTableCellv = this.AddCell(xrTableRows, trueTypeFont2, EntityHelper.GetPropValue(t, columns[1]).ToString(), 0);
                // Formatted columns run from index 2 to 11, so each row has at most twelve value
                // cells.
                for (int i = 2; i < 12; i++)
                {
                    if (columns.Length <= i) break;
                    // As above, a non-empty format entry requires a double-typed property, and an
                    // empty entry falls back to ToString.
                    if (vDigit[i] != "")
                    {
                        double valued = (double)EntityHelper.GetPropValue(t, columns[i]);
                        XRTableCell xrTableCell2 = this.AddCell(xrTableRows, trueTypeFont2, valued.ToString(vDigit[i]), 0);
                    }
                    else
                    {
                        XRTableCell xrTableCell2 = this.AddCell(xrTableRows, trueTypeFont2, EntityHelper.GetPropValue(t, columns[i]).ToString(), 0);
                    }
                }
                #endregion
                int valueRows = table.Rows.Add(xrTableRows);
            }
            #endregion
            table.EndInit();
        }
        #endregion
        /// <summary>
        /// 网元列名
        /// </summary>
        /// <param name="cell">网元信息</param>
        /// <param name="strColumns">出参：列名栏</param>
        /// <param name="strNames">出参：汉字名称栏</param>
        /// <param name="strDigit">出参：保留位数栏</param>
        public void GetColumnsTable(NetsCell cell, out string strColumns, out string strNames, out string strDigit)
        {
            // IDType is an integer, and it is cast to pick the column set for this kind of cell.
            NetsCellTypeMap type = (NetsCellTypeMap)cell.IDType;
            strColumns = GlobalStatus.Get(25218);
            // The header list is built from five looked-up text pieces; every type gets this
            // common prefix before the switch appends anything.
            strNames = XGSStatus.Get(100353)+GlobalStatus.Get(25225)+ XGSStatus.Get(100352) + GlobalStatus.Get(25225) + XGSStatus.Get(100025)+ GlobalStatus.Get(25225)+ XGSStatus.Get(100294);
            strDigit = GlobalStatus.Get(25249);
            // Types with extra columns append matching segments to all three lists so that
            // positions stay aligned. The remaining types only swap a null base string for an
            // empty one.
            switch (type)
            {
                case NetsCellTypeMap.OSW:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
                case NetsCellTypeMap.PV:
                     // PV and TRANSFORMER append the same three segments, so their cell tables
                     // have identical columns.
                     strColumns= strColumns + GlobalStatus.Get(25519);
                    strNames= strNames + GlobalStatus.Get(25550);
                    strDigit= strDigit + GlobalStatus.Get(25249);
                    break;
                case NetsCellTypeMap.INHIBITOR:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
                case NetsCellTypeMap.SERIESELEMENT:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
                case NetsCellTypeMap.TRANSFORMER:
                    strColumns= strColumns + GlobalStatus.Get(25519);
                    strNames= strNames + GlobalStatus.Get(25550);
                    strDigit= strDigit + GlobalStatus.Get(25249);
                    break;
                case NetsCellTypeMap.LINE:
                    strColumns= strColumns + GlobalStatus.Get(25594);
                    strNames= strNames + GlobalStatus.Get(25605) + XGSStatus.Get(15033) + GlobalStatus.Get(15056);
                    strDigit= strDigit + GlobalStatus.Get(25812);
                    break;
                case NetsCellTypeMap.CABLE:
                    strColumns= strColumns + GlobalStatus.Get(25858);
                    strNames= strNames + GlobalStatus.Get(25605) + XGSStatus.Get(15033) + GlobalStatus.Get(25225) + XGSStatus.Get(15171) + GlobalStatus.Get(25225) + XGSStatus.Get(15224) + GlobalStatus.Get(25225) + XGSStatus.Get(15277);
                    strDigit= strDigit + GlobalStatus.Get(25215);
                    break;
                // TRANSFORMER3W and PQMEASURE also share identical appended segments.
                case NetsCellTypeMap.TRANSFORMER3W:
                    strColumns= strColumns + GlobalStatus.Get(25876);
                    strNames= strNames + GlobalStatus.Get(25225) + XGSStatus.Get(15358);
                    strDigit= strDigit + GlobalStatus.Get(25225);
                    break;
                case NetsCellTypeMap.PQMEASURE:
                    strColumns= strColumns + GlobalStatus.Get(25876);
                    strNames= strNames + GlobalStatus.Get(25225) + XGSStatus.Get(15358);
                    strDigit= strDigit + GlobalStatus.Get(25225);
                    break;
                case NetsCellTypeMap.SATURATION:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
                case NetsCellTypeMap.HYBRIDLINE:
                    strColumns= strColumns + GlobalStatus.Get(26002);
                    strNames = strNames + GlobalStatus.Get(15484);
                    strDigit = strDigit + GlobalStatus.Get(25215);
                    break;
                default:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
            }
        }
        /// <summary>
        /// 网元可计算条目列名
        /// </summary>
        /// <param name="cell">网元信息</param>
        /// <param name="strColumns">出参：列名栏</param>
        /// <param name="strNames">出参汉字名称栏</param>
        /// <param name="strDigit">出参：保留位数栏</param>
        public void GetItemColumnsTable(NetsCell cell, out string strColumns, out string strNames, out string strDigit)
        {
            // The three looked-up pieces are reused to compose many header texts below, instead of
            // repeating the lookups.
            string t1 = XGSStatus.Get(100000);
            string v1 = XGSStatus.Get(100009);
            string p1 = XGSStatus.Get(100014);
            NetsCellTypeMap type = (NetsCellTypeMap)cell.IDType;
            // The base lists give the common leading item columns, and each case then appends that
            // type's calculated fields.
            strColumns = GlobalStatus.Get(25950);
            strNames = GlobalStatus.Get(15724) + XGSStatus.Get(15731);
            strDigit = GlobalStatus.Get(25225);
            // OSW and unlisted types keep only the base columns. All other types append column,
            // header and format segments together so that the indexes in CreateTable line up.
            switch (type)
            {
                case NetsCellTypeMap.OSW:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
                case NetsCellTypeMap.PV:
                    strColumns = strColumns + GlobalStatus.Get(15754);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(15805);
                    strDigit = strDigit + GlobalStatus.Get(15874);
                    break;
                case NetsCellTypeMap.INHIBITOR:
                    strColumns = strColumns + GlobalStatus.Get(15919);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(15952);
                    strDigit = strDigit + GlobalStatus.Get(15985);
                    break;
                case NetsCellTypeMap.SERIESELEMENT:
                    strColumns = strColumns + GlobalStatus.Get(16008);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(16041);
                    strDigit = strDigit + GlobalStatus.Get(15985);
                    break;
                case NetsCellTypeMap.TRANSFORMER:
                    strColumns = strColumns + GlobalStatus.Get(16074);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(16105);
                    strDigit = strDigit + GlobalStatus.Get(16142);
                    break;
                case NetsCellTypeMap.LINE:
                    strColumns = strColumns + GlobalStatus.Get(16167);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + v1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1 + GlobalStatus.Get(25225) + XGSStatus.Get(15358) + GlobalStatus.Get(16244);
                    strDigit = strDigit + GlobalStatus.Get(16307);
                    break;
                case NetsCellTypeMap.CABLE:
                    strColumns = strColumns + GlobalStatus.Get(16364);
                    strNames = strNames + GlobalStatus.Get(25225) + XGSStatus.Get(16427) + GlobalStatus.Get(25225) + XGSStatus.Get(15358) + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + v1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1 + GlobalStatus.Get(16450);
                    strDigit = strDigit + GlobalStatus.Get(16471);
                    break;
                case NetsCellTypeMap.TRANSFORMER3W:
                    strColumns = strColumns + GlobalStatus.Get(16500);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + v1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1;
                    strDigit = strDigit + GlobalStatus.Get(16535);
                    break;
                // PQMEASURE uses the same columns and formats as TRANSFORMER3W, but its header
                // list carries one more composed segment.
                case NetsCellTypeMap.PQMEASURE:
                    strColumns = strColumns + GlobalStatus.Get(16540);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + v1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1;
                    strDigit = strDigit + GlobalStatus.Get(16535);
                    break;
                case NetsCellTypeMap.SATURATION:
                    strColumns = strColumns + GlobalStatus.Get(16597);
                    strNames = strNames + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + v1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1 + GlobalStatus.Get(16650);
                    strDigit = strDigit + GlobalStatus.Get(16689);
                    break;
                case NetsCellTypeMap.HYBRIDLINE:
                    strColumns = strColumns + GlobalStatus.Get(16724);
                    strNames = strNames + GlobalStatus.Get(25225) + XGSStatus.Get(16427) + GlobalStatus.Get(25225) + XGSStatus.Get(15358) + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + v1 + GlobalStatus.Get(25225) + t1 + GlobalStatus.Get(5807) + p1 + GlobalStatus.Get(16811);
                    strDigit = strDigit + GlobalStatus.Get(16874);
                    break;
                default:
                    strColumns = strColumns ?? "";
                    strNames = strNames ?? "";
                    strDigit = strDigit ?? "";
                    break;
            }
        }
        /// <summary>
        /// 获取网元可计算条目
        /// </summary>
        /// <param name="cell">网元信息</param>
        /// <returns>网元实体信息</returns>
        public object GetItemObje(NetsCell cell)
        {
            // Maps the cell type to one entity set and returns the first row whose IDCell matches
            // the cell's ID, or null when none matches.
            NetsCellTypeMap type = (NetsCellTypeMap)cell.IDType;
            switch (type)
            {
                case NetsCellTypeMap.OSW:
                    return null;
                case NetsCellTypeMap.PV:
                    // FirstOrDefault makes one query per call, and CreateTable calls this once per
                    // extra column.
                    return Project.Project.ctx.NetsSource.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.INHIBITOR:
                    return Project.Project.ctx.NetsIVS.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.SERIESELEMENT:
                    return Project.Project.ctx.NetsICS.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.TRANSFORMER:
                    return Project.Project.ctx.NetsTransImp.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.LINE:
                    return Project.Project.ctx.NetsLine.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.CABLE:
                    return Project.Project.ctx.NetsCable.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.TRANSFORMER3W:
                    return Project.Project.ctx.NetsTransformer.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.PQMEASURE:
                    // The set queried for each type is fixed by this switch; for example,
                    // PQMEASURE reads NetsTransformer3W and SATURATION reads NetsLongImp.
                    return Project.Project.ctx.NetsTransformer3W.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.SATURATION:
                    return Project.Project.ctx.NetsLongImp.FirstOrDefault(it => it.IDCell == cell.ID);
                case NetsCellTypeMap.HYBRIDLINE:
                    return Project.Project.ctx.NetsHybrid.FirstOrDefault(it => it.IDCell == cell.ID);
                // Any other type yields null, the same as OSW.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, and base cleanup always
        /// runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: it puts the title and code labels in the Detail band, hides the page
        /// header and footer, hides the code label, and sets a top margin of 123 to match the
        /// TopMargin band.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReplicaName = new XRLabel();
            this.lblReplicaCode = new XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.lblReplicaCode, this.lblReplicaName });
            this.Detail.HeightF = 107.3331F;
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            // 
            // PageHeader
            // 
            this.PageHeader.Visible = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Visible = false;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 123F;
            this.TopMargin.StylePriority.UseBackColor = false;
            this.TopMargin.StylePriority.UseBorderColor = false;
            // 
            // lblReplicaName
            // 
            this.lblReplicaName.Bookmark = GlobalStatus.Get(16933);
            this.lblReplicaName.Dpi = 96F;
            this.lblReplicaName.Font = new DevExpress.Drawing.DXFont(GlobalStatus.Get(25917), 14.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty(GlobalStatus.Get(7330), (byte)0) });
            this.lblReplicaName.ForeColor = System.Drawing.Color.Maroon;
            this.lblReplicaName.LocationFloat = new DevExpress.Utils.PointFloat(10F, 10F);
            this.lblReplicaName.Name = GlobalStatus.Get(8610);
            this.lblReplicaName.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.lblReplicaName.SizeF = new System.Drawing.SizeF(207.4001F, 23.08002F);
            this.lblReplicaName.StylePriority.UseFont = false;
            this.lblReplicaName.StylePriority.UseForeColor = false;
            this.lblReplicaName.Text = GlobalStatus.Get(16933);
            // 
            // lblReplicaCode
            // 
            this.lblReplicaCode.Dpi = 96F;
            this.lblReplicaCode.Font = new DevExpress.Drawing.DXFont(GlobalStatus.Get(25917), 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] { new DevExpress.Drawing.DXFontAdditionalProperty(GlobalStatus.Get(7330), (byte)0) });
            this.lblReplicaCode.LocationFloat = new DevExpress.Utils.PointFloat(10F, 44.2531F);
            this.lblReplicaCode.Name = GlobalStatus.Get(7998);
            this.lblReplicaCode.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.lblReplicaCode.SizeF = new System.Drawing.SizeF(206.4001F, 22.08F);
            this.lblReplicaCode.StylePriority.UseFont = false;
            this.lblReplicaCode.Text = GlobalStatus.Get(16944);
            this.lblReplicaCode.Visible = false;
            // 
            // SaturationCalculation
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.PageHeader, this.PageFooter });
            this.Margins = new DevExpress.Drawing.DXMargins(44F, 25F, 123F, 15F);
            this.Version = GlobalStatus.Get(9682);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
