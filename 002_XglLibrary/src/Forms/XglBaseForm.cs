/*
 * Base form that, once loaded, takes the running executable's icon, replaces the designer caption
 * with the one given at construction, and then lets the language manager translate the form.
 */
using System;
using DevExpress.XtraEditors;
using XglLibrary.Classes.HelpersAndGlobals;

namespace XglLibrary.Forms {
    public class XglBaseForm: XtraForm {

        private string _caption; // passed at construction.

        private System.ComponentModel.IContainer components = null;

        protected XglLanguageManager Lang {
            get;
            set;
        }

        public XglBaseForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Caption and Lang are only stored here. They take effect in the Load handler that
        /// InitializeComponent wires up.
        /// </summary>
        public XglBaseForm(string caption, XglLanguageManager lang) {
            InitializeComponent();
            _caption = caption;
            Lang = lang;
        }

        private void XglBaseForm_Load(object sender, EventArgs e) {
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            // The parameterless constructor leaves _caption null, so the designer caption is
            // kept on load.
            if(_caption != null)
                Text = _caption;
            // Without a language manager, the texts set above are kept untranslated.
            if(Lang == null)
                return;
            Lang.SelectLanguage(this); // Recourse children controls
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "XglBaseForm";
            this.Text = "XglBaseForm";
            this.Load += new System.EventHandler(this.XglBaseForm_Load);
            this.ResumeLayout(false);
        }
    }
}
