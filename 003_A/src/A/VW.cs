/*
 * A dialog that builds a text list of entries, each combining a chosen site, a length, two
 * parameters and one of two method options, and hands the list back through an event. The data
 * constructor collects the start and end sites of conductors flagged as reference start or end,
 * fills the site combo with them, and seeds the result box with the incoming string. Each Add
 * click appends one formatted entry. OK copies the box into msChainRefsImpParams, raises RN and
 * then closes, so RN handlers read the property while the event runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace A
{
    public class VW : CD
    {
        private IContainer components = null;
        private LabelControl labelSite;
        private PanelControl panelMain;
        private SimpleButton buttonOk;
        private LabelControl labelResult;
        private TextEdit textResult;
        private ComboBoxEdit comboSite;
        private SimpleButton buttonAdd;
        private TextEdit textLength;
        private LabelControl labelLength;
        private RadioGroup radioMethod;
        private LabelControl labelTitle;
        private TextEdit textParamB;
        private TextEdit textParamA;
        private LabelControl labelParamB;
        private LabelControl labelParamA;

        public VW()
        {
            sites = new List<string>();
            InitializeComponent();
        }
        public VW(XGSLabData.db.GsDataEntities db, IApplication owner, string chainRefs)
        {
            sites = new List<string>();
            diy = owner;
            InitializeComponent();
            db.Conductors.Load();
            var refConductors = db.Conductors.Where(c => c.el_refStart == true || c.el_refEnd == true).ToList();

            sites = new List<string>();
            // Distinct is applied to each list separately, so a site that is both a start and an
            // end appears twice: SiteS {X, Y} and SiteE {Y, null} give X, Y, Y, null.
            sites = refConductors.Select(c => c.SiteS).Distinct().ToList().Concat(refConductors.Select(c => c.SiteE).Distinct().ToList()).ToList();

            // Nulls are dropped in place, and i-- re-checks the same index after the list shifts
            // left.
            for (int i = 0; i < sites.Count; i++)
                if (sites[i] == null)
                {
                    sites.Remove(sites[i]);
                    i--;
                }

            comboSite.Properties.Items.AddRange(sites);
            textResult.Text = chainRefs;
        }

        public event EventHandler RN;
        string chainRefsImpParams;
        public string msChainRefsImpParams
        {
            get { return chainRefsImpParams; }
            set { chainRefsImpParams = value; }
        }

        private List<string> sites;

        void VW_Load(object sender, EventArgs e)
        {
            ((MainApplication)diy).O.O(this);

            // Item order matters because buttonAdd_Click picks the format by SelectedIndex: 0
            // selects the first format and any other index selects the second.
            radioMethod.Properties.Items[0].Description = ((MainApplication)diy).O.O(GDN.O(63988));
            radioMethod.Properties.Items[1].Description = ((MainApplication)diy).O.O(GDN.O(63965));

            radioMethod.SelectedIndex = 0;
            labelTitle.Text = ((MainApplication)diy).O.O(GDN.O(64011)).ToUpper();
            labelParamA.Text = ((MainApplication)diy).O.O(GDN.O(66766)) + GDN.O(64584);
            labelParamB.Text = ((MainApplication)diy).O.O(GDN.O(66789)) + GDN.O(64584);
        }
        void buttonOk_Click(object sender, EventArgs e)
        {
            // Set before RN is raised so that handlers see the final text.
            msChainRefsImpParams = textResult.Text;
            RN?.Invoke(this, EventArgs.Empty);
            Close();
        }
        void buttonAdd_Click(object sender, EventArgs e)
        {
            string chSpace;
            // The two formats differ only in the separator placed after the length.
            if (radioMethod.SelectedIndex == 0)
                chSpace = $"{comboSite.Text}{GDN.O(65887)}{textLength.Text}{GDN.O(66812)}{textParamA.Text}{GDN.O(66819)}{textParamB.Text}{GDN.O(34727)}";
            else
                chSpace = $"{comboSite.Text}{GDN.O(65887)}{textLength.Text}{GDN.O(66822)}{textParamA.Text}{GDN.O(66819)}{textParamB.Text}{GDN.O(34727)}";

            // An empty box takes the entry without a leading separator.
            if (textResult.Text == "")
                textResult.Text += chSpace;
            else
            {
                // Existing entries are kept, and the new entry is appended after
                // a separator, so entries accumulate.
                textResult.Text = textResult.Text + GDN.O(29334) + chSpace;
            }

        }

        void textLength_InvalidValue(object sender, InvalidValueExceptionEventArgs e) => e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640));

        void textEdit_Validating(object sender, CancelEventArgs e)
        {
            if (sender is TextEdit)
            {
                TextEdit edit = (TextEdit)sender;
                // Branches match on the Name values set in InitializeComponent, and only
                // textLength subscribes to this handler. A true Cancel keeps focus in the editor.
                if (edit.Name == GDN.O(66829) || edit.Name == GDN.O(66852))
                    e.Cancel = ValueChecks.XN((TextEdit)sender, 0d);
                if (edit.Name == GDN.O(66877))
                    e.Cancel = ValueChecks.FN(((TextEdit)sender).Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit and SuspendLayout calls here pair with the EndInit and ResumeLayout calls
        /// at the end, so the settings apply together. Because comboSite disables text editing, a
        /// site can only be picked from the list.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VW));
            panelMain = new PanelControl();
            radioMethod = new RadioGroup();
            labelTitle = new LabelControl();
            textParamB = new TextEdit();
            textParamA = new TextEdit();
            labelParamB = new LabelControl();
            labelParamA = new LabelControl();
            textLength = new TextEdit();
            labelLength = new LabelControl();
            buttonAdd = new SimpleButton();
            comboSite = new ComboBoxEdit();
            textResult = new TextEdit();
            labelResult = new LabelControl();
            buttonOk = new SimpleButton();
            labelSite = new LabelControl();
            ((ISupportInitialize)panelMain).BeginInit();
            panelMain.SuspendLayout();
            ((ISupportInitialize)radioMethod.Properties).BeginInit();
            ((ISupportInitialize)textParamB.Properties).BeginInit();
            ((ISupportInitialize)textParamA.Properties).BeginInit();
            ((ISupportInitialize)textLength.Properties).BeginInit();
            ((ISupportInitialize)comboSite.Properties).BeginInit();
            ((ISupportInitialize)textResult.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.AllowTouchScroll = true;
            panelMain.BorderStyle = BorderStyles.NoBorder;
            panelMain.Controls.Add(radioMethod);
            panelMain.Controls.Add(labelTitle);
            panelMain.Controls.Add(textParamB);
            panelMain.Controls.Add(textParamA);
            panelMain.Controls.Add(labelParamB);
            panelMain.Controls.Add(labelParamA);
            panelMain.Controls.Add(textLength);
            panelMain.Controls.Add(labelLength);
            panelMain.Controls.Add(buttonAdd);
            panelMain.Controls.Add(comboSite);
            panelMain.Controls.Add(textResult);
            panelMain.Controls.Add(labelResult);
            panelMain.Controls.Add(buttonOk);
            panelMain.Controls.Add(labelSite);
            panelMain.Location = new Point(2, 2);
            panelMain.Name = GDN.O(66037);
            panelMain.Size = new Size(336, 265);
            panelMain.TabIndex = 126;
            // 
            // radioMethod
            // 
            radioMethod.Location = new Point(10, 91);
            radioMethod.Name = GDN.O(66910);
            radioMethod.Properties.Appearance.BackColor = Color.Transparent;
            radioMethod.Properties.Appearance.ForeColor = SystemColors.ControlText;
            radioMethod.Properties.Appearance.Options.UseBackColor = true;
            radioMethod.Properties.Appearance.Options.UseForeColor = true;
            radioMethod.Properties.BorderStyle = BorderStyles.NoBorder;
            radioMethod.Properties.Columns = 2;
            radioMethod.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, GDN.O(66941)),
                new RadioGroupItem(null, GDN.O(66962))});
            radioMethod.Size = new Size(319, 27);
            radioMethod.TabIndex = 5;
            // 
            // labelTitle
            // 
            labelTitle.AutoEllipsis = true;
            labelTitle.AutoSizeMode = LabelAutoSizeMode.None;
            labelTitle.Location = new Point(10, 10);
            labelTitle.Name = GDN.O(66987);
            labelTitle.Size = new Size(173, 20);
            labelTitle.TabIndex = 544;
            labelTitle.Text = GDN.O(67012);
            // 
            // textParamB
            // 
            textParamB.EditValue = GDN.O(458);
            textParamB.Location = new Point(189, 63);
            textParamB.Name = GDN.O(67031);
            textParamB.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textParamB.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textParamB.Properties.Appearance.Options.UseBackColor = true;
            textParamB.Properties.Appearance.Options.UseForeColor = true;
            textParamB.Size = new Size(140, 20);
            textParamB.TabIndex = 4;
            // 
            // textParamA
            // 
            textParamA.EditValue = GDN.O(5929);
            textParamA.Location = new Point(189, 37);
            textParamA.Name = GDN.O(67064);
            textParamA.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textParamA.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textParamA.Properties.Appearance.Options.UseBackColor = true;
            textParamA.Properties.Appearance.Options.UseForeColor = true;
            textParamA.Size = new Size(140, 20);
            textParamA.TabIndex = 3;
            // 
            // labelParamB
            // 
            labelParamB.AutoEllipsis = true;
            labelParamB.AutoSizeMode = LabelAutoSizeMode.None;
            labelParamB.Location = new Point(10, 62);
            labelParamB.Name = GDN.O(66877);
            labelParamB.Size = new Size(173, 20);
            labelParamB.TabIndex = 541;
            labelParamB.Text = GDN.O(67087);
            // 
            // labelParamA
            // 
            labelParamA.AutoEllipsis = true;
            labelParamA.AutoSizeMode = LabelAutoSizeMode.None;
            labelParamA.Location = new Point(10, 36);
            labelParamA.Name = GDN.O(66829);
            labelParamA.Size = new Size(173, 20);
            labelParamA.TabIndex = 540;
            labelParamA.Text = GDN.O(67124);
            // 
            // textLength
            // 
            textLength.EditValue = GDN.O(5929);
            textLength.Location = new Point(189, 150);
            textLength.Name = GDN.O(66852);
            textLength.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textLength.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textLength.Properties.Appearance.Options.UseBackColor = true;
            textLength.Properties.Appearance.Options.UseForeColor = true;
            textLength.Size = new Size(140, 20);
            textLength.TabIndex = 7;
            textLength.InvalidValue += new InvalidValueExceptionEventHandler(textLength_InvalidValue);
            textLength.Validating += new CancelEventHandler(textEdit_Validating);
            // 
            // labelLength
            // 
            labelLength.AutoEllipsis = true;
            labelLength.AutoSizeMode = LabelAutoSizeMode.None;
            labelLength.Location = new Point(10, 149);
            labelLength.Name = GDN.O(67151);
            labelLength.Size = new Size(173, 20);
            labelLength.TabIndex = 532;
            labelLength.Text = GDN.O(67180);
            // 
            // buttonAdd
            // 
            buttonAdd.Appearance.Options.UseTextOptions = true;
            buttonAdd.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            buttonAdd.ImageOptions.Image = (Image)resources.GetObject(GDN.O(66402));
            buttonAdd.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
            buttonAdd.Location = new Point(189, 177);
            buttonAdd.Name = GDN.O(66453);
            buttonAdd.Size = new Size(140, 23);
            buttonAdd.TabIndex = 8;
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            // 
            // comboSite
            // 
            comboSite.Location = new Point(189, 124);
            comboSite.Name = GDN.O(67205);
            comboSite.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            comboSite.Properties.Appearance.ForeColor = SystemColors.ControlText;
            comboSite.Properties.Appearance.Options.UseBackColor = true;
            comboSite.Properties.Appearance.Options.UseForeColor = true;
            comboSite.Properties.AppearanceDropDown.BackColor = SystemColors.Control;
            comboSite.Properties.AppearanceDropDown.ForeColor = SystemColors.ControlText;
            comboSite.Properties.AppearanceDropDown.Options.UseBackColor = true;
            comboSite.Properties.AppearanceDropDown.Options.UseForeColor = true;
            comboSite.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            comboSite.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboSite.Size = new Size(140, 20);
            comboSite.TabIndex = 6;
            // 
            // textResult
            // 
            textResult.Location = new Point(189, 207);
            textResult.Name = GDN.O(66497);
            textResult.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textResult.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textResult.Properties.Appearance.Options.UseBackColor = true;
            textResult.Properties.Appearance.Options.UseForeColor = true;
            textResult.Size = new Size(140, 20);
            textResult.TabIndex = 9;
            // 
            // labelResult
            // 
            labelResult.AutoEllipsis = true;
            labelResult.AutoSizeMode = LabelAutoSizeMode.None;
            labelResult.Location = new Point(10, 207);
            labelResult.Name = GDN.O(66524);
            labelResult.Size = new Size(173, 20);
            labelResult.TabIndex = 525;
            labelResult.Text = GDN.O(18149);
            // 
            // buttonOk
            // 
            buttonOk.Location = new Point(189, 233);
            buttonOk.Name = GDN.O(62422);
            buttonOk.Size = new Size(140, 23);
            buttonOk.TabIndex = 10;
            buttonOk.Text = GDN.O(4748);
            buttonOk.Click += new EventHandler(buttonOk_Click);
            // 
            // labelSite
            // 
            labelSite.AutoEllipsis = true;
            labelSite.AutoSizeMode = LabelAutoSizeMode.None;
            labelSite.Location = new Point(10, 123);
            labelSite.Name = GDN.O(67220);
            labelSite.Size = new Size(173, 20);
            labelSite.TabIndex = 516;
            labelSite.Text = GDN.O(67247);
            // 
            // VW
            // 
            Appearance.ForeColor = SystemColors.ControlText;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new Size(343, 278);
            Controls.Add(panelMain);
            IconOptions.Icon = (Icon)resources.GetObject(GDN.O(67268));
            MaximizeBox = false;
            MaximumSize = new Size(353, 310);
            MinimizeBox = false;
            MinimumSize = new Size(345, 310);
            Name = GDN.O(67339);
            StartPosition = FormStartPosition.CenterParent;
            Text = GDN.O(67376);
            Load += new EventHandler(VW_Load);
            ((ISupportInitialize)panelMain).EndInit();
            panelMain.ResumeLayout(false);
            ((ISupportInitialize)radioMethod.Properties).EndInit();
            ((ISupportInitialize)textParamB.Properties).EndInit();
            ((ISupportInitialize)textParamA.Properties).EndInit();
            ((ISupportInitialize)textLength.Properties).EndInit();
            ((ISupportInitialize)comboSite.Properties).EndInit();
            ((ISupportInitialize)textResult.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
