/*
 * A base DevExpress form for other forms to inherit from. It keeps an IApplication context and
 * reports exceptions by turning them into the project's error text, which goes to VL.NN and to the
 * main window's message list. It can also place itself inside a tab page, panel or MDI parent. The
 * context comes from the constructor or from a later RN(IApplication) call, and CD_Load passes the
 * form to MainApplication's O.O only when a context is set. RN() and VN() wrap WaitCursor.O and
 * WaitCursor.AN.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Drawing;

namespace A
{
    public class CD : DevExpress.XtraEditors.XtraForm
    {
        protected IApplication diy;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;

        public CD()
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

        }

        public CD(IApplication context)
        {
            // The context is stored first because the next line reads it back, and that cast
            // throws InvalidCastException unless the context is a MainApplication.
            RN(context);
            ((MainApplication)this.diy).O.O(this);

            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        public void RN(IApplication context)
        {
            this.diy = context;
        }

        private void CD_Load(object sender, EventArgs e)
        {
            this.Icon = this.Icon;
            // Forms made with the parameterless constructor have no context until RN(IApplication)
            // is called, so the load step skips them.
            if ((object)this.diy == null)
            {
                return;
            }
            ((MainApplication)this.diy).O.O(this);
        }

        public virtual void CN()
        {
            try
            {
                VQN.NN(this.diy);
            }
            catch (Exception ex)
            {
                // A failure in VQN.NN is reported here rather than rethrown, so CN returns
                // normally.
                this.RN(ex);
            }
        }

        public void RN(Exception exception)
        {
            // This needs a context with a Project, because the error text is built from it.
            string text = this.diy.Project.ctx.ShowErrorDb(exception);
            VL.NN(text);
            MainWindow.Messages.O(MessageKind.MF, HFX.ZF, text, false);
        }

        /// <summary>RN(Exception) under the names some forms call it by.</summary>
        public void ExMessage(Exception exception) => RN(exception);

        public void CatchException(Exception exception) => RN(exception);

        public void RN(XtraTabPage page)
        {
            // WinForms refuses to add a top-level form to another control's Controls, so TopLevel
            // must be cleared before the Add call.
            base.TopLevel = false;
            page.Controls.Add(this);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Dock = DockStyle.Fill;
        }

        public void RN(System.Windows.Forms.Panel panel)
        {
            base.TopLevel = false;
            panel.Controls.Add(this);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Dock = DockStyle.Fill;
        }

        public void RN(PanelControl panel)
        {
            base.TopLevel = false;
            panel.Controls.Add(this);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Dock = DockStyle.Fill;
        }

        public void RN(System.Windows.Forms.Form parent)
        {
            // The parent must be an MDI container, or setting MdiParent throws.
            base.MdiParent = parent;
            base.WindowState = FormWindowState.Maximized;
        }

        public void RN()
        {
            WaitCursor.O();
        }

        public void VN()
        {
            WaitCursor.AN();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(this.components);
            base.SuspendLayout();
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(290, 268);
            base.Name = GDN.O(163394);
            this.Text = GDN.O(163421);
            base.Load += this.CD_Load;
            base.ResumeLayout(false);
        }

        /// <summary>Saves the form's record: the project context (CN), as DataEntryForm.SaveRecord does; forms override it (ProjectInfoForm).</summary>
        public virtual void SaveRecord()
        {
            CN();
        }
        /// <summary>The base form's design events XK's constructor sets up after its theme; which events, and what they do, is in no file.</summary>
        public void InitializeFormDesignEvents()
        {
            throw new NotSupportedException("CD.InitializeFormDesignEvents: the base form's design events are in no file.");
        }
    }
}
