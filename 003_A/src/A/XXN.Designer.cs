using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using DevExpress.XtraLayout;
using DevExpress.Utils.Menu;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Data.Filtering;
using System.Data.Entity.Core.Objects;

namespace A
{
    partial class XXN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XXN));
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gvALlLine = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.col_Description = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colU3WLib_PositionNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colISTU3WLib_Pcode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.col_RatedPowerIn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_ConnectionTFID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GridColumn_Phases = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryPhases = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.col_RatedPowerOut1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_RatedFrequency = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_Vin = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_Vout1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_RatedPowerOut2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_Vout2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_vsc_in_out1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_vsc_in_out2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_vsc_out1_out2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_psc_in_out1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_psc_in_out2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_psc_out1_out2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_i0 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_p0 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.ConnectionGroup = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryConnectionGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bsiLibTransformers3W = new System.Windows.Forms.BindingSource(this.components);
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colRatedVoltageValidation = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRatedVoltageValidationx2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.col_WHTRate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bsiGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcALlLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnTop)).BeginInit();
            this.pnTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvALlLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPhases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryConnectionGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsiLibTransformers3W)).BeginInit();
            this.SuspendLayout();
            // 
            // bsiGridControl
            // 
            this.bsiGridControl.DataSource = typeof(XGSLabData.db.LibTransformers3W);
            // 
            // gcALlLine
            // 
            this.gcALlLine.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcALlLine.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = "LibTransformers3WDetLibTransformers3W";
            this.gcALlLine.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcALlLine.MainView = this.gvALlLine;
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit1.Name = "repositoryItemHyperLinkEdit2";
            this.gcALlLine.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryConnectionGroup,
            this.repositoryPhases});
            this.gcALlLine.Size = new System.Drawing.Size(940, 423);
            this.gcALlLine.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvALlLine});
            // 
            // gridView
            // 
            this.gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridView.Appearance.Row.Options.UseForeColor = true;
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // pnTop
            // 
            this.pnTop.Size = new System.Drawing.Size(940, 28);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "First");
            this.imageCollection1.Images.SetKeyName(1, "Previous");
            this.imageCollection1.Images.SetKeyName(2, "Next");
            this.imageCollection1.Images.SetKeyName(3, "Last");
            this.imageCollection1.Images.SetKeyName(4, "Append");
            this.imageCollection1.Images.SetKeyName(5, "Remove");
            this.imageCollection1.Images.SetKeyName(6, "Insert");
            this.imageCollection1.Images.SetKeyName(7, "Previous2");
            this.imageCollection1.Images.SetKeyName(8, "Cancel");
            this.imageCollection1.Images.SetKeyName(9, "Pending");
            this.imageCollection1.Images.SetKeyName(10, "Editor");
            this.imageCollection1.Images.SetKeyName(11, "Update");
            this.imageCollection1.Images.SetKeyName(12, "Refresh");
            this.imageCollection1.Images.SetKeyName(13, "Grid");
            this.imageCollection1.Images.SetKeyName(14, "Filter");
            this.imageCollection1.Images.SetKeyName(15, "Sort");
            this.imageCollection1.Images.SetKeyName(16, "List");
            this.imageCollection1.Images.SetKeyName(17, "Detail");
            this.imageCollection1.Images.SetKeyName(18, "TreeList");
            this.imageCollection1.Images.SetKeyName(19, "Edit");
            this.imageCollection1.Images.SetKeyName(20, "ZoomSel");
            this.imageCollection1.Images.SetKeyName(21, "Help");
            // 
            // hidenNavigator
            // 
            this.hidenNavigator.Buttons.Append.ImageIndex = 4;
            this.hidenNavigator.Buttons.CancelEdit.ImageIndex = 8;
            this.hidenNavigator.Buttons.CancelEdit.Visible = false;
            this.hidenNavigator.Buttons.EndEdit.ImageIndex = 11;
            this.hidenNavigator.Buttons.First.ImageIndex = 0;
            this.hidenNavigator.Buttons.ImageList = this.imageCollection1;
            this.hidenNavigator.Buttons.Last.ImageIndex = 3;
            this.hidenNavigator.Buttons.Next.ImageIndex = 1;
            this.hidenNavigator.Buttons.NextPage.Visible = false;
            this.hidenNavigator.Buttons.Prev.ImageIndex = 2;
            this.hidenNavigator.Buttons.PrevPage.Visible = false;
            this.hidenNavigator.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit2";
            // 
            // gvALlLine
            // 
            this.gvALlLine.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvALlLine.Appearance.EvenRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvALlLine.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvALlLine.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvALlLine.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvALlLine.Appearance.FocusedRow.Options.UseFont = true;
            this.gvALlLine.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.gvALlLine.Appearance.OddRow.Options.UseBackColor = true;
            this.gvALlLine.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvALlLine.Appearance.Row.Options.UseForeColor = true;
            this.gvALlLine.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.gvALlLine.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.col_ConnectionTFID,
            this.col_Description,
            this.colU3WLib_PositionNumber,
            this.colISTU3WLib_Pcode,
            this.GridColumn_Phases,
            this.col_RatedPowerIn,
            this.col_RatedPowerOut1,
            this.col_RatedPowerOut2,
            this.col_RatedFrequency,
            this.col_Vin,
            this.col_Vout1,
            this.col_Vout2,
            this.col_vsc_in_out1,
            this.col_vsc_in_out2,
            this.col_vsc_out1_out2,
            this.col_psc_in_out1,
            this.col_psc_in_out2,
            this.col_psc_out1_out2,
            this.col_i0,
            this.col_p0,
            this.ConnectionGroup,
            this.colRatedVoltageValidation,
            this.colRatedVoltageValidationx2,
            this.col_WHTRate});
            this.gvALlLine.GridControl = this.gcALlLine;
            this.gvALlLine.Name = "gvU3WInst";
            this.gvALlLine.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvALlLine.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvALlLine.OptionsNavigation.AutoFocusNewRow = true;
            this.gvALlLine.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvALlLine.OptionsSelection.MultiSelect = true;
            this.gvALlLine.OptionsView.ColumnAutoWidth = false;
            this.gvALlLine.OptionsView.ShowGroupPanel = false;
            this.gvALlLine.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvALlLine_CustomDrawRowIndicator);
            this.gvALlLine.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvALlLine_CellValueChanged);
            this.gvALlLine.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvALlLine_CellValueChanging);
            this.gvALlLine.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvALlLine_ValidateRow);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "General";
            this.gridBand1.Columns.Add(this.col_Description);
            this.gridBand1.Columns.Add(this.colU3WLib_PositionNumber);
            this.gridBand1.Columns.Add(this.colISTU3WLib_Pcode);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 240;
            // 
            // col_Description
            // 
            this.col_Description.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_Description.AppearanceCell.Options.UseBackColor = true;
            this.col_Description.AppearanceCell.Options.UseTextOptions = true;
            this.col_Description.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_Description.AppearanceHeader.Options.UseTextOptions = true;
            this.col_Description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_Description.Caption = "Description";
            this.col_Description.FieldName = "Description";
            this.col_Description.Name = "col_Description";
            this.col_Description.Visible = true;
            this.col_Description.Width = 85;
            // 
            // colU3WLib_PositionNumber
            // 
            this.colU3WLib_PositionNumber.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colU3WLib_PositionNumber.AppearanceCell.Options.UseBackColor = true;
            this.colU3WLib_PositionNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colU3WLib_PositionNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colU3WLib_PositionNumber.Caption = "Position";
            this.colU3WLib_PositionNumber.FieldName = "PositionNumber";
            this.colU3WLib_PositionNumber.Name = "colU3WLib_PositionNumber";
            this.colU3WLib_PositionNumber.Visible = true;
            this.colU3WLib_PositionNumber.Width = 70;
            // 
            // colISTU3WLib_Pcode
            // 
            this.colISTU3WLib_Pcode.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colISTU3WLib_Pcode.AppearanceCell.Options.UseBackColor = true;
            this.colISTU3WLib_Pcode.AppearanceCell.Options.UseTextOptions = true;
            this.colISTU3WLib_Pcode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colISTU3WLib_Pcode.AppearanceHeader.Options.UseTextOptions = true;
            this.colISTU3WLib_Pcode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colISTU3WLib_Pcode.Caption = "Pcode";
            this.colISTU3WLib_Pcode.FieldName = "Pcode";
            this.colISTU3WLib_Pcode.Name = "colISTU3WLib_Pcode";
            this.colISTU3WLib_Pcode.Visible = true;
            this.colISTU3WLib_Pcode.Width = 85;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Electrical characteristics";
            this.gridBand2.Columns.Add(this.GridColumn_Phases);
            this.gridBand2.Columns.Add(this.col_RatedPowerIn);
            this.gridBand2.Columns.Add(this.col_RatedPowerOut1);
            this.gridBand2.Columns.Add(this.col_RatedPowerOut2);
            this.gridBand2.Columns.Add(this.col_RatedFrequency);
            this.gridBand2.Columns.Add(this.col_Vin);
            this.gridBand2.Columns.Add(this.col_ConnectionTFID);
            this.gridBand2.Columns.Add(this.col_Vout1);
            this.gridBand2.Columns.Add(this.col_Vout2);
            this.gridBand2.Columns.Add(this.col_vsc_in_out1);
            this.gridBand2.Columns.Add(this.col_vsc_in_out2);
            this.gridBand2.Columns.Add(this.col_vsc_out1_out2);
            this.gridBand2.Columns.Add(this.col_psc_in_out1);
            this.gridBand2.Columns.Add(this.col_psc_in_out2);
            this.gridBand2.Columns.Add(this.col_psc_out1_out2);
            this.gridBand2.Columns.Add(this.col_i0);
            this.gridBand2.Columns.Add(this.col_p0);
            this.gridBand2.Columns.Add(this.ConnectionGroup);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 1445;
            // 
            // GridColumn_Phases
            // 
            this.GridColumn_Phases.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.GridColumn_Phases.AppearanceCell.Options.UseBackColor = true;
            this.GridColumn_Phases.AppearanceCell.Options.UseTextOptions = true;
            this.GridColumn_Phases.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.GridColumn_Phases.AppearanceHeader.Options.UseTextOptions = true;
            this.GridColumn_Phases.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GridColumn_Phases.Caption = "Phases";
            this.GridColumn_Phases.ColumnEdit = this.repositoryPhases;
            this.GridColumn_Phases.FieldName = "Phases";
            this.GridColumn_Phases.Name = "GridColumn_Phases";
            this.GridColumn_Phases.Visible = true;
            this.GridColumn_Phases.Width = 85;
            // 
            // repositoryPhases
            // 
            this.repositoryPhases.AutoHeight = false;
            this.repositoryPhases.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryPhases.Items.AddRange(new object[] {
            DH.XN(5929),
            DH.XN(5958)});
            this.repositoryPhases.Name = DH.XN(224121);
            // 
            // col_RatedPowerIn
            // 
            this.col_RatedPowerIn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_RatedPowerIn.AppearanceCell.Options.UseBackColor = true;
            this.col_RatedPowerIn.AppearanceCell.Options.UseTextOptions = true;
            this.col_RatedPowerIn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_RatedPowerIn.AppearanceHeader.Options.UseTextOptions = true;
            this.col_RatedPowerIn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_RatedPowerIn.Caption = "Rated power in (A)";
            this.col_RatedPowerIn.FieldName = "RatedPowerIn";
            this.col_RatedPowerIn.Name = "col_RatedPowerIn";
            this.col_RatedPowerIn.Visible = true;
            this.col_RatedPowerIn.Width = 85;
            // 
            // col_ConnectionTFID
            // 
            this.col_ConnectionTFID.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.col_ConnectionTFID.AppearanceCell.Options.UseBackColor = true;
            this.col_ConnectionTFID.AppearanceHeader.Options.UseTextOptions = true;
            this.col_ConnectionTFID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_ConnectionTFID.Caption = "ConnectionTFID";
            this.col_ConnectionTFID.FieldName = "ConnectionTFID";
            this.col_ConnectionTFID.Name = "col_ConnectionTFID";
            this.col_ConnectionTFID.OptionsColumn.ReadOnly = true;
            this.col_ConnectionTFID.Width = 100;
            // 
            // col_RatedPowerOut1
            // 
            this.col_RatedPowerOut1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_RatedPowerOut1.AppearanceCell.Options.UseBackColor = true;
            this.col_RatedPowerOut1.AppearanceHeader.Options.UseTextOptions = true;
            this.col_RatedPowerOut1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_RatedPowerOut1.Caption = "Rated power out1 (A)";
            this.col_RatedPowerOut1.FieldName = "RatedPowerOut1";
            this.col_RatedPowerOut1.Name = "col_RatedPowerOut1";
            this.col_RatedPowerOut1.Visible = true;
            this.col_RatedPowerOut1.Width = 85;
            // 
            // col_RatedFrequency
            // 
            this.col_RatedFrequency.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_RatedFrequency.AppearanceCell.Options.UseBackColor = true;
            this.col_RatedFrequency.AppearanceCell.Options.UseTextOptions = true;
            this.col_RatedFrequency.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_RatedFrequency.AppearanceHeader.Options.UseTextOptions = true;
            this.col_RatedFrequency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_RatedFrequency.Caption = "Rated frequency";
            this.col_RatedFrequency.FieldName = "RatedFrequency";
            this.col_RatedFrequency.Name = "col_RatedFrequency";
            this.col_RatedFrequency.Visible = true;
            this.col_RatedFrequency.Width = 85;
            // 
            // col_Vin
            // 
            this.col_Vin.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_Vin.AppearanceCell.Options.UseBackColor = true;
            this.col_Vin.AppearanceCell.Options.UseTextOptions = true;
            this.col_Vin.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_Vin.AppearanceHeader.Options.UseTextOptions = true;
            this.col_Vin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_Vin.Caption = "Vin";
            this.col_Vin.FieldName = "Vin";
            this.col_Vin.Name = "col_Vin";
            this.col_Vin.Visible = true;
            this.col_Vin.Width = 85;
            // 
            // col_Vout1
            // 
            this.col_Vout1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_Vout1.AppearanceCell.Options.UseBackColor = true;
            this.col_Vout1.AppearanceCell.Options.UseTextOptions = true;
            this.col_Vout1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_Vout1.AppearanceHeader.Options.UseTextOptions = true;
            this.col_Vout1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_Vout1.Caption = "Vout1";
            this.col_Vout1.FieldName = "Vout1";
            this.col_Vout1.Name = "col_Vout1";
            this.col_Vout1.Visible = true;
            this.col_Vout1.Width = 85;
            // 
            // col_RatedPowerOut2
            // 
            this.col_RatedPowerOut2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_RatedPowerOut2.AppearanceCell.Options.UseBackColor = true;
            this.col_RatedPowerOut2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_RatedPowerOut2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_RatedPowerOut2.Caption = "Rated power out2 (A)";
            this.col_RatedPowerOut2.FieldName = "RatedPowerOut2";
            this.col_RatedPowerOut2.Name = "col_RatedPowerOut2";
            this.col_RatedPowerOut2.Visible = true;
            this.col_RatedPowerOut2.Width = 85;
            // 
            // col_Vout2
            // 
            this.col_Vout2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_Vout2.AppearanceCell.Options.UseBackColor = true;
            this.col_Vout2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_Vout2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_Vout2.Caption = "Vout2";
            this.col_Vout2.FieldName = "Vout2";
            this.col_Vout2.Name = "col_Vout2";
            this.col_Vout2.Visible = true;
            this.col_Vout2.Width = 85;
            // 
            // col_vsc_in_out1
            // 
            this.col_vsc_in_out1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_vsc_in_out1.AppearanceCell.Options.UseBackColor = true;
            this.col_vsc_in_out1.AppearanceCell.Options.UseTextOptions = true;
            this.col_vsc_in_out1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_vsc_in_out1.AppearanceHeader.Options.UseTextOptions = true;
            this.col_vsc_in_out1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_vsc_in_out1.Caption = "vsc in_out1";
            this.col_vsc_in_out1.FieldName = "vsc_in_out1";
            this.col_vsc_in_out1.Name = "col_vsc_in_out1";
            this.col_vsc_in_out1.Visible = true;
            this.col_vsc_in_out1.Width = 85;
            // 
            // col_vsc_in_out2
            // 
            this.col_vsc_in_out2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_vsc_in_out2.AppearanceCell.Options.UseBackColor = true;
            this.col_vsc_in_out2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_vsc_in_out2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_vsc_in_out2.Caption = "vsc in_out2";
            this.col_vsc_in_out2.FieldName = "vsc_in_out2";
            this.col_vsc_in_out2.Name = "col_vsc_in_out2";
            this.col_vsc_in_out2.Visible = true;
            this.col_vsc_in_out2.Width = 85;
            // 
            // col_vsc_out1_out2
            // 
            this.col_vsc_out1_out2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_vsc_out1_out2.AppearanceCell.Options.UseBackColor = true;
            this.col_vsc_out1_out2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_vsc_out1_out2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_vsc_out1_out2.Caption = "vsc out1_out2";
            this.col_vsc_out1_out2.FieldName = "vsc_out1_out2";
            this.col_vsc_out1_out2.Name = "col_vsc_out1_out2";
            this.col_vsc_out1_out2.Visible = true;
            this.col_vsc_out1_out2.Width = 85;
            // 
            // col_psc_in_out1
            // 
            this.col_psc_in_out1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_psc_in_out1.AppearanceCell.Options.UseBackColor = true;
            this.col_psc_in_out1.AppearanceCell.Options.UseTextOptions = true;
            this.col_psc_in_out1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_psc_in_out1.AppearanceHeader.Options.UseTextOptions = true;
            this.col_psc_in_out1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_psc_in_out1.Caption = "psc in_out1";
            this.col_psc_in_out1.FieldName = "psc_in_out1";
            this.col_psc_in_out1.Name = "col_psc_in_out1";
            this.col_psc_in_out1.Visible = true;
            this.col_psc_in_out1.Width = 85;
            // 
            // col_psc_in_out2
            // 
            this.col_psc_in_out2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_psc_in_out2.AppearanceCell.Options.UseBackColor = true;
            this.col_psc_in_out2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_psc_in_out2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_psc_in_out2.Caption = "psc in_out2";
            this.col_psc_in_out2.FieldName = "psc_in_out2";
            this.col_psc_in_out2.Name = "col_psc_in_out2";
            this.col_psc_in_out2.Visible = true;
            this.col_psc_in_out2.Width = 85;
            // 
            // col_psc_out1_out2
            // 
            this.col_psc_out1_out2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_psc_out1_out2.AppearanceCell.Options.UseBackColor = true;
            this.col_psc_out1_out2.AppearanceHeader.Options.UseTextOptions = true;
            this.col_psc_out1_out2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_psc_out1_out2.Caption = "psc out1_out2";
            this.col_psc_out1_out2.FieldName = "psc_out1_out2";
            this.col_psc_out1_out2.Name = "col_psc_out1_out2";
            this.col_psc_out1_out2.Visible = true;
            this.col_psc_out1_out2.Width = 85;
            // 
            // col_i0
            // 
            this.col_i0.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_i0.AppearanceCell.Options.UseBackColor = true;
            this.col_i0.AppearanceCell.Options.UseTextOptions = true;
            this.col_i0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_i0.AppearanceHeader.Options.UseTextOptions = true;
            this.col_i0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_i0.Caption = "i0";
            this.col_i0.FieldName = "i0";
            this.col_i0.Name = "col_i0";
            this.col_i0.Visible = true;
            this.col_i0.Width = 85;
            // 
            // col_p0
            // 
            this.col_p0.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.col_p0.AppearanceCell.Options.UseBackColor = true;
            this.col_p0.AppearanceCell.Options.UseTextOptions = true;
            this.col_p0.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.col_p0.AppearanceHeader.Options.UseTextOptions = true;
            this.col_p0.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_p0.Caption = "p0";
            this.col_p0.FieldName = "p0";
            this.col_p0.Name = "col_p0";
            this.col_p0.Visible = true;
            this.col_p0.Width = 85;
            // 
            // ConnectionGroup
            // 
            this.ConnectionGroup.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ConnectionGroup.AppearanceCell.Options.UseBackColor = true;
            this.ConnectionGroup.AppearanceCell.Options.UseTextOptions = true;
            this.ConnectionGroup.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ConnectionGroup.AppearanceHeader.Options.UseTextOptions = true;
            this.ConnectionGroup.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ConnectionGroup.Caption = "Connection group";
            this.ConnectionGroup.ColumnEdit = this.repositoryConnectionGroup;
            this.ConnectionGroup.FieldName = "ConnGroup";
            this.ConnectionGroup.Name = "ConnectionGroup";
            this.ConnectionGroup.Visible = true;
            this.ConnectionGroup.Width = 85;
            // 
            // repositoryConnectionGroup
            // 
            this.repositoryConnectionGroup.AutoHeight = false;
            this.repositoryConnectionGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryConnectionGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ConnGroup", "ConnGroup", 52, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 64, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryConnectionGroup.DataSource = this.bsiLibTransformers3W;
            this.repositoryConnectionGroup.DisplayMember = "Description";
            this.repositoryConnectionGroup.Name = "repositoryConnectionGroup";
            this.repositoryConnectionGroup.NullText = "";
            this.repositoryConnectionGroup.ValueMember = "ConnGroup";
            // 
            // bsiLibTransformers3W
            // 
            this.bsiLibTransformers3W.DataSource = typeof(A.ConnectionGroupItem);
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Validation";
            this.gridBand3.Columns.Add(this.colRatedVoltageValidation);
            this.gridBand3.Columns.Add(this.colRatedVoltageValidationx2);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 170;
            // 
            // colRatedVoltageValidation
            // 
            this.colRatedVoltageValidation.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colRatedVoltageValidation.AppearanceCell.Options.UseBackColor = true;
            this.colRatedVoltageValidation.AppearanceCell.Options.UseTextOptions = true;
            this.colRatedVoltageValidation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRatedVoltageValidation.AppearanceHeader.Options.UseTextOptions = true;
            this.colRatedVoltageValidation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRatedVoltageValidation.FieldName = "RatedVoltageValidation";
            this.colRatedVoltageValidation.Name = "colRatedVoltageValidation";
            this.colRatedVoltageValidation.Visible = true;
            this.colRatedVoltageValidation.Width = 85;
            // 
            // colRatedVoltageValidationx2
            // 
            this.colRatedVoltageValidationx2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colRatedVoltageValidationx2.AppearanceCell.Options.UseBackColor = true;
            this.colRatedVoltageValidationx2.AppearanceCell.Options.UseTextOptions = true;
            this.colRatedVoltageValidationx2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRatedVoltageValidationx2.AppearanceHeader.Options.UseTextOptions = true;
            this.colRatedVoltageValidationx2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRatedVoltageValidationx2.FieldName = "RatedVoltageValidationx2";
            this.colRatedVoltageValidationx2.Name = "colRatedVoltageValidationx2";
            this.colRatedVoltageValidationx2.Visible = true;
            this.colRatedVoltageValidationx2.Width = 85;
            // 
            // col_WHTRate
            // 
            this.col_WHTRate.Caption = "WHT Rate";
            this.col_WHTRate.FieldName = "WHTRate";
            this.col_WHTRate.Name = "col_WHTRate";
            this.col_WHTRate.OptionsColumn.AllowEdit = false;
            this.col_WHTRate.OptionsColumn.ReadOnly = true;
            this.col_WHTRate.Visible = true;
            // 
            // frmLibTransformers3W
            // 
            this.ClientSize = new System.Drawing.Size(940, 451);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.IconOptions.Icon")));
            this.Name = "frmGSLibTransformers3W";
            this.Text = "Lib. Transformers 3W";
            this.Load += new System.EventHandler(this.frmLibTransformers3W_Load);
            this.Leave += new System.EventHandler(this.frmLibTransformers3W_Leave);
            this.Controls.SetChildIndex(this.pnTop, 0);
            this.Controls.SetChildIndex(this.gcALlLine, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsiGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcALlLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnTop)).EndInit();
            this.pnTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvALlLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryPhases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryConnectionGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsiLibTransformers3W)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gvALlLine;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_Description;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colU3WLib_PositionNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colISTU3WLib_Pcode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_RatedPowerIn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_ConnectionTFID;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn GridColumn_Phases;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_RatedPowerOut1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_RatedFrequency;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_Vin;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_Vout1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_RatedPowerOut2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_Vout2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_vsc_in_out1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_vsc_in_out2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_vsc_out1_out2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_psc_in_out1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_psc_in_out2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_psc_out1_out2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_i0;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_p0;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ConnectionGroup;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRatedVoltageValidation;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRatedVoltageValidationx2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private System.Windows.Forms.BindingSource bsiLibTransformers3W;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryConnectionGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryPhases;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col_WHTRate;
    }
}
