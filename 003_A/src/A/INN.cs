/*
 * A window whose only control is a start page that fills its client area. The context constructor
 * builds the controls, then RN sets the caption through the application's O lookup and hands the
 * context to the start page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XGSLab.Controls;

namespace A
{
    public class INN : CD
    {
        private IContainer components;

        private XGSLab.Controls.StartPageControl startPageControl;

        /// <summary>
        /// This constructor skips RN, so the start page gets no context.
        /// </summary>
        public INN()
        {
            InitializeComponent();
        }

        public INN(IApplication context)
            : base(context)
        {
            InitializeComponent();
            // RN must follow InitializeComponent, which creates startPageControl.
            RN();
            Load += OnFormLoad;
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            Text = ((MainApplication)diy).O.O(GDN.O(209929));
        }

        public void RN()
        {
            Text = ((MainApplication)diy).O.O(GDN.O(209929));
            startPageControl.Initialize(diy);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            startPageControl = new StartPageControl();
            SuspendLayout();
            startPageControl.Dock = DockStyle.Fill;
            startPageControl.Location = new System.Drawing.Point(0, 0);
            startPageControl.Name = GDN.O(209982);
            startPageControl.Size = new System.Drawing.Size(846, 621);
            startPageControl.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(846, 621);
            Controls.Add(startPageControl);
            Name = GDN.O(209995);
            Text = GDN.O(210014);
            ResumeLayout(false);
        }
    }
}
