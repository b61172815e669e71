/*
 * Shows copies of conductor items in a grid, with counts and sums of length and price for each
 * group and in the footer, and converts length, diameter and section into the project's display
 * units. The constructor that takes the application reads the unit setting into mUnit, which
 * RefreshGrid later reads. A caller calls Initialize to bind the copied items and then RefreshGrid
 * to set captions, summaries, converted columns and group expansion. Custom navigator buttons go
 * through CustomAction, which opens a report preview, refreshes the data or saves a record.
 */
using A;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using PRIROBEXLibrary.Enums;
using XGSLabGlobals.Enums;
using XGSLab.Classes.ItemsList;
using System.Collections.ObjectModel;

namespace XGSLab.Forms
{
    /// <summary>
    /// Summary of conductors, sum the length of each type of conductors.
    /// </summary>
    /// <remarks>
    /// Resumen de conductores, suma la longitud de cada tipo de conductor.
    /// </remarks>
    public partial class ConductorsSummaryForm : BaseGridForm
    {
        /// <summary>
        /// Unit system parsed once in the application constructor. With the parameterless
        /// constructor it keeps the enum's zero value. RefreshGrid compares it with FreedomUnits to
        /// choose how length, diameter and section are shown.
        /// </summary>
        ProjectUnits mUnit;

        /// <summary>
        /// Runs only the designer setup. It does not read the unit setting, so mUnit keeps its
        /// default value.
        /// </summary>
        public ConductorsSummaryForm()
        {
            InitializeComponent();
        }

        public ConductorsSummaryForm(IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();

            // Enum.Parse throws ArgumentException when the setting text does not name a
            // ProjectUnits member, and by default the match is case-sensitive.
            mUnit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), App.Settings.FN);
        }

        public void Initialize(Collection<ItemListNew> lSource)
        {
            // The grid is bound to new ItemListNew instances, filled by Clone from each source
            // item in source order, not to the items in lSource. An empty source gives an empty
            // grid.
            Collection<ItemListNew> lMiqa = new Collection<ItemListNew>();
            foreach (ItemListNew o in lSource)
            {
                ItemListNew oItem = new ItemListNew();
                oItem.Clone(o);
                lMiqa.Add(oItem);
            }

            // These settings override the designer, which hides the group panel. The footer is
            // where the column summaries added in RefreshGrid appear.
            gvData.OptionsView.ShowGroupPanel = true;
            gvData.OptionsView.ShowFooter = true;

            bsData.DataSource = lMiqa;
            this.Text = App.Language.Translate(EncryptedStrings.Get(165386));
        }

        public void RefreshGrid()
        {
            string summaryFormat = "";

            // Chooses between two paths. With FreedomUnits, length is summed on its own column and
            // diameter and section are converted to Feet. With any other unit, length goes to
            // Meter, diameter to Millimeter and section to SquareMillimeter, each through added
            // converted columns.
            bool bFreedom = mUnit == ProjectUnits.FreedomUnits;
            ColumnUnit eUnit = mUnit == ProjectUnits.FreedomUnits
                ? ColumnUnit.Feet
                : ColumnUnit.Meter;

            DevExpress.XtraGrid.Columns.GridColumn colSummaryTLenght =
               gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(80887));
            // The conductor column gets a Count summary both in the footer and in each group
            // footer, using the same translated format.
            if (colSummaryTLenght != null)
            {
                summaryFormat = App.Language.Translate(EncryptedStrings.Get(165409)) + EncryptedStrings.Get(165432);
                colSummaryTLenght.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                colSummaryTLenght.SummaryItem.DisplayFormat = summaryFormat;
                DevExpress.XtraGrid.GridGroupSummaryItem groupItems =
                    gvData.GroupSummary.Add(DevExpress.Data.SummaryItemType.Count, EncryptedStrings.Get(80887), colSummaryTLenght, summaryFormat);
            }

            gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(90885)).Caption = App.Language.Translate(EncryptedStrings.Get(165443));
            gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(14442)).Caption = App.Language.Translate(EncryptedStrings.Get(165516));
            gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(14314)).Caption = App.Language.Translate(EncryptedStrings.Get(13336));
            gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(4939)).Caption = App.Language.Translate(EncryptedStrings.Get(8431));
            DevExpress.XtraGrid.Columns.GridColumn colGridDescription =
                gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(14406));
            colGridDescription.Caption = App.Language.Translate(EncryptedStrings.Get(13359));

            // The translated prefix is built once here and used by both branches. The metric
            // branch first replaces a substring in it before using it.
            var colGridLength = gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(14613));
            summaryFormat = App.Language.Translate(EncryptedStrings.Get(13548)) + EncryptedStrings.Get(165577);
            if (bFreedom)
            {
                if (colGridLength != null)
                {
                    colGridLength.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    colGridLength.SummaryItem.DisplayFormat = summaryFormat;
                    DevExpress.XtraGrid.GridGroupSummaryItem groupItems =
                        gvData.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, EncryptedStrings.Get(14613), colGridLength, summaryFormat);
                }
            }
            else
            {
                // UnitColumnHelper adds a converted copy of the length column, called with 0 and
                // 1. The Sum summaries go on that copy, so the totals follow the converted values
                // and not the raw length field.
                DevExpress.XtraGrid.Columns.GridColumn colGridLengthShow =
                   UnitColumnHelper.AddConvertedColumn(colGridLength, eUnit, 0d, 1d);

                summaryFormat = summaryFormat.Replace(EncryptedStrings.Get(9023), EncryptedStrings.Get(9030));
                if (colGridLengthShow != null)
                {
                    colGridLengthShow.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    colGridLengthShow.SummaryItem.DisplayFormat = summaryFormat;
                    DevExpress.XtraGrid.GridGroupSummaryItem groupItems =
                        gvData.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, EncryptedStrings.Get(165600), colGridLengthShow, summaryFormat);
                }
            }

            // Price is the designer's unbound Decimal column, which gets its values from an
            // expression. Here it gets a translated caption and a Sum summary in the footer and in
            // each group.
            var colGridPrice = gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(81482));
            colGridPrice.Caption = App.Language.Translate(EncryptedStrings.Get(165629)) + EncryptedStrings.Get(165652);
            if (colGridPrice != null)
            {
                summaryFormat = App.Language.Translate(EncryptedStrings.Get(165629)) + EncryptedStrings.Get(165661);
                colGridPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                colGridPrice.SummaryItem.DisplayFormat = summaryFormat;
                DevExpress.XtraGrid.GridGroupSummaryItem groupItems =
                    gvData.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, EncryptedStrings.Get(81482), colGridPrice, summaryFormat);
            }

            DevExpress.XtraGrid.Columns.GridColumn colDiameter =
                gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(14556));
            if (colDiameter != null)
            {
                var s = App.Language.Translate(EncryptedStrings.Get(165688));
                colDiameter.Caption = s;

                // Both branches add a converted companion column for diameter and for section. The
                // returned columns are not set up any further here.
                DevExpress.XtraGrid.Columns.GridColumn colDiameterShow = UnitColumnHelper.AddConvertedColumn(
                    colDiameter, bFreedom
                        ? ColumnUnit.Feet
                        : ColumnUnit.Millimeter, 0d, 1d);
            }

            DevExpress.XtraGrid.Columns.GridColumn colSection =
                gvData.Columns.ColumnByFieldName(EncryptedStrings.Get(165711));
            if (colSection != null)
            {
                var s = App.Language.Translate(EncryptedStrings.Get(13451)) + EncryptedStrings.Get(165726);
                colSection.Caption = s;

                DevExpress.XtraGrid.Columns.GridColumn colSectionShow =
                    UnitColumnHelper.AddConvertedColumn(colSection, bFreedom
                        ? ColumnUnit.Feet
                        : ColumnUnit.SquareMillimeter, 0d, 1d);
            }

            // Data is refreshed before the loop so the group rows exist with the new summaries.
            // The loop condition reads RowCount again on each pass, and each group row it reaches
            // is expanded.
            gvData.RefreshData();
            for (int iRw = 0; iRw < gvData.RowCount - 1; iRw += 1)
            {
                if (gvData.IsGroupRow(iRw)) { gvData.ExpandGroupRow(iRw); }
            }

            // For the FreedomCAD and Enlace modules, the description, diameter and section columns
            // are hidden after all the other setup is done.
            if (App.Module == XGSLabModule.FreedomCAD ||
                App.Module == XGSLabModule.Enlace)
            {
                colGridDescription.Visible = false;
                colDiameter.Visible = false;
                colSection.Visible = false;
            }
        }

        /// <summary>
        /// Compares the clicked button's Tag text with three keys in separate if statements, so a
        /// tag matching more than one key runs each matching action. The report action passes the
        /// grid's current data source to JZ through O and shows it in a ribbon preview dialog.
        /// </summary>
        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            if (e.Button.Tag.ToString() == EncryptedStrings.Get(139233))
            {
                JZ pReport = new JZ(App);
                pReport.O(gvData.DataSource);

                new ReportPrintTool(pReport, false).ShowRibbonPreviewDialog();
            }

            if (e.Button.Tag.ToString() == EncryptedStrings.Get(139244))
            {
                RefreshData(e);
            }

            if (e.Button.Tag.ToString() == EncryptedStrings.Get(74158))
            {
                SaveRecord(e);
            }
        }

        /// <summary>
        /// Subscribed in InitializeComponent. The summaries set in RefreshGrid are Count and Sum,
        /// and the grid computes those without this handler.
        /// </summary>
        private void gvData_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
        }

        /// <summary>
        /// Subscribed in InitializeComponent to the view's DragObjectDrop event, and it does
        /// nothing when the event fires.
        /// </summary>
        private void gvData_DragObjectDrop(object sender, DevExpress.XtraGrid.Views.Base.DragObjectDropEventArgs e)
        {
        }
    }
}
