using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraBars;

using XGSLabData.Classes;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using ValvoZa;
using PRIROBEXLibrary;
using VeldaVik.Documents;
using VeldaVik.Documents.Results;
using VeldaVik.Documents.Operations;

namespace A
{
    public partial class XW : DevExpress.XtraEditors.XtraForm
    {
        private IG application;
        private static QJ messages;
        private static XGSLab.Controls.ProjectPanelControlEx detailPanel;
        private OJX documentsHelper;
        private INN startForm;


        private System.Collections.Generic.Dictionary<XGSLabGlobals.Enums.RegionCalcForm, QJN> regionForms;


        private LT currentItem;
        private bool loadedFlag;
        private bool mustExit;
        private bool regionFormsEnabled;

        private string startupProjectPath;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox3;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox4;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.MaskedTextBox maskedTextBox2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.PrintDialog printDialog;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.MaskedTextBox maskedTextBox3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.MaskedTextBox maskedTextBox4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.ComboBox comboBox1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.MaskedTextBox maskedTextBox5;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.ComboBox comboBox2;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.ComboBox comboBox3;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private System.Windows.Forms.MaskedTextBox maskedTextBox6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.MaskedTextBox maskedTextBox7;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.MaskedTextBox maskedTextBox8;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private System.Windows.Forms.MaskedTextBox maskedTextBox9;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private System.Windows.Forms.MaskedTextBox maskedTextBox10;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private System.Windows.Forms.MaskedTextBox maskedTextBox11;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Timer verificationTimer;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarStaticItem projectStaticItem;
        private DevExpress.XtraBars.BarStaticItem licenseStaticItem;
        private DevExpress.XtraBars.BarStaticItem statusStaticItem;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem progressBarItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarRepositoryItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private System.Windows.Forms.ImageList imageList3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarStaticItem soilModelStaticItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarStaticItem barStaticItem5;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup16;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup17;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarStaticItem barStaticItem6;
        private DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineStyle repositoryItemBorderLineStyle;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.BarMdiChildrenListItem barMdiChildrenListItem;
        private DevExpress.XtraBars.BarDockingMenuItem barDockingMenuItem;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup19;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.BarCheckItem barCheckItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private DevExpress.XtraBars.BarButtonItem barButtonItem64;
        private System.Windows.Forms.ImageList imageList4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem65;
        private DevExpress.XtraBars.BarButtonItem barButtonItem66;
        private DevExpress.XtraBars.BarButtonItem barButtonItem67;
        private DevExpress.XtraBars.BarCheckItem barCheckItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem68;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private DevExpress.XtraBars.BarButtonItem barButtonItem70;
        private DevExpress.XtraBars.BarButtonItem barButtonItem71;
        private DevExpress.XtraBars.BarButtonItem barButtonItem72;
        private DevExpress.XtraBars.BarStaticItem barStaticItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem73;
        private DevExpress.XtraBars.BarButtonItem barButtonItem74;
        private DevExpress.XtraBars.BarButtonItem barButtonItem75;
        private DevExpress.XtraBars.BarButtonItem barButtonItem76;
        private DevExpress.XtraBars.BarCheckItem barCheckItem6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup21;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem77;
        private DevExpress.XtraBars.BarButtonItem barButtonItem78;
        private DevExpress.XtraBars.BarButtonItem barButtonItem79;
        private DevExpress.XtraBars.BarButtonItem barButtonItem80;
        private DevExpress.XtraBars.BarButtonItem barButtonItem81;
        private DevExpress.XtraBars.BarButtonItem barButtonItem82;
        private DevExpress.XtraBars.BarButtonItem barButtonItem83;
        private DevExpress.XtraBars.BarButtonItem barButtonItem84;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem85;
        private DevExpress.XtraBars.BarButtonItem barButtonItem86;
        private DevExpress.XtraBars.BarButtonItem barButtonItem87;
        private DevExpress.XtraBars.BarButtonItem barButtonItem88;
        private DevExpress.XtraBars.BarStaticItem barStaticItem8;
        public DevExpress.XtraBars.Docking.DockManager ajr;
        private DevExpress.XtraBars.BarButtonItem barButtonItem89;
        private DevExpress.XtraBars.BarButtonItem barButtonItem90;
        private DevExpress.XtraBars.BarButtonItem barButtonItem91;
        private DevExpress.XtraBars.BarButtonItem barButtonItem92;
        private DevExpress.XtraBars.BarButtonItem barButtonItem93;
        private DevExpress.XtraBars.BarCheckItem barCheckItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem94;
        private DevExpress.XtraBars.BarButtonItem barButtonItem95;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem96;
        private DevExpress.XtraBars.BarButtonItem barButtonItem97;
        private DevExpress.XtraBars.BarButtonItem barButtonItem98;
        private DevExpress.XtraBars.BarButtonItem barButtonItem99;
        private DevExpress.XtraBars.BarCheckItem barCheckItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem100;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup24;
        private DevExpress.XtraBars.BarButtonItem barButtonItem101;
        private DevExpress.XtraBars.BarButtonItem barButtonItem102;
        private DevExpress.XtraBars.BarButtonItem barButtonItem103;
        private DevExpress.XtraBars.BarButtonItem barButtonItem104;
        private DevExpress.XtraBars.BarButtonItem barButtonItem105;
        private DevExpress.XtraBars.BarButtonItem barButtonItem106;
        private DevExpress.XtraBars.BarButtonItem barButtonItem107;
        public DevExpress.XtraBars.Docking2010.DocumentManager akj;
        private DevExpress.XtraBars.BarButtonItem barButtonItem108;
        private DevExpress.XtraBars.BarButtonItem barButtonItem109;
        private DevExpress.XtraBars.BarButtonItem barButtonItem110;
        private DevExpress.XtraBars.BarButtonItem barButtonItem111;
        private DevExpress.XtraBars.BarButtonItem barButtonItem112;
        private DevExpress.XtraBars.BarButtonItem barButtonItem113;
        private DevExpress.XtraBars.BarButtonItem barButtonItem114;
        private DevExpress.XtraBars.BarButtonItem barButtonItem115;
        private DevExpress.XtraBars.BarButtonItem barButtonItem116;

        public XW(string projectFile)
        {

            // The dictionary is created before CJ runs, so handlers wired during initialisation
            // find it non-null.
            this.regionForms = new System.Collections.Generic.Dictionary<XGSLabGlobals.Enums.RegionCalcForm, QJN>();

            this.regionFormsEnabled = true;
            this.startupProjectPath = "";

            // Controls must exist before the icon is set and before O(projectFile) uses them.
            CJ();



            // The window takes the icon associated with the running executable file.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // The startup file is passed on here. The project itself is opened later, in
            // OnFormLoad.
            this.O(projectFile);

            return;
        }
        public IG moApp
        {
            get
            {
                return this.application;
            }
            set
            {
                this.application = value;
            }
        }

        /// <summary>
        /// This property is static, so every instance of the window shares one value.
        /// </summary>
        public static QJ Messages
        {
            get
            {
                return XW.messages;
            }
            set
            {
                XW.messages = value;
            }
        }

        /// <summary>
        /// The panel is static and shared across instances, like Messages.
        /// </summary>
        public static XGSLab.Controls.ProjectPanelControlEx DetailPanel
        {
            get
            {
                return XW.detailPanel;
            }
            set
            {
                XW.detailPanel = value;
            }
        }


        public OJX DocumentsHelper
        {
            get
            {
                return this.documentsHelper;
            }
            set
            {
                this.documentsHelper = value;
            }
        }

        private INN _startForm
        {
            get
            {
                return this.startForm;
            }
            set
            {
                this.startForm = value;
            }
        }

        public BarEditItem ProgressBarItem
        {
            get
            {
                return this.progressBarItem;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // XN runs before the startup project is opened. MSN.O is called only after the
                // open finishes.
                XN();
                this.OpenStartupProject();

                MSN.O(moApp, MSN.HSN.AN);

                // LoadCompleted is set only when every step above succeeded. After an exception it
                // keeps its previous value.
                moApp.LoadCompleted = true;
            }
            catch (System.Exception ex)
            {
                // Any failure during load is reported as a message prefix plus the exception text.
                // It is not rethrown, so the form still shows.
                A.VL.NN(string.Concat(GDN.O(26925), ex.Message));
            }
        }
        private void OnStartStateChanged(object sender, PVN state)
        {
            this.O(state);
        }
        private void OnFormActivated(object sender, System.EventArgs e)
        {
            return;
        }
        private void OnMdiClientPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            return;
        }
        private void OnDocumentActivated(object sender, DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs e)
        {


            return;
        }

        private void CheckLicense()
        {
            // A failed check from kuj(true) hands over to RF. Any exit decision is then read from
            // mustExit below.
            if (!kuj(true))
            {

                this.RF();
            }

            // Environment.Exit ends the process at once with code -1. Forms are not closed and no
            // FormClosing handlers run.
            if (this.mustExit)
            {
                System.Environment.Exit(-1);
            }

            System.Random random;
            random = new Random();
            // Next's upper bound is exclusive, so the next check runs after 360000 to 719999 ms,
            // i.e. 6 to just under 12 minutes. The random spread keeps checks from landing at a
            // fixed period.
            this.verificationTimer.Interval = random.Next(360000, 720000);
            // The timer is re-armed with a fresh interval on every call. Each check therefore
            // schedules the next one.
            this.verificationTimer.Enabled = true;
        }

        public static void O(IG application)
        {
            MT form;

            form = new MT(application);
            form.TopMost = false;
            // ShowDialog is modal, so this call blocks until the MT form closes. TopMost is
            // cleared so other windows can come in front of it.
            form.ShowDialog();

            return;
        }

        private void OpenStartupProject()
        {
            // With no startup path nothing is opened. The constructor sets this field to the empty
            // string.
            if (this.startupProjectPath == "")
            {
                return;
            }

            try
            {
                // progress is filled in by the open call through ref and then handed on to
                // O(progress, true).
                int progress = 0;
                // A false result means the project was not opened. The method returns early, but
                // LJ in the finally block still runs.
                if (!this.O(ref progress, this.startupProjectPath, false, true, true))
                {
                    return;
                }
                // The shared object from the application is attached to the project before the
                // status messages and the progress step that follow.
                moApp.Project.O = ((BL)moApp).O;
                moApp.O(GDN.O(27059), false);
                this.O(progress, true);
                moApp.O(GDN.O(27100), false);
                LJ();
            }
            finally
            {
                LJ();
            }
        }

        private void ShowCalculationItems(bool visible = true)
        {

            this.ribbonPageGroup20.Visible = visible;

            this.barButtonItem53.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.barButtonItem62.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;


        }
        private void ShowToolItems(bool visible = true)
        {

            this.barButtonItem84.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.barButtonItem83.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;


        }
        private void ShowRenewalReminder()
        {
            CultureInfo culture;
            DateTime expiryDate;

            // A fixed culture is used so the stored expiry text parses the same way whatever the
            // user's regional settings are.
            culture = new System.Globalization.CultureInfo(GDN.O(27147));
            // When FN is empty the date stays at DateTime.MinValue. The difference from now is
            // then hugely negative, so the reminder condition is met.
            expiryDate = System.DateTime.MinValue;
            if (moApp.PrLic.FN != "")
            {
                // DateTime.Parse throws FormatException if FN does not match the culture's date
                // format. Nothing here catches it.
                expiryDate = System.DateTime.Parse(moApp.PrLic.FN, culture);
            }

            // TimeSpan.Days truncates toward zero. For example, 29 days and 23 hours gives 29 and
            // triggers the reminder, while 30 days and 1 hour gives 30 and does not. An expiry
            // already past gives a negative value and also triggers.
            if (expiryDate.Subtract(DateTime.Now).Days < 30)
            {
                // The reminder is shown only when JJX.O allows it for this settings key. The same
                // key is passed to the dialog below.
                if (JJX.O(XGSLab.Properties.Settings.Default, GDN.O(24368)))
                {

                    JJX reminder;
                    reminder = new JJX(XGSLab.Properties.Settings.Default, ((BL)moApp).O.O(GDN.O(27158)), ((BL)moApp).O.O(GDN.O(27181)), ((BL)moApp).O.O(GDN.O(27204)), GDN.O(24368));

                    var result = reminder.ShowDialog();
                }
            }

        }


        public void FN()
        {
            string directory;
            directory = GDN.O(27434);

            // The folder is created on first use. CreateDirectory also builds any missing parent
            // folders.
            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }

            var imageIndex = 0;
            // imageIndex grows for every ribbon item, including items without a large glyph. Each
            // file number therefore matches the item's position in Items, with gaps where no image
            // exists.
            foreach (DevExpress.XtraBars.BarItem m_ToolBarItem in this.ribbonControl.Items)
            {

                if (m_ToolBarItem.LargeGlyph != null)
                {
                    // The glyph is copied into a new Bitmap and the copy is saved as PNG. An
                    // existing file of the same name is overwritten.
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(m_ToolBarItem.LargeGlyph);
                    bitmap.Save(System.IO.Path.Combine(directory,
                        string.Format(GDN.O(27529), imageIndex)), System.Drawing.Imaging.ImageFormat.Png);
                }

                imageIndex++;
            }
            return;
        }


        private void OnProgressCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // A null Tag shows an empty text on the progress bar. Otherwise the bar shows whatever
            // Tag.ToString returns instead of a percentage.
            e.DisplayText = this.progressBarRepositoryItem.Tag == null ? "" : this.progressBarRepositoryItem.Tag.ToString();
            return;
        }



        private void ApplyTranslation()
        {
            // Translation is skipped until the application object and its translator exist. Calls
            // made before then have no effect.
            if (this.moApp == null)
            {
                return;
            }

            if (((BL)moApp).O == null)
            {
                return;
            }

            ((BL)moApp).O.O(this);
            ((BL)moApp).O.O(this, this.toolTip);
            ((BL)moApp).O.AN(this.ribbonControl);
            ((BL)moApp).O.O(this.ribbonControl);
            // Graphics settings are refreshed after the ribbon texts are replaced.
            moApp.Properties.Graphics.O();

            // The UI culture is changed last, on the current thread only. It affects resources and
            // formatting looked up on this thread from here on.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(((BL)moApp).O.O);
        }


        public void O(System.Type keepType)
        {
            // The loop runs from the last child down and re-reads MdiChildren on each pass.
            // Closing a form can shrink the array, and going downward keeps the lower indices
            // valid.
            for (int i = base.MdiChildren.Length - 1; i >= 0; i--)
            {
                Form form;
                form = base.MdiChildren[i];
                if (form != null)
                {
                    // The comparison is on the exact runtime type. Forms of a subclass of keepType
                    // are closed too, and a null keepType closes every child.
                    if (form.GetType() != keepType)
                    {
                        form.Close();
                    }
                }
            }
        }

        public void EN()
        {
            // These three modules never show the soil-model item, so no caption is computed for
            // them.
            if (moApp.Module == XGSLabModule.SEGWALL || moApp.Module == XGSLabModule.PILPROF || moApp.Module == XGSLabModule.ANCACE)
            {
                this.soilModelStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                return;
            }
            this.soilModelStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            // Only three layer and zone combinations set a caption and image. Any other
            // combination keeps the previous caption and image, although the item is still made
            // visible.
            if (moApp.SoilModelLayer == EnumSoilLayers.Multilayer && moApp.SoilModelZone == EnumSoilZones.z1)
            {
                this.soilModelStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27562));
                // The image index refers to the status bar's image list. A different list would
                // change which picture appears.
                this.soilModelStaticItem.ImageOptions.ImageIndex = 13;
            }
            else
            {
                if (moApp.SoilModelLayer == EnumSoilLayers.Multilayer && moApp.SoilModelZone == EnumSoilZones.z2)
                {
                    this.soilModelStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27585));
                    this.soilModelStaticItem.ImageOptions.ImageIndex = 18;
                }
                else
                {
                    if (moApp.SoilModelLayer == EnumSoilLayers.OneLayer && moApp.SoilModelZone == EnumSoilZones.z1)
                    {
                        this.soilModelStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27608));
                        this.soilModelStaticItem.ImageOptions.ImageIndex = 4;
                    }
                }
            }

        }



        public void CN()
        {
            // The SEGWALL module hides the licence item. Every other module shows the text from
            // BVN.kxa.
            if (moApp.Module == XGSLabModule.SEGWALL)
            {
                this.licenseStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                return;
            }
            this.licenseStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.licenseStaticItem.Caption = BVN.kxa(this.moApp);

        }

        /// <summary>
        /// The item is always made visible here regardless of module, unlike CN. The caption comes
        /// from BVN.kxe.
        /// </summary>
        public void UN()
        {

            this.licenseStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.licenseStaticItem.Caption = BVN.kxe(this.moApp);

        }

        private void UpdateProjectCaption()
        {


            // GetEntryAssembly can be null when the code is not started from a managed executable.
            // The call on it would then throw.
            string appName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            this.projectStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27631), new object[]
            {
                moApp.Project.XN
            });
            // The window title is built from the entry assembly name and the project name, each
            // with surrounding text.
            this.Text = appName + GDN.O(27654) + moApp.Project.XN + GDN.O(27659);
        }


        private void UpdateStatusCaption()
        {
            // Uploading and any unlisted status show the same caption. Only the other listed
            // states use translated texts.
            switch (moApp.Status.O)
            {
                case XGSLabStatusEnum.Uploading:
                    this.statusStaticItem.Caption = GDN.O(7398);
                    break;
                case XGSLabStatusEnum.Initializing:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27662));
                    break;
                case XGSLabStatusEnum.ModifyingData:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27685));
                    break;
                case XGSLabStatusEnum.Calculating:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27708));
                    break;
                case XGSLabStatusEnum.Designing:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27731));
                    break;
                case XGSLabStatusEnum.Checking:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27754));
                    break;
                case XGSLabStatusEnum.Freezing:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27777));
                    break;
                case XGSLabStatusEnum.ShowingMessage:
                    this.statusStaticItem.Caption = ((BL)moApp).O.O(GDN.O(27800));
                    break;
                default:
                    this.statusStaticItem.Caption = GDN.O(7398);
                    break;
            }
        }

        private void OnStatusChanged(object sender, XGSLabGlobals.Enums.XGSLabStatusEnum status)
        {
            // The status is only stored here. Any caption refresh depends on the Status object
            // reacting to the change.
            moApp.Status.O = status;
        }
    }
}
