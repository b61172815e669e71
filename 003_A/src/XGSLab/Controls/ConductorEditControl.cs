/*
 * Edits one Conductors record through a vertical property grid. Initialize stores the record,
 * rebuilds the grouped rows, then binds the grid to the record. Two rows get drop-down lookups
 * filled from the project context's Type and LibMaterials sets. SaveChanges checks the record's
 * validation result in the context, writes one of two console messages, then calls YB.O.
 */
using A;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using XGSLabData.db;
using XGSLabGlobals;
using Type = XGSLabData.db.Type;
using MaterialType = XGSLabGlobals.Enums.MaterialType;


namespace XGSLab.Controls
{
    public class ConductorEditControl : XGsLabPropertiesBaseControl
    {
        /// <summary>
        /// The record being edited, set by Initialize and read by SaveChanges; it is null until
        /// Initialize runs.
        /// </summary>
        private Conductors moCurrentConductor;

        private System.ComponentModel.IContainer components;

        public ConductorEditControl()
        {
            InitializeComponent();
        }

        public ConductorEditControl(IApplication aoApp) : base(aoApp)
        {
            InitializeComponent();
        }

        public void Initialize(Conductors aoCurrentSpan)
        {
            try
            {
                // Stored before the rows are rebuilt so that SaveChanges and the grid both refer
                // to this same record.
                moCurrentConductor = aoCurrentSpan;

                RefreshGrid();

                // Bound only after RefreshGrid has created the rows, so each editor row maps onto
                // a property of the conductor.
                vGridControl1.SelectedObject = moCurrentConductor;

            }
            catch (Exception exception)
            {
                // Failures, including context queries made inside RefreshGrid, are shown through
                // ShowErrorDb instead of propagating to the caller.
                ShowErrorDb(exception);
            }
        }

        protected override void RefreshGrid()
        {
            CategoryRow arow = null;
            // Clearing first lets RefreshGrid run again without duplicating rows.
            vGridControl1.Rows.Clear();

            // Each CreateCategoryRow result is the parent for the AddEditorRow calls that follow,
            // until the next category replaces it.
            arow = CreateCategoryRow(GDN.O(8234));
            var dset = AddEditorRow(GDN.O(67649), GDN.O(90885), arow);
            // ToList copies the Type set when the grid is built, so later changes appear only
            // after RefreshGrid runs again.
            AddEditorRow(GDN.O(132928), GDN.O(292150), arow).Properties.RowEdit = NewLookup(fbe.Project.ctx.Type.ToList(), GDN.O(14406), GDN.O(10890));
            var item = AddEditorRow(GDN.O(14442), GDN.O(14442), arow);
            arow = CreateCategoryRow(GDN.O(292167));
            var item9 = AddEditorRow(GDN.O(292194), GDN.O(82106), arow);
            AddEditorRow(GDN.O(292203), GDN.O(84086), arow);

            arow = CreateCategoryRow(GDN.O(91327));
            var item1 = AddEditorRow(GDN.O(91372), GDN.O(195877), arow);

            arow = CreateCategoryRow(GDN.O(292214));
            // The enum name is turned into a string once, because LibMaterials.Type is compared as
            // text.
            string sTypeCond = MaterialType.SUour.ToString();
            AddEditorRow(GDN.O(292231), GDN.O(80887), arow).Properties.RowEdit = NewLookup(fbe.Project.ctx.LibMaterials.Where((XGSLabData.db.LibMaterials mt) => mt.Type == sTypeCond).OrderBy((XGSLabData.db.LibMaterials mt) => mt.Description).ToList(), GDN.O(14406), GDN.O(10890));
            // This lookup accepts materials of three types, ACSR, Copper and Alu, sorted by
            // Description.
            AddEditorRow(GDN.O(292254), GDN.O(84246), arow).Properties.RowEdit = NewLookup(fbe.Project.ctx.LibMaterials.Where((XGSLabData.db.LibMaterials mt) => (mt.Type == MaterialType.ACSR.ToString() || mt.Type == MaterialType.Copper.ToString() || mt.Type == MaterialType.Alu.ToString())).OrderBy((XGSLabData.db.LibMaterials mt) => mt.Description).ToList(), GDN.O(14406), GDN.O(10890));
        }

        /// <summary>
        /// Builds a lookup editor that shows a single column, the display member, and writes the
        /// value member into the bound property.
        /// </summary>
        private RepositoryItemLookUpEdit NewLookup(object oDataSource, string sDisplayMember, string sValueMember)
        {
            RepositoryItemLookUpEdit rc = new RepositoryItemLookUpEdit();
            rc.DataSource = oDataSource;
            rc.Columns.Add(new LookUpColumnInfo(sDisplayMember, sDisplayMember));
            rc.DisplayMember = sDisplayMember;
            rc.ValueMember = sValueMember;

            return rc;
        }

        protected override void SaveChanges()
        {
            try
            {
                // With no project or no context there is nothing to validate, so the method
                // returns without doing anything.
                if (_project == null) return;
                if (_project.ctx == null) return;

                // The validation result only chooses which message is printed; it does not stop
                // the YB.O call.
                if (_project.ctx.Entry(moCurrentConductor).GetValidationResult().IsValid == true)
                {
                    Console.WriteLine(GDN.O(292269));
                }
                else
                {
                    Console.WriteLine(GDN.O(292322));
                }

                YB.O(fbe, false);
            }
            catch (Exception exception)
            {
                ShowErrorDb(exception);
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ConductorEditControl
            // 
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
