using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using XGSLab.Classes;
using XGSLab.Classes.Support;

namespace A
{
    partial class FormAcLc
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAcLc));
            grdvOne = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            grdProject = new DevExpress.XtraGrid.GridControl();
            addInCtxMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            projectItemsBindSrc = new BindingSource(components);
            grdvAcLc = new DevExpress.XtraGrid.Views.Grid.GridView();
            clmnProject = new DevExpress.XtraGrid.Columns.GridColumn();
            colFolder = new DevExpress.XtraGrid.Columns.GridColumn();
            clmnSensitive = new DevExpress.XtraGrid.Columns.GridColumn();
            txtpSensitive = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            clmnAnswVarName = new DevExpress.XtraGrid.Columns.GridColumn();
            clmnProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            progressbarItem = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            pnlSetups = new DevExpress.XtraEditors.PanelControl();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtTHR = new DevExpress.XtraEditors.TextEdit();
            txtStep = new DevExpress.XtraEditors.SpinEdit();
            chkActiveSch = new DevExpress.XtraEditors.CheckEdit();
            lblDateClose = new System.Windows.Forms.Label();
            schTime = new DevExpress.XtraEditors.TimeEdit();
            pnlBtms = new DevExpress.XtraEditors.PanelControl();
            lblProcess = new DevExpress.XtraEditors.LabelControl();
            progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
            btnCalc = new DevExpress.XtraEditors.SimpleButton();
            pnlMain = new DevExpress.XtraEditors.PanelControl();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabPageProjsList = new DevExpress.XtraTab.XtraTabPage();
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            pnlButtonsTop = new DevExpress.XtraEditors.PanelControl();
            btnReset0 = new DevExpress.XtraEditors.SimpleButton();
            chkCopy = new DevExpress.XtraEditors.CheckEdit();
            btnMove0 = new DevExpress.XtraEditors.SimpleButton();
            imgLstResources = new ImageList(components);
            btnDw = new DevExpress.XtraEditors.SimpleButton();
            btnEdit = new DevExpress.XtraEditors.SimpleButton();
            btnUp = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnAdd = new DevExpress.XtraEditors.SimpleButton();
            btnRemove = new DevExpress.XtraEditors.SimpleButton();
            splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            xtraTabControl0 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            errorListControl1 = new BaseErrorListControl();
            cycleTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)grdvOne).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)projectItemsBindSrc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdvAcLc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtpSensitive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressbarItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlSetups).BeginInit();
            pnlSetups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtTHR.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtStep.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkActiveSch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)schTime.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlBtms).BeginInit();
            pnlBtms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)progressBar1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlMain).BeginInit();
            pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabPageProjsList.SuspendLayout();
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlButtonsTop).BeginInit();
            pnlButtonsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkCopy.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl0).BeginInit();
            xtraTabControl0.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            SuspendLayout();
            // 
            // grdvOne
            // 
            grdvOne.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn6, gridColumn7 });
            grdvOne.GridControl = grdProject;
            grdvOne.Name = "grdvOne";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 0;
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 1;
            // 
            // grdProject
            // 
            grdProject.ContextMenuStrip = addInCtxMenuStrip;
            grdProject.DataSource = projectItemsBindSrc;
            grdProject.Dock = DockStyle.Fill;
            grdProject.Location = new System.Drawing.Point(3, 40);
            grdProject.MainView = grdvAcLc;
            grdProject.Name = "grdProject";
            grdProject.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { progressbarItem, txtpSensitive });
            grdProject.Size = new System.Drawing.Size(1064, 177);
            grdProject.TabIndex = 1;
            grdProject.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvAcLc, grdvOne });
            // 
            // addInCtxMenuStrip
            // 
            addInCtxMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            addInCtxMenuStrip.Name = "addInCtxMenuStrip";
            addInCtxMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // grdvAcLc
            // 
            grdvAcLc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { clmnProject, colFolder, clmnSensitive, clmnAnswVarName, clmnProgress });
            grdvAcLc.GridControl = grdProject;
            grdvAcLc.Name = "grdvAcLc";
            grdvAcLc.OptionsView.ShowGroupPanel = false;
            grdvAcLc.MasterRowExpanded += gridView1_MasterRowExpanded;
            grdvAcLc.CellValueChanging += grdvAcLc_CellValueChanging;
            // 
            // clmnProject
            // 
            clmnProject.Caption = "Name";
            clmnProject.FieldName = "Name";
            clmnProject.Name = "clmnProject";
            clmnProject.OptionsColumn.ReadOnly = true;
            clmnProject.Visible = true;
            clmnProject.VisibleIndex = 0;
            clmnProject.Width = 85;
            // 
            // colFolder
            // 
            colFolder.Caption = "AcLc01017663AFD5";
            colFolder.FieldName = "InPath";
            colFolder.Name = "colFolder";
            colFolder.OptionsColumn.ReadOnly = true;
            colFolder.Visible = true;
            colFolder.VisibleIndex = 1;
            colFolder.Width = 106;
            // 
            // clmnSensitive
            // 
            clmnSensitive.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            clmnSensitive.AppearanceCell.Options.UseBackColor = true;
            clmnSensitive.Caption = "AcLc0101015F8CD0CC";
            clmnSensitive.ColumnEdit = txtpSensitive;
            clmnSensitive.FieldName = "Sensitives";
            clmnSensitive.Name = "clmnSensitive";
            clmnSensitive.OptionsColumn.ReadOnly = true;
            clmnSensitive.Width = 203;
            // 
            // txtpSensitive
            // 
            txtpSensitive.AutoHeight = false;
            txtpSensitive.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            txtpSensitive.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PicName", "ResF5D200E80209A7DA", 31, DevExpress.Utils.FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("AnswVarName", "AcLc01017F0F51D4B6", 43, DevExpress.Utils.FormatType.None, "", true, HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            txtpSensitive.Name = "txtpSensitive";
            txtpSensitive.NullText = "";
            // 
            // clmnAnswVarName
            // 
            clmnAnswVarName.AppearanceCell.BackColor = Color.FromArgb(255, 255, 192);
            clmnAnswVarName.AppearanceCell.Options.UseBackColor = true;
            clmnAnswVarName.Caption = "AnswVarName";
            clmnAnswVarName.FieldName = "AnswVarName";
            clmnAnswVarName.Name = "clmnAnswVarName";
            clmnAnswVarName.OptionsColumn.ReadOnly = true;
            clmnAnswVarName.Width = 218;
            // 
            // clmnProgress
            // 
            clmnProgress.Caption = "AcLc01017AB844D875";
            clmnProgress.ColumnEdit = progressbarItem;
            clmnProgress.FieldName = "SchProgress";
            clmnProgress.Name = "clmnProgress";
            clmnProgress.OptionsColumn.ReadOnly = true;
            clmnProgress.Visible = true;
            clmnProgress.VisibleIndex = 2;
            clmnProgress.Width = 201;
            // 
            // progressbarItem
            // 
            progressbarItem.Name = "progressbarItem";
            progressbarItem.Step = 1;
            // 
            // pnlSetups
            // 
            pnlSetups.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlSetups.Controls.Add(label3);
            pnlSetups.Controls.Add(label2);
            pnlSetups.Controls.Add(txtTHR);
            pnlSetups.Controls.Add(txtStep);
            pnlSetups.Controls.Add(chkActiveSch);
            pnlSetups.Controls.Add(lblDateClose);
            pnlSetups.Controls.Add(schTime);
            pnlSetups.Dock = DockStyle.Top;
            pnlSetups.Location = new System.Drawing.Point(0, 0);
            pnlSetups.Name = "pnlSetups";
            pnlSetups.Size = new System.Drawing.Size(1076, 93);
            pnlSetups.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(4, 40);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(80, 13);
            label3.TabIndex = 7;
            label3.Text = "";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(4, 66);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(123, 13);
            label2.TabIndex = 6;
            label2.Text = "";
            // 
            // txtTHR
            // 
            txtTHR.Location = new System.Drawing.Point(130, 63);
            txtTHR.Name = "txtTHR";
            txtTHR.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtTHR.Properties.Appearance.Options.UseBackColor = true;
            txtTHR.Properties.Appearance.Options.UseForeColor = true;
            txtTHR.Properties.Appearance.Options.UseTextOptions = true;
            txtTHR.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            txtTHR.Properties.DisplayFormat.FormatString = "0";
            txtTHR.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTHR.Properties.EditFormat.FormatString = "0";
            txtTHR.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtTHR.Size = new System.Drawing.Size(80, 20);
            txtTHR.TabIndex = 5;
            txtTHR.InvalidValue += txtRepetitions_InvalidValue;
            txtTHR.TextChanged += txtRepetitions_TextChanged;
            txtTHR.Validating += txtRepetitions_Validating;
            // 
            // txtStep
            // 
            txtStep.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtStep.Location = new System.Drawing.Point(130, 37);
            txtStep.Name = "txtStep";
            txtStep.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            txtStep.Properties.Appearance.ForeColor = SystemColors.ControlText;
            txtStep.Properties.Appearance.Options.UseBackColor = true;
            txtStep.Properties.Appearance.Options.UseForeColor = true;
            txtStep.Properties.Appearance.Options.UseTextOptions = true;
            txtStep.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
            txtStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            txtStep.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtStep.Properties.IsFloatValue = false;
            txtStep.Properties.MaskSettings.Set("Mask.EditMask", "0");
            txtStep.Size = new System.Drawing.Size(80, 20);
            txtStep.TabIndex = 4;
            txtStep.TextChanged += txtStep_TextChanged;
            // 
            // chkActiveSch
            // 
            chkActiveSch.Location = new System.Drawing.Point(7, 11);
            chkActiveSch.Name = "chkActiveSch";
            chkActiveSch.Properties.Caption = "resF6A3D8BE144B144F";
            chkActiveSch.Size = new System.Drawing.Size(97, 19);
            chkActiveSch.TabIndex = 0;
            chkActiveSch.CheckedChanged += chkActiveSch_CheckedChanged;
            // 
            // lblDateClose
            // 
            lblDateClose.AutoSize = true;
            lblDateClose.Location = new System.Drawing.Point(216, 12);
            lblDateClose.Name = "lblDateClose";
            lblDateClose.Size = new System.Drawing.Size(446, 13);
            lblDateClose.TabIndex = 3;
            lblDateClose.Text = "";
            // 
            // schTime
            // 
            schTime.EditValue = new System.DateTime(2019, 11, 5, 0, 0, 0, 0);
            schTime.Location = new System.Drawing.Point(130, 10);
            schTime.Name = "schTime";
            schTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            schTime.Size = new System.Drawing.Size(80, 20);
            schTime.TabIndex = 1;
            // 
            // pnlBtms
            // 
            pnlBtms.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlBtms.Controls.Add(lblProcess);
            pnlBtms.Controls.Add(progressBar1);
            pnlBtms.Controls.Add(btnCalc);
            pnlBtms.Dock = DockStyle.Bottom;
            pnlBtms.Location = new System.Drawing.Point(0, 552);
            pnlBtms.Name = "pnlBtms";
            pnlBtms.Size = new System.Drawing.Size(1076, 72);
            pnlBtms.TabIndex = 1;
            // 
            // lblProcess
            // 
            lblProcess.Location = new System.Drawing.Point(17, 18);
            lblProcess.Name = "lblProcess";
            lblProcess.Size = new System.Drawing.Size(9, 13);
            lblProcess.TabIndex = 3;
            lblProcess.Text = "0";
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(17, 38);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(230, 18);
            progressBar1.TabIndex = 2;
            // 
            // btnCalc
            // 
            btnCalc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCalc.ImageOptions.Image = ((Image)resources.GetObject("btnCalc.ImageOptions.Image"));
            btnCalc.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnCalc.Location = new System.Drawing.Point(936, 14);
            btnCalc.Name = "btnCalc";
            btnCalc.Size = new System.Drawing.Size(114, 42);
            btnCalc.TabIndex = 1;
            btnCalc.Text = "Start";
            btnCalc.Click += btnCalc_Click;
            // 
            // pnlMain
            // 
            pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlMain.Controls.Add(xtraTabControl1);
            pnlMain.Controls.Add(splitterControl1);
            pnlMain.Controls.Add(xtraTabControl0);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 93);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(1076, 459);
            pnlMain.TabIndex = 2;
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = tabPageProjsList;
            xtraTabControl1.Size = new System.Drawing.Size(1076, 248);
            xtraTabControl1.TabIndex = 2;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageProjsList });
            xtraTabControl1.MouseDown += mouseDown;
            // 
            // tabPageProjsList
            // 
            tabPageProjsList.Controls.Add(sidePanel1);
            tabPageProjsList.Name = "tabPageProjsList";
            tabPageProjsList.Size = new System.Drawing.Size(1070, 220);
            tabPageProjsList.Text = "XtraTabPage1";
            // 
            // sidePanel1
            // 
            sidePanel1.Appearance.BackColor = Color.Transparent;
            sidePanel1.Appearance.Options.UseBackColor = true;
            sidePanel1.Controls.Add(grdProject);
            sidePanel1.Controls.Add(pnlButtonsTop);
            sidePanel1.Dock = DockStyle.Fill;
            sidePanel1.Location = new System.Drawing.Point(0, 0);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Padding = new System.Windows.Forms.Padding(3);
            sidePanel1.Size = new System.Drawing.Size(1070, 220);
            sidePanel1.TabIndex = 1;
            sidePanel1.Text = "sidePanel1";
            // 
            // pnlButtonsTop
            // 
            pnlButtonsTop.Appearance.BackColor = Color.Transparent;
            pnlButtonsTop.Appearance.Options.UseBackColor = true;
            pnlButtonsTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlButtonsTop.Controls.Add(btnReset0);
            pnlButtonsTop.Controls.Add(chkCopy);
            pnlButtonsTop.Controls.Add(btnMove0);
            pnlButtonsTop.Controls.Add(btnDw);
            pnlButtonsTop.Controls.Add(btnEdit);
            pnlButtonsTop.Controls.Add(btnUp);
            pnlButtonsTop.Controls.Add(btnSave);
            pnlButtonsTop.Controls.Add(btnAdd);
            pnlButtonsTop.Controls.Add(btnRemove);
            pnlButtonsTop.Dock = DockStyle.Top;
            pnlButtonsTop.Location = new System.Drawing.Point(3, 3);
            pnlButtonsTop.Name = "pnlButtonsTop";
            pnlButtonsTop.Size = new System.Drawing.Size(1064, 37);
            pnlButtonsTop.TabIndex = 0;
            // 
            // btnReset0
            // 
            btnReset0.Appearance.BackColor = Color.Transparent;
            btnReset0.Appearance.Options.UseBackColor = true;
            btnReset0.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnReset0.ImageOptions.Image = Properties.ResourcesAcLc.Clear_16x16;
            btnReset0.Location = new System.Drawing.Point(192, 3);
            btnReset0.Name = "btnReset0";
            btnReset0.Size = new System.Drawing.Size(25, 25);
            btnReset0.TabIndex = 8;
            btnReset0.ToolTip = "resF6A3D8BE14461B46";
            btnReset0.Click += clear_Click;
            // 
            // chkCopy
            // 
            chkCopy.Location = new System.Drawing.Point(233, 7);
            chkCopy.Name = "chkCopy";
            chkCopy.Properties.Caption = "resF6A3D8BE144619B4";
            chkCopy.Size = new System.Drawing.Size(194, 19);
            chkCopy.TabIndex = 7;
            // 
            // btnMove0
            // 
            btnMove0.Appearance.BackColor = Color.Transparent;
            btnMove0.Appearance.Options.UseBackColor = true;
            btnMove0.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnMove0.ImageOptions.Image = Properties.ResourcesAcLc.tick;
            btnMove0.ImageOptions.ImageIndex = 16;
            btnMove0.ImageOptions.ImageList = imgLstResources;
            btnMove0.Location = new System.Drawing.Point(165, 3);
            btnMove0.Name = "btnMove0";
            btnMove0.Size = new System.Drawing.Size(25, 25);
            btnMove0.TabIndex = 6;
            btnMove0.ToolTip = "AcLc0101705EF937";
            btnMove0.Click += move_Click;
            // 
            // imgLstResources
            // 
            imgLstResources.ImageStream = (ImageListStreamer)resources.GetObject("imgLstResources.ImageStream");
            imgLstResources.TransparentColor = Color.Transparent;
            imgLstResources.Images.SetKeyName(0, "image00.png");
            imgLstResources.Images.SetKeyName(1, "image01.png");
            imgLstResources.Images.SetKeyName(2, "image02.png");
            imgLstResources.Images.SetKeyName(3, "image03.png");
            imgLstResources.Images.SetKeyName(4, "image04.png");
            imgLstResources.Images.SetKeyName(5, "image05.png");
            imgLstResources.Images.SetKeyName(6, "image06.png");
            imgLstResources.Images.SetKeyName(7, "image07.png");
            imgLstResources.Images.SetKeyName(8, "image08.png");
            imgLstResources.Images.SetKeyName(9, "image09.png");
            imgLstResources.Images.SetKeyName(10, "image10.png");
            imgLstResources.Images.SetKeyName(11, "image11.png");
            imgLstResources.Images.SetKeyName(12, "image12.png");
            imgLstResources.Images.SetKeyName(13, "image13.png");
            imgLstResources.Images.SetKeyName(14, "image14.png");
            imgLstResources.Images.SetKeyName(15, "image15.png");
            imgLstResources.Images.SetKeyName(16, "image16.png");
            // 
            // btnDw
            // 
            btnDw.Appearance.BackColor = Color.Transparent;
            btnDw.Appearance.Options.UseBackColor = true;
            btnDw.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnDw.ImageOptions.Image = ((Image)resources.GetObject("btnDw.ImageOptions.Image"));
            btnDw.ImageOptions.ImageList = imgLstResources;
            btnDw.Location = new System.Drawing.Point(57, 3);
            btnDw.Name = "btnDw";
            btnDw.Size = new System.Drawing.Size(25, 25);
            btnDw.TabIndex = 5;
            btnDw.ToolTip = "AcLc010172D26BE5";
            btnDw.Click += duplicate_Click;
            // 
            // btnEdit
            // 
            btnEdit.Appearance.BackColor = Color.Transparent;
            btnEdit.Appearance.Options.UseBackColor = true;
            btnEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnEdit.ImageOptions.ImageIndex = 16;
            btnEdit.ImageOptions.ImageList = imgLstResources;
            btnEdit.Location = new System.Drawing.Point(138, 3);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(25, 25);
            btnEdit.TabIndex = 4;
            btnEdit.ToolTip = "AcLc010172D26BE5";
            btnEdit.Click += addSelFolder_Click;
            // 
            // btnUp
            // 
            btnUp.Appearance.BackColor = Color.Transparent;
            btnUp.Appearance.Options.UseBackColor = true;
            btnUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnUp.ImageOptions.ImageIndex = 15;
            btnUp.ImageOptions.ImageList = imgLstResources;
            btnUp.Location = new System.Drawing.Point(84, 3);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(25, 25);
            btnUp.TabIndex = 3;
            btnUp.ToolTip = "AcLc01017396F8E4";
            btnUp.Click += load_Click;
            // 
            // btnSave
            // 
            btnSave.Appearance.BackColor = Color.Transparent;
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnSave.ImageOptions.ImageIndex = 14;
            btnSave.ImageOptions.ImageList = imgLstResources;
            btnSave.Location = new System.Drawing.Point(111, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(25, 25);
            btnSave.TabIndex = 2;
            btnSave.ToolTip = "AcLc0101722653B0";
            btnSave.Click += save_Click;
            // 
            // btnAdd
            // 
            btnAdd.Appearance.BackColor = Color.Transparent;
            btnAdd.Appearance.Options.UseBackColor = true;
            btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnAdd.ImageOptions.Image = ((Image)resources.GetObject("btnAdd.ImageOptions.Image"));
            btnAdd.Location = new System.Drawing.Point(30, 3);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(25, 25);
            btnAdd.TabIndex = 1;
            btnAdd.ToolTip = "res46464F6317";
            btnAdd.Click += remove_Click;
            // 
            // btnRemove
            // 
            btnRemove.Appearance.BackColor = Color.Transparent;
            btnRemove.Appearance.Options.UseBackColor = true;
            btnRemove.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            btnRemove.ImageOptions.Image = ((Image)resources.GetObject("btnRemove.ImageOptions.Image"));
            btnRemove.Location = new System.Drawing.Point(3, 3);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(25, 25);
            btnRemove.TabIndex = 0;
            btnRemove.ToolTip = "AcLc0101722D83A3";
            btnRemove.Click += addFile_Click;
            // 
            // splitterControl1
            // 
            splitterControl1.Dock = DockStyle.Bottom;
            splitterControl1.Location = new System.Drawing.Point(0, 248);
            splitterControl1.Name = "splitterControl1";
            splitterControl1.Size = new System.Drawing.Size(1076, 5);
            splitterControl1.TabIndex = 3;
            splitterControl1.TabStop = false;
            // 
            // xtraTabControl0
            // 
            xtraTabControl0.Dock = DockStyle.Bottom;
            xtraTabControl0.Location = new System.Drawing.Point(0, 253);
            xtraTabControl0.Name = "xtraTabControl0";
            xtraTabControl0.SelectedTabPage = xtraTabPage1;
            xtraTabControl0.Size = new System.Drawing.Size(1076, 206);
            xtraTabControl0.TabIndex = 1;
            xtraTabControl0.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(errorListControl1);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Size = new System.Drawing.Size(1070, 178);
            xtraTabPage1.Text = "AcLc010172C71A0F";
            // 
            // errorListControl1
            // 
            errorListControl1.Dock = DockStyle.Fill;
            errorListControl1.Location = new System.Drawing.Point(0, 0);
            errorListControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            errorListControl1.MsgsCount = 100;
            errorListControl1.Name = "errorListControl1";
            errorListControl1.Size = new System.Drawing.Size(1070, 178);
            errorListControl1.TabIndex = 0;
            // 
            // cycleTimer
            // 
            cycleTimer.Interval = 5000;
            cycleTimer.Tick += cycleTimer_Tick;
            // 
            // FormAcLc
            // 
            ClientSize = new System.Drawing.Size(1076, 624);
            Controls.Add(pnlMain);
            Controls.Add(pnlBtms);
            Controls.Add(pnlSetups);
            IconOptions.Icon = ((Icon)resources.GetObject("$this.IconOptions.Icon"));
            Name = "FormAcLc";
            Text = "AcLc0101063E76322E";
            FormClosing += FormAcLcS_FormClosing;
            Load += new EventHandler(FormAcLc_Load);
            ((System.ComponentModel.ISupportInitialize)grdvOne).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)projectItemsBindSrc).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdvAcLc).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtpSensitive).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressbarItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlSetups).EndInit();
            pnlSetups.ResumeLayout(false);
            pnlSetups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtTHR.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtStep.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkActiveSch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)schTime.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlBtms).EndInit();
            pnlBtms.ResumeLayout(false);
            pnlBtms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)progressBar1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlMain).EndInit();
            pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            tabPageProjsList.ResumeLayout(false);
            sidePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pnlButtonsTop).EndInit();
            pnlButtonsTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkCopy.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl0).EndInit();
            xtraTabControl0.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.PanelControl pnlSetups;
        private DevExpress.XtraEditors.PanelControl pnlBtms;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private BindingSource projectItemsBindSrc;
        private DevExpress.XtraEditors.SimpleButton btnCalc;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl0;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private BaseErrorListControl errorListControl1;
        private DevExpress.XtraEditors.LabelControl lblProcess;
        private DevExpress.XtraEditors.ProgressBarControl progressBar1;
        public ImageList imgLstResources;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageProjsList;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private DevExpress.XtraGrid.GridControl grdProject;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvAcLc;
        private DevExpress.XtraGrid.Columns.GridColumn clmnProject;
        private DevExpress.XtraGrid.Columns.GridColumn colFolder;
        private DevExpress.XtraGrid.Columns.GridColumn clmnProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressbarItem;
        private DevExpress.XtraEditors.PanelControl pnlButtonsTop;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.Label lblDateClose;
        private DevExpress.XtraEditors.TimeEdit schTime;
        private DevExpress.XtraEditors.CheckEdit chkActiveSch;
        private System.Windows.Forms.Timer cycleTimer;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private ContextMenuStrip addInCtxMenuStrip;
        private DevExpress.XtraEditors.SimpleButton btnDw;
        private DevExpress.XtraGrid.Columns.GridColumn clmnAnswVarName;
        private DevExpress.XtraEditors.SimpleButton btnMove0;
        private DevExpress.XtraGrid.Columns.GridColumn clmnSensitive;
        private DevExpress.XtraGrid.Views.Grid.GridView grdvOne;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit txtpSensitive;
        private DevExpress.XtraEditors.SpinEdit txtStep;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtTHR;
        private DevExpress.XtraEditors.CheckEdit chkCopy;
        private DevExpress.XtraEditors.SimpleButton btnReset0;
    }
}
