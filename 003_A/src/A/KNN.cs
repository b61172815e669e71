/*
 * Configures a grid-based library form derived from DataEntryForm. The context constructor runs
 * InitializeComponent on the inherited grid controls, then passes the form and djp to the
 * application's O member, parses the project units from the settings into eoh, and stores the form
 * type and key. The grid view accepts new rows through a new-item row at the bottom, and it also
 * allows row deletion and multi-selection.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XGSLabGlobals.Enums;

namespace A
{
    public class KNN : DataEntryForm
    {
        protected LibFormsType formType;

        protected bool eoi = true;
        protected List<Int32> eok = new List<Int32>();
        private string formKey = "";
        /// <summary>
        /// Project units, parsed by name from the setting FN in the constructor. Enum.Parse throws
        /// if that text names no ProjectUnits member.
        /// </summary>
        protected PRIROBEXLibrary.Enums.ProjectUnits eoh;
        protected bool eoj;


        #region Construction


        // ------------------------------------ COSTRUZIONE --------------------------------------

        public KNN()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Base for library grid forms; use this constructor, since the parameterless one leaves
        /// formType, eoh and formKey unset.
        /// </summary>
        public KNN(IApplication context, LibFormsType type) : base(context)
        {
            this.eoi = true;
            this.eok = new List<Int32>();
            this.formKey = "";

            // Runs before the O calls below, so those calls receive the form and djp with the grid
            // and button settings already applied.
            InitializeComponent();

            this.formType = type;

            ((MainApplication)this.diy).O.O(this);
            ((MainApplication)this.diy).O.O(this.djp, GDN.O(71144));

            this.eoh = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), this.diy.Settings.FN);

            this.formKey = GDN.O(214365);
        }

        #endregion


        #region Metodi del controllo

        public override void CustomAction(NavigatorButtonClickEventArgs e)
        {
            base.CustomAction(e);
        }

        #endregion




        //------------------------Dispose-------------begin-------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;

        /// <summary>
        /// Each BeginInit and SuspendLayout is matched by an EndInit or ResumeLayout at the end, so
        /// the settings are applied as one batch. The button ImageIndex values point into djn; for
        /// example, Remove uses image 5.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A.KNN));
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
            this.djk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // dji
            // 
            this.dji.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.First.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gridLevelNode1.RelationName = GDN.O(69214);
            this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            repositoryItemButtonEdit1.Name = GDN.O(70339);
            this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2});
            // 
            // djj
            // 
            this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.djj.Appearance.EvenRow.Options.UseBackColor = true;
            this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
            this.djj.Appearance.OddRow.Options.UseBackColor = true;
            this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
            this.djj.Appearance.Row.Options.UseForeColor = true;
            this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.djj.OptionsNavigation.AutoFocusNewRow = true;
            this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.djj.OptionsSelection.MultiSelect = true;
            this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.djj.OptionsView.ShowGroupPanel = false;
            // 
            // djn
            // 
            this.djn.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(GDN.O(69280))));
            this.djn.Images.SetKeyName(0, GDN.O(69337));
            this.djn.Images.SetKeyName(1, GDN.O(69368));
            this.djn.Images.SetKeyName(2, GDN.O(69397));
            this.djn.Images.SetKeyName(3, GDN.O(69426));
            this.djn.Images.SetKeyName(4, GDN.O(69455));
            this.djn.Images.SetKeyName(5, GDN.O(69482));
            this.djn.Images.SetKeyName(6, GDN.O(69515));
            this.djn.Images.SetKeyName(7, GDN.O(69544));
            this.djn.Images.SetKeyName(8, GDN.O(69579));
            this.djn.Images.SetKeyName(9, GDN.O(69608));
            this.djn.Images.SetKeyName(10, GDN.O(69643));
            this.djn.Images.SetKeyName(11, GDN.O(69708));
            this.djn.Images.SetKeyName(12, GDN.O(69739));
            this.djn.Images.SetKeyName(13, GDN.O(69784));
            this.djn.Images.SetKeyName(14, GDN.O(69813));
            this.djn.Images.SetKeyName(15, GDN.O(69866));
            this.djn.Images.SetKeyName(16, GDN.O(69915));
            this.djn.Images.SetKeyName(17, GDN.O(69950));
            this.djn.Images.SetKeyName(18, GDN.O(69981));
            this.djn.Images.SetKeyName(19, GDN.O(70014));
            this.djn.Images.SetKeyName(20, GDN.O(41903));
            this.djn.Images.SetKeyName(21, GDN.O(70047));
            this.djp.Buttons.Append.ImageIndex = 4;
            this.djp.Buttons.CancelEdit.ImageIndex = 8;
            this.djp.Buttons.CancelEdit.Visible = false;
            this.djp.Buttons.EndEdit.ImageIndex = 11;
            this.djp.Buttons.First.ImageIndex = 0;
            this.djp.Buttons.ImageList = this.djn;
            this.djp.Buttons.Last.ImageIndex = 3;
            this.djp.Buttons.Next.ImageIndex = 1;
            this.djp.Buttons.NextPage.Visible = false;
            this.djp.Buttons.Prev.ImageIndex = 2;
            this.djp.Buttons.PrevPage.Visible = false;
            this.djp.Buttons.Remove.ImageIndex = 5;
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = GDN.O(70339);
            // 
            // KNN
            // 
            this.ClientSize = new System.Drawing.Size(513, 390);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(214285))));
            this.Name = GDN.O(214342);
            this.Controls.SetChildIndex(this.djk, 0);
            this.Controls.SetChildIndex(this.dji, 0);
            ((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
            this.djk.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The library windows' write of their changes to the project database under the other
        /// naming's name (the mechanical data window, MechanicalDataLibraryForm, overrides it). Nothing in this version's
        /// bases calls it; like DataEntryForm's other steps it does nothing by default.
        /// </summary>
        public virtual void UpdateToDB(NavigatorButtonClickEventArgs e)
        {
        }
    }
}
