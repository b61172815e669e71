/*
 * Collects the placement and styling of a KML/KMZ export and writes the geographic placement back
 * to the project. The constructor fills the editors from the ProjectInfo returned by
 * YB.GetProjectInfo(App). OK asks for a target file, parses every editor into the public
 * properties the caller reads afterwards, copies latitude, longitude, rotation and origin into a
 * fresh ProjectInfo, and then calls YB.O(App). The small location button takes a shorter path: it
 * stores only latitude and longitude, raises LocationUpdated and closes with Cancel. Callers set
 * up the form with the Show* methods and SetAltitudeMode before showing it.
 */
using A;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A
{
    using XGSLab.Forms;

    /// <summary>
    /// The Google Earth export dialog VKN opens (KML/KMZ file, geographic placement, colour, opacity,
    /// altitude mode); the chosen placement is written back to the project.
    /// </summary>
    public class AM : BaseForm
    {
        /// <summary>
        /// These backing fields hold their default values (0, null, false) until a button handler
        /// runs. OK fills all of them; the location button fills only latitude and longitude.
        /// </summary>
        private double latitude;
        private double longitude;
        private double xOrigin;
        private double yOrigin;
        private double rotation;
        private double opacity;
        private Color color;
        private AltitudeModeEnum altitudeMode;
        private string fileName;
        private string description;
        private bool kmz;
        private bool background;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit memoEditLatitude;
        private DevExpress.XtraEditors.TextEdit memoEditLongitude;
        private DevExpress.XtraEditors.SpinEdit spinEditRotation;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEditOpacity;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditColor;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.RadioGroup radioGroupHref;
        private DevExpress.XtraEditors.LabelControl labelControlName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAltitudeMode;
        private DevExpress.XtraEditors.LabelControl labelControlDRapeForce;
        private DevExpress.XtraEditors.CheckEdit checkEditDrapeForce;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControlDrape;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditY;
        private DevExpress.XtraEditors.TextEdit textEditX;
        private DevExpress.XtraEditors.LabelControl labelControlX;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        /// <summary>
        /// The colour passed in replaces the designer default of white. Altitude items are rebuilt
        /// from AltitudeModeEnum so the names match what SetAltitudeMode selects.
        /// </summary>
        public AM(IApplication application, Color color) : base(application)
        {
            // InitializeComponent must run first, because every later line writes into controls it
            // creates.
            InitializeComponent();
            App.Language.TranslateForm(this);
            // This ProjectInfo is read once, only to fill the editors. simpleButtonOK_Click
            // fetches it again before writing anything back.
            XGSLabData.db.ProjectInfo projectInfo = YB.GetProjectInfo(App);
            textEditName.Text = projectInfo.SiteAddress;
            memoEditLatitude.Text = projectInfo.GeoLatitude.ToString();
            memoEditLongitude.Text = projectInfo.GeoLongitude.ToString();
            // The X/Y fields show the relative origin shifted by the project translation;
            // simpleButtonOK_Click subtracts the same translation, so both sides must change
            // together.
            textEditX.Text = (projectInfo.GeoRelX + projectInfo.TranslationX).ToString(StringTable.Get(9039));
            textEditY.Text = (projectInfo.GeoRelY + projectInfo.TranslationY).ToString(StringTable.Get(9039));
            spinEditRotation.Value = (decimal)projectInfo.GeoRotation;
            // Only the picker receives the colour passed in. The Color property keeps its default
            // until OK copies the picker back.
            colorPickEditColor.Color = color;
            radioGroupHref.SelectedIndex = 1;
            // Clearing first drops the designer's three items. The list then holds exactly the
            // AltitudeModeEnum names, so the SelectedItem strings built with ToString() here and
            // in SetAltitudeMode always match an entry.
            comboBoxEditAltitudeMode.Properties.Items.Clear();
            comboBoxEditAltitudeMode.Properties.Items.AddRange(Enum.GetNames(typeof(AltitudeModeEnum)));
            comboBoxEditAltitudeMode.SelectedItem = AltitudeModeEnum.ClampToGround.ToString();
        }
        public double Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                latitude = value;
            }
        }
        public double Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                longitude = value;
            }
        }
        /// <summary>
        /// After OK, Xorigin and Yorigin hold the origin with the project translation removed, not
        /// the values shown on screen.
        /// </summary>
        public double Xorigin
        {
            get
            {
                return xOrigin;
            }
            set
            {
                xOrigin = value;
            }
        }
        public double Yorigin
        {
            get
            {
                return yOrigin;
            }
            set
            {
                yOrigin = value;
            }
        }
        public double Rotation
        {
            get
            {
                return rotation;
            }
            set
            {
                rotation = value;
            }
        }
        public double Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                opacity = value;
            }
        }
        /// <summary>
        /// Returns the field, not the picker. Read before OK, it gives default(Color) even though
        /// the picker shows the constructor's colour.
        /// </summary>
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }
        /// <summary>
        /// Stays at the enum's default value until OK parses the combo text.
        /// </summary>
        public AltitudeModeEnum AltitudeMode
        {
            get
            {
                return altitudeMode;
            }
            set
            {
                altitudeMode = value;
            }
        }
        /// <summary>
        /// The full path chosen in the save dialog. It is set only on OK after the lock check
        /// passes.
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }
        public bool Kmz
        {
            get
            {
                return kmz;
            }
            set
            {
                kmz = value;
            }
        }
        public bool Background
        {
            get
            {
                return background;
            }
            set
            {
                background = value;
            }
        }
        /// <summary>
        /// Raised only by simpleButton1_Click. OK never raises it.
        /// </summary>
        public event EventHandler LocationUpdated;
        /// <summary>
        /// Same flag as ShowLocationButton; both drive simpleButton1 directly.
        /// </summary>
        public bool LocationButtonVisible
        {
            // Under standard WinForms rules, the getter reports false while the form itself is not
            // shown, even right after setting it to true.
            get
            {
                return simpleButton1.Visible;
            }
            set
            {
                simpleButton1.Visible = value;
            }
        }
        /// <summary>
        /// At load, this replaces the icon that InitializeComponent took from the resources with
        /// the icon associated with the running executable.
        /// </summary>
        private void ExternalFileForm_Load(object sender, EventArgs e)
        {
            Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
        }
        /// <summary>
        /// A value whose ToString() is not in the list leaves the selection unchanged.
        /// </summary>
        public void SetAltitudeMode(AltitudeModeEnum mode)
        {
            comboBoxEditAltitudeMode.SelectedItem = mode.ToString();
        }
        /// <summary>
        /// The drape-force controls start hidden; Background is read from the check box even while
        /// it is hidden, so it stays false unless a caller shows or sets it.
        /// </summary>
        public void ShowDrapeForce(bool visible)
        {
            labelControlDRapeForce.Visible = visible;
            checkEditDrapeForce.Visible = visible;
        }
        /// <summary>
        /// Hiding these controls does not stop OK from reading them. Opacity and Color are still
        /// taken from the hidden editors, which start at 100 and at the constructor's colour.
        /// </summary>
        public void ShowColorOptions(bool visible)
        {
            labelControl5.Visible = visible;
            colorPickEditColor.Visible = visible;
            labelControl4.Visible = visible;
            spinEditOpacity.Visible = visible;
        }
        public void ShowLocationButton(bool visible)
        {
            simpleButton1.Visible = visible;
        }
        /// <summary>
        /// Runs in a fixed order: pick the extension, ask for a path, stop if the file is locked,
        /// parse the editors, then write to the project.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string extension = StringTable.Get(132953);
            // Index 1 of radioGroupHref picks the second file extension and also sets Kmz below.
            // The group is hidden and forced to 1 in the constructor, so the second extension is
            // always used unless a caller changes it.
            if (radioGroupHref.SelectedIndex == 1)
            {
                extension = StringTable.Get(132960);
            }
            // The filter is a format string with the chosen extension substituted in. The
            // suggested file name is whatever the name box holds, which starts as the project's
            // SiteAddress.
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = string.Format(StringTable.Get(132967), extension),
                FilterIndex = 1,
                RestoreDirectory = true,
                DefaultExt = extension,
                FileName = textEditName.Text
            };
            // If the save dialog is cancelled, no property or project value changes and this form
            // stays open.
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stops before any property or project value is touched when the chosen file is
                // reported as open, so a failed export leaves the project unchanged.
                if (XGSLab.Controls.FileUtils.IsFileLocked(saveFileDialog.FileName, App.Language.Translate(StringTable.Get(32976)), true))
                {
                    return;
                }
                // Fetched again here, so the translation subtracted below is the one in force at
                // the moment OK is pressed.
                XGSLabData.db.ProjectInfo projectInfo = YB.GetProjectInfo(App);
                Description = textEditName.Text;
                // Every unparsable field falls back to 0.0 rather than stopping the export, so bad
                // text turns into a zero latitude, longitude, origin, rotation or opacity that is
                // also saved to the project.
                Longitude = (double.TryParse(memoEditLongitude.Text, out var result2) ? result2 : 0.0);
                Latitude = (double.TryParse(memoEditLatitude.Text, out result2) ? result2 : 0.0);
                // Shown fields hold the project origin plus TranslationX/Y, so the translation is
                // taken off again before storing. Example: GeoRelX 100 and TranslationX 25 show as
                // 125; on OK, 125 - 25 = 100 is written back, keeping the project offset out of
                // GeoRelX.
                Xorigin = (double.TryParse(textEditX.Text, out result2) ? result2 - projectInfo.TranslationX : 0.0);
                Yorigin = (double.TryParse(textEditY.Text, out result2) ? result2 - projectInfo.TranslationY : 0.0);
                // Rotation is read from the editor text rather than Value, so the same parse
                // fallback applies; the spin range limits it to -180..180.
                Rotation = (double.TryParse(spinEditRotation.Text, out result2) ? result2 : 0.0);
                // The opacity editor has a maximum of 100, and its designer value is 100.
                Opacity = (double.TryParse(spinEditOpacity.Text, out result2) ? result2 : 0.0);
                Color = colorPickEditColor.Color;
                Background = checkEditDrapeForce.Checked;
                // With no item selected, the first entry the designer put in the list is used as
                // the mode instead of an empty string.
                AltitudeMode = (AltitudeModeEnum)Enum.Parse(typeof(AltitudeModeEnum), (comboBoxEditAltitudeMode.SelectedIndex != -1) ? comboBoxEditAltitudeMode.Text : StringTable.Get(133054));
                FileName = saveFileDialog.FileName;
                // Kmz is set from the same radio index that chose the extension above, so the two
                // always agree.
                Kmz = (radioGroupHref.SelectedIndex == 1);
                // DialogResult is set before the project save, so a caller reading the result sees
                // OK even though the form stays open until it is closed.
                DialogResult = DialogResult.OK;
                // Only the geographic placement is written back; name, opacity, colour and file
                // choice stay on this form for the caller.
                projectInfo.GeoLatitude = Latitude;
                projectInfo.GeoLongitude = Longitude;
                projectInfo.GeoRotation = Rotation;

                // Xorigin and Yorigin were already reduced by the translation above. Storing the
                // shown text directly would add the translation again on the next open.
                projectInfo.GeoRelX =  Xorigin;
                projectInfo.GeoRelY = Yorigin;

                // Called only after all five ProjectInfo fields are assigned, so YB.O(App) sees
                // the complete new placement.
                YB.O(App);

            }
        }
        /// <summary>
        /// Changes no property, so any values left by an earlier OK stay readable by the caller.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Stores latitude and longitude alone without exporting, then closes with Cancel so a
        /// caller does not treat it as an export. Origin and rotation are not saved here.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Uses the same 0.0 fallback as OK for unparsable text, so a bad entry stores a zero
            // coordinate.
            XGSLabData.db.ProjectInfo projectInfo = YB.GetProjectInfo(App);
            Longitude = ((!double.TryParse(memoEditLongitude.Text, out var result2)) ? 0.0 : result2);
            Latitude = ((!double.TryParse(memoEditLatitude.Text, out result2)) ? 0.0 : result2);
            projectInfo.GeoLatitude = Latitude;
            projectInfo.GeoLongitude = Longitude;

            // Reached without the save dialog or the lock check that OK goes through.
            YB.O(App);
            // Raised after the project is saved so listeners read the already stored location.
            LocationUpdated?.Invoke(this, System.EventArgs.Empty);
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// The container is disposed only when disposing is true and it is non-null, and always
        /// before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every editor and sets its Properties between BeginInit and EndInit, with layout
        /// suspended, so the settings apply as one batch. Controls are placed at fixed pixel
        /// positions. The rotation spin is limited to -180..180. The radio group and both drape
        /// controls start hidden. Buttons are wired to the handlers above, and the Load handler is
        /// attached last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AM));
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            memoEditLatitude = new DevExpress.XtraEditors.TextEdit();
            memoEditLongitude = new DevExpress.XtraEditors.TextEdit();
            spinEditRotation = new DevExpress.XtraEditors.SpinEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            spinEditOpacity = new DevExpress.XtraEditors.SpinEdit();
            colorPickEditColor = new DevExpress.XtraEditors.ColorPickEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            radioGroupHref = new DevExpress.XtraEditors.RadioGroup();
            labelControlName = new DevExpress.XtraEditors.LabelControl();
            textEditName = new DevExpress.XtraEditors.TextEdit();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditAltitudeMode = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlDRapeForce = new DevExpress.XtraEditors.LabelControl();
            checkEditDrapeForce = new DevExpress.XtraEditors.CheckEdit();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControlDrape = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textEditY = new DevExpress.XtraEditors.TextEdit();
            textEditX = new DevExpress.XtraEditors.TextEdit();
            labelControlX = new DevExpress.XtraEditors.LabelControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)memoEditLatitude.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEditLongitude.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditOpacity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditColor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroupHref.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditAltitudeMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDrapeForce.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditY.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEditX.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(12, 64);
            labelControl1.Name = StringTable.Get(133081);
            labelControl1.Size = new Size(71, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = StringTable.Get(133104);
            // 
            // memoEditLatitude
            // 
            memoEditLatitude.Location = new Point(121, 61);
            memoEditLatitude.Name = StringTable.Get(133133);
            memoEditLatitude.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            memoEditLatitude.Properties.Appearance.ForeColor = SystemColors.ControlText;
            memoEditLatitude.Properties.Appearance.Options.UseBackColor = true;
            memoEditLatitude.Properties.Appearance.Options.UseForeColor = true;
            memoEditLatitude.Size = new Size(100, 20);
            memoEditLatitude.TabIndex = 2;
            // 
            // memoEditLongitude
            // 
            memoEditLongitude.Location = new Point(121, 87);
            memoEditLongitude.Name = StringTable.Get(133146);
            memoEditLongitude.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            memoEditLongitude.Properties.Appearance.ForeColor = SystemColors.ControlText;
            memoEditLongitude.Properties.Appearance.Options.UseBackColor = true;
            memoEditLongitude.Properties.Appearance.Options.UseForeColor = true;
            memoEditLongitude.Size = new Size(100, 20);
            memoEditLongitude.TabIndex = 3;
            // 
            // spinEditRotation
            // 
            spinEditRotation.EditValue = new decimal(new int[4]);
            spinEditRotation.Location = new Point(121, 165);
            spinEditRotation.Name = StringTable.Get(133159);
            spinEditRotation.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            spinEditRotation.Properties.Appearance.ForeColor = SystemColors.ControlText;
            spinEditRotation.Properties.Appearance.Options.UseBackColor = true;
            spinEditRotation.Properties.Appearance.Options.UseForeColor = true;
            spinEditRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
	            spinEditRotation.Properties.MaxValue = new decimal(new int[] {180,0,0,0 });
	            spinEditRotation.Properties.MinValue = new decimal(new int[] {180,0,0,int.MinValue});
            spinEditRotation.Size = new Size(100, 20);
            spinEditRotation.TabIndex = 4;
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(12, 168);
            labelControl3.Name = StringTable.Get(133182);
            labelControl3.Size = new Size(74, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = StringTable.Get(133205);
            // 
            // labelControl4
            // 
            labelControl4.Location = new Point(12, 257);
            labelControl4.Name = StringTable.Get(133234);
            labelControl4.Size = new Size(51, 13);
            labelControl4.TabIndex = 5;
            labelControl4.Text = StringTable.Get(133255);
            // 
            // spinEditOpacity
            // 
            spinEditOpacity.EditValue = new decimal(new int[4] { 100, 0, 0, 0});
            spinEditOpacity.Location = new Point(121, 254);
            spinEditOpacity.Name = StringTable.Get(133274);
            spinEditOpacity.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            spinEditOpacity.Properties.Appearance.Options.UseBackColor = true;
            spinEditOpacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
	            spinEditOpacity.Properties.MaxValue = new decimal(new int[] {100,0,0,0 });
            spinEditOpacity.Size = new Size(100, 20);
            spinEditOpacity.TabIndex = 5;
            // 
            // colorPickEditColor
            // 
            colorPickEditColor.EditValue = Color.White;
            colorPickEditColor.Location = new Point(121, 280);
            colorPickEditColor.Name = StringTable.Get(133295);
            colorPickEditColor.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            colorPickEditColor.Properties.Appearance.Options.UseBackColor = true;
            colorPickEditColor.Properties.AutomaticColor = Color.Black;
            colorPickEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            colorPickEditColor.Properties.NullColor = Color.Empty;
            colorPickEditColor.Size = new Size(100, 20);
            colorPickEditColor.TabIndex = 6;
            // 
            // labelControl5
            // 
            labelControl5.Location = new Point(12, 283);
            labelControl5.Name = StringTable.Get(133312);
            labelControl5.Size = new Size(28, 13);
            labelControl5.TabIndex = 8;
            labelControl5.Text = StringTable.Get(81599);
            // 
            // radioGroupHref
            // 
            radioGroupHref.EditValue = true;
            radioGroupHref.Location = new Point(121, 304);
            radioGroupHref.Name = StringTable.Get(133329);
            radioGroupHref.Properties.Appearance.BackColor = Color.Transparent;
            radioGroupHref.Properties.Appearance.Options.UseBackColor = true;
            radioGroupHref.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroupHref.Properties.Columns = 2;
            radioGroupHref.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, StringTable.Get(132953)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, StringTable.Get(132960))});
            radioGroupHref.Size = new Size(100, 32);
            radioGroupHref.TabIndex = 7;
            radioGroupHref.Visible = false;
            // 
            // labelControlName
            // 
            labelControlName.Location = new Point(12, 12);
            labelControlName.Name = StringTable.Get(14377);
            labelControlName.Size = new Size(59, 13);
            labelControlName.TabIndex = 12;
            labelControlName.Text = StringTable.Get(14406);
            // 
            // textEditName
            // 
            textEditName.Location = new Point(121, 9);
            textEditName.Name = StringTable.Get(81738);
            textEditName.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textEditName.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textEditName.Properties.Appearance.Options.UseBackColor = true;
            textEditName.Properties.Appearance.Options.UseForeColor = true;
            textEditName.Size = new Size(206, 20);
            textEditName.TabIndex = 0;
            // 
            // labelControl10
            // 
            labelControl10.Location = new Point(12, 38);
            labelControl10.Name = StringTable.Get(133352);
            labelControl10.Size = new Size(74, 13);
            labelControl10.TabIndex = 14;
            labelControl10.Text = StringTable.Get(133383);
            // 
            // comboBoxEditAltitudeMode
            // 
            comboBoxEditAltitudeMode.Location = new Point(121, 35);
            comboBoxEditAltitudeMode.Name = StringTable.Get(133410);
            comboBoxEditAltitudeMode.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            comboBoxEditAltitudeMode.Properties.Appearance.ForeColor = SystemColors.ControlText;
            comboBoxEditAltitudeMode.Properties.Appearance.Options.UseBackColor = true;
            comboBoxEditAltitudeMode.Properties.Appearance.Options.UseForeColor = true;
            comboBoxEditAltitudeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEditAltitudeMode.Properties.Items.AddRange(new object[] {StringTable.Get(133054), StringTable.Get(133441), StringTable.Get(133474)});
            comboBoxEditAltitudeMode.Size = new Size(206, 20);
            comboBoxEditAltitudeMode.TabIndex = 1;
            // 
            // labelControlDRapeForce
            // 
            labelControlDRapeForce.Location = new Point(12, 195);
            labelControlDRapeForce.Name = StringTable.Get(133491);
            labelControlDRapeForce.Size = new Size(55, 13);
            labelControlDRapeForce.TabIndex = 15;
            labelControlDRapeForce.Text = StringTable.Get(133518);
            labelControlDRapeForce.ToolTip = StringTable.Get(133537);
            labelControlDRapeForce.Visible = false;
            // 
            // checkEditDrapeForce
            // 
            checkEditDrapeForce.Location = new Point(121, 192);
            checkEditDrapeForce.Name = StringTable.Get(133570);
            checkEditDrapeForce.Properties.Caption = StringTable.Get(0);
            checkEditDrapeForce.Size = new Size(75, 19);
            checkEditDrapeForce.TabIndex = 16;
            checkEditDrapeForce.Visible = false;
            // 
            // labelControl11
            // 
            labelControl11.Location = new Point(12, 90);
            labelControl11.Name = StringTable.Get(133595);
            labelControl11.Size = new Size(82, 13);
            labelControl11.TabIndex = 17;
            labelControl11.Text = StringTable.Get(133620);
            // 
            // labelControlDrape
            // 
            labelControlDrape.Location = new Point(12, 313);
            labelControlDrape.Name = StringTable.Get(94681);
            labelControlDrape.Size = new Size(77, 13);
            labelControlDrape.TabIndex = 18;
            labelControlDrape.Text = StringTable.Get(133651);
            labelControlDrape.ToolTip = StringTable.Get(133537);
            labelControlDrape.Visible = false;
            // 
            // labelControl2
            // 
            labelControl2.Location = new Point(12, 142);
            labelControl2.Name = StringTable.Get(133678);
            labelControl2.Size = new Size(57, 13);
            labelControl2.TabIndex = 22;
            labelControl2.Text = StringTable.Get(133699);
            // 
            // textEditY
            // 
            textEditY.Location = new Point(121, 139);
            textEditY.Name = StringTable.Get(133724);
            textEditY.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textEditY.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textEditY.Properties.Appearance.Options.UseBackColor = true;
            textEditY.Properties.Appearance.Options.UseForeColor = true;
            textEditY.Size = new Size(100, 20);
            textEditY.TabIndex = 21;
            // 
            // textEditX
            // 
            textEditX.Location = new Point(121, 113);
            textEditX.Name = StringTable.Get(133737);
            textEditX.Properties.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            textEditX.Properties.Appearance.ForeColor = SystemColors.ControlText;
            textEditX.Properties.Appearance.Options.UseBackColor = true;
            textEditX.Properties.Appearance.Options.UseForeColor = true;
            textEditX.Size = new Size(100, 20);
            textEditX.TabIndex = 20;
            // 
            // labelControlX
            // 
            labelControlX.Location = new Point(12, 116);
            labelControlX.Name = StringTable.Get(133750);
            labelControlX.Size = new Size(58, 13);
            labelControlX.TabIndex = 19;
            labelControlX.Text = StringTable.Get(133771);
            // 
            // simpleButton1
            // 
            simpleButton1.ImageOptions.Image = (Image)componentResourceManager.GetObject(StringTable.Get(133796));
            simpleButton1.Location = new Point(227, 124);
            simpleButton1.Name = StringTable.Get(133853);
            simpleButton1.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            simpleButton1.Size = new Size(24, 24);
            simpleButton1.TabIndex = 23;
            simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new Point(121, 222);
            simpleButtonOK.Name = StringTable.Get(133872);
            simpleButtonOK.Size = new Size(100, 22);
            simpleButtonOK.TabIndex = 24;
            simpleButtonOK.Text = StringTable.Get(122034);
            simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new Point(227, 222);
            simpleButtonClose.Name = StringTable.Get(1054);
            simpleButtonClose.Size = new Size(100, 22);
            simpleButtonClose.TabIndex = 25;
            simpleButtonClose.Text = StringTable.Get(133891);
            simpleButtonClose.Click += new System.EventHandler(simpleButtonClose_Click);
            // 
            // ExternalFileForm
            // 
            ClientSize = new Size(339, 254);
            Controls.Add(simpleButtonClose);
            Controls.Add(simpleButtonOK);
            Controls.Add(simpleButton1);
            Controls.Add(labelControl2);
            Controls.Add(textEditY);
            Controls.Add(textEditX);
            Controls.Add(labelControlX);
            Controls.Add(labelControlDrape);
            Controls.Add(labelControl11);
            Controls.Add(checkEditDrapeForce);
            Controls.Add(labelControlDRapeForce);
            Controls.Add(comboBoxEditAltitudeMode);
            Controls.Add(labelControl10);
            Controls.Add(textEditName);
            Controls.Add(labelControlName);
            Controls.Add(radioGroupHref);
            Controls.Add(labelControl5);
            Controls.Add(colorPickEditColor);
            Controls.Add(spinEditOpacity);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(spinEditRotation);
            Controls.Add(memoEditLongitude);
            Controls.Add(memoEditLatitude);
            Controls.Add(labelControl1);
            IconOptions.Icon = (Icon)componentResourceManager.GetObject(StringTable.Get(133904));
            MaximizeBox = false;
            MaximumSize = new Size(349, 286);
            MinimizeBox = false;
            MinimumSize = new Size(341, 286);
            Name = StringTable.Get(133965);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.Get(133992);
            Load += new System.EventHandler(ExternalFileForm_Load);
            ((System.ComponentModel.ISupportInitialize)memoEditLatitude.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEditLongitude.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditRotation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditOpacity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)colorPickEditColor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroupHref.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditAltitudeMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDrapeForce.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditY.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEditX.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
       
    }
}
