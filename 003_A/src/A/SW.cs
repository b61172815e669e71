/*
 * Hosts an ElectrodesForm as a borderless child form inside the single page of a DevExpress tab
 * control, building it when the window loads. The page is shown only when the application module
 * is UCLabDesign. Selecting page 0, either through SelectTab or RN or by clicking the tab control,
 * refreshes the embedded form's data once it exists.
 */
using DevExpress.XtraTab;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    public class SW : CD
    {
        private bool isChanged;

        /// <summary>
        /// Stays null until the Load handler runs, so both refresh paths check for null first.
        /// </summary>
        public XGSLab.Forms.ElectrodesForm electrodesForm;

        private IContainer components;

        private Panel panel1;

        private XtraTabControl tabCenter;

        private XtraTabPage tab1;

        public event EventHandler Changed;

        public bool IsChanged => isChanged;

        public SW()
        {
            InitializeComponent();
        }

        public SW(IApplication owner) : base(owner)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception, including a failed cast of diy to MainApplication, is caught and passed
        /// to VL.NN with a "Display Error" prefix.
        /// </summary>
        private void SW_Load(object sender, EventArgs e)
        {
            try
            {
                ((MainApplication)diy).O.O(this);
                electrodesForm = new XGSLab.Forms.ElectrodesForm(diy);
                // A Form must be non-top-level before it can be added to another control's
                // Controls collection; adding it first throws.
                electrodesForm.TopLevel = false;
                tab1.Controls.Add(electrodesForm);
                tab1.Controls.Add(electrodesForm);
                electrodesForm.FormBorderStyle = FormBorderStyle.None;
                electrodesForm.Dock = DockStyle.Fill;
                electrodesForm.Visible = true;
                if (diy.Module == XGSLabGlobals.Enums.XGSLabModule.UCLabDesign)
                {
                    tab1.PageVisible = true;
                }
                else
                {
                    tab1.PageVisible = false;
                }
            }
            catch (Exception ex)
            {
                VL.NN("Display Error: " + ex.Message);
            }
        }

        /// <summary>
        /// With the default index, SelectTab(), the first page is selected and refreshed.
        /// </summary>
        public void SelectTab(int index = 0)
        {
            tabCenter.SelectedTabPageIndex = index;
            if (index == 0 && electrodesForm != null)
            {
                electrodesForm.RefreshData();
            }
        }

        /// <summary>SelectTab under the name the XGSLab main window calls.</summary>
        public void RN(int page) => SelectTab(page);

        /// <summary>
        /// Reads the index that is already selected, so a click anywhere on the control refreshes
        /// while page 0 is active.
        /// </summary>
        private void tabCenter_Click(object sender, EventArgs e)
        {
            if (tabCenter.SelectedTabPageIndex == 0 && electrodesForm != null)
            {
                electrodesForm.RefreshData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every property is set, so the controls are arranged once at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SW));
            panel1 = new Panel();
            tabCenter = new XtraTabControl();
            tab1 = new XtraTabPage();
            panel1.SuspendLayout();
            ((ISupportInitialize)tabCenter).BeginInit();
            tabCenter.SuspendLayout();
            SuspendLayout();
            panel1.Controls.Add(tabCenter);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = GDN.O(1497);
            panel1.Size = new Size(970, 426);
            panel1.TabIndex = 1;
            tabCenter.Dock = DockStyle.Fill;
            tabCenter.Location = new Point(0, 0);
            tabCenter.Name = GDN.O(71546);
            tabCenter.SelectedTabPage = tab1;
            tabCenter.Size = new Size(970, 426);
            tabCenter.TabIndex = 0;
            tabCenter.TabPages.AddRange(new XtraTabPage[] { tab1 });
            tabCenter.Click += new EventHandler(tabCenter_Click);
            tab1.Name = GDN.O(71567);
            tab1.Size = new Size(968, 401);
            tab1.Text = GDN.O(71594);
            ClientSize = new Size(970, 426);
            Controls.Add(panel1);
            IconOptions.Icon = (Icon)resources.GetObject(GDN.O(71615));
            Name = GDN.O(71688);
            Text = GDN.O(71727);
            Load += new EventHandler(SW_Load);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)tabCenter).EndInit();
            tabCenter.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
