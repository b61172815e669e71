/*
 * Builds and starts the program's main window. The constructor stores the project file it is
 * given. OnFormLoad then runs the license check, applies the translation and opens that project,
 * and only after that marks the application as loaded. The application object behind moApp is read
 * by nearly every method, and many of them cast it to MainApplication to reach its translator, so
 * that cast must hold. Bar items are refreshed from application state: module, soil model layer
 * and zone, project name and status. The static Messages and DetailPanel are shared by every
 * MainWindow instance.
 */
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

namespace A
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Application object behind moApp. O(string) fills it from ApplicationHost.App during
        /// construction, and nearly every method below reads it.
        /// </summary>
        private IApplication application;
        /// <summary>
        /// Static, so one panel is shared by every MainWindow instance through Messages. Setting it
        /// from one window replaces it for all windows.
        /// </summary>
        private static MessagesPanel messages;
        /// <summary>
        /// Static like messages, so every window sees the same panel through DetailPanel.
        /// </summary>
        private static XGSLab.Controls.ProjectPanelControlEx detailPanel;
        private OJX documentsHelper;
        private INN startForm;


        /// <summary>
        /// Keyed by RegionCalcForm, so each form kind maps to at most one QJN. The constructor
        /// creates it empty, before CJ runs.
        /// </summary>
        private System.Collections.Generic.Dictionary<XGSLabGlobals.Enums.RegionCalcForm, QJN> abj;


        private LT abk;
        private bool abl;
        /// <summary>
        /// Read by CheckLicense right after the license step. When true, the process ends there
        /// with exit code -1.
        /// </summary>
        private bool abm;
        /// <summary>
        /// Starts true in the constructor.
        /// </summary>
        private bool regionFormsEnabled;

        /// <summary>
        /// Project file to open on load. An empty string means none, and OpenStartupProject then
        /// returns at once.
        /// </summary>
        private string startupProjectPath;

        private System.ComponentModel.IContainer abp;
        private System.Windows.Forms.ContextMenuStrip abq;
        private System.Windows.Forms.ToolTip abr;
        private System.Windows.Forms.ToolStripComboBox abs;
        private System.Windows.Forms.ToolStripComboBox abt;
        private System.Windows.Forms.ToolStripComboBox abu;
        private System.Windows.Forms.ToolStripComboBox abv;
        private System.Windows.Forms.MaskedTextBox abw;
        private DevExpress.XtraEditors.LabelControl abx;
        private DevExpress.XtraEditors.LabelControl aby;
        private DevExpress.XtraEditors.SimpleButton abz;
        private DevExpress.XtraEditors.LabelControl aca;
        private System.Windows.Forms.MaskedTextBox acb;
        private DevExpress.XtraEditors.LabelControl acc;
        private System.Windows.Forms.CheckBox acd;
        private System.Windows.Forms.CheckBox ace;
        private System.Windows.Forms.PrintDialog acf;
        private DevExpress.XtraEditors.GroupControl acg;
        private DevExpress.XtraEditors.LabelControl ach;
        private DevExpress.XtraEditors.SimpleButton aci;
        private DevExpress.XtraEditors.GroupControl acj;
        private System.Windows.Forms.MaskedTextBox ack;
        private DevExpress.XtraEditors.LabelControl acl;
        private DevExpress.XtraEditors.LabelControl acm;
        private DevExpress.XtraEditors.SimpleButton acn;
        private DevExpress.XtraEditors.LabelControl aco;
        private System.Windows.Forms.MaskedTextBox acp;
        private DevExpress.XtraEditors.LabelControl acq;
        private System.Windows.Forms.CheckBox acr;
        private System.Windows.Forms.CheckBox acs;
        private DevExpress.XtraEditors.GroupControl act;
        private System.Windows.Forms.ComboBox acu;
        private DevExpress.XtraEditors.LabelControl acv;
        private System.Windows.Forms.MaskedTextBox acw;
        private DevExpress.XtraEditors.LabelControl acx;
        private System.Windows.Forms.ComboBox acy;
        private DevExpress.XtraEditors.SimpleButton acz;
        private System.Windows.Forms.ComboBox ada;
        private DevExpress.XtraEditors.LabelControl adb;
        private DevExpress.XtraEditors.SimpleButton adc;
        private DevExpress.XtraEditors.LabelControl ade;
        private System.Windows.Forms.MaskedTextBox adf;
        private DevExpress.XtraEditors.LabelControl adg;
        private System.Windows.Forms.MaskedTextBox adh;
        private DevExpress.XtraEditors.LabelControl adi;
        private System.Windows.Forms.MaskedTextBox adj;
        private DevExpress.XtraEditors.LabelControl adk;
        private System.Windows.Forms.MaskedTextBox adl;
        private DevExpress.XtraEditors.LabelControl adm;
        private DevExpress.XtraEditors.LabelControl adn;
        private System.Windows.Forms.MaskedTextBox ado;
        private DevExpress.XtraEditors.SimpleButton adp;
        private DevExpress.XtraEditors.LabelControl adq;
        private System.Windows.Forms.MaskedTextBox adr;
        private System.Windows.Forms.ImageList ads;
        private System.Windows.Forms.SaveFileDialog adt;
        private System.ComponentModel.BackgroundWorker adu;
        private System.Windows.Forms.Timer adv;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar adw;
        private System.Windows.Forms.ImageList adx;
        private DevExpress.XtraBars.Ribbon.RibbonControl ady;
        private DevExpress.XtraBars.BarStaticItem adz;
        private DevExpress.XtraBars.BarStaticItem aea;
        private DevExpress.XtraBars.BarStaticItem aeb;
        private DevExpress.XtraBars.BarStaticItem aec;
        private DevExpress.XtraBars.BarEditItem aed;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar aee;
        private DevExpress.XtraBars.BarButtonItem aef;
        private DevExpress.XtraBars.BarButtonItem aeg;
        private DevExpress.XtraBars.BarButtonItem aeh;
        private DevExpress.XtraBars.BarButtonItem aei;
        private DevExpress.XtraBars.BarButtonItem aej;
        private DevExpress.XtraBars.BarButtonItem aek;
        private DevExpress.XtraBars.Ribbon.RibbonPage ael;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aen;
        private DevExpress.XtraBars.BarButtonItem aeo;
        private DevExpress.XtraBars.BarButtonItem aep;
        private DevExpress.XtraBars.BarButtonItem aeq;
        private DevExpress.XtraBars.BarButtonItem aer;
        private DevExpress.XtraBars.BarButtonItem aes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aet;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aeu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aev;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aew;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aex;
        private DevExpress.XtraBars.BarButtonItem aey;
        private DevExpress.XtraBars.BarButtonItem aez;
        private DevExpress.XtraBars.BarButtonItem afa;
        private DevExpress.XtraBars.BarButtonItem afb;
        private DevExpress.XtraBars.BarButtonItem afc;
        private DevExpress.XtraBars.Ribbon.RibbonPage afd;
        private System.Windows.Forms.ImageList afe;
        private DevExpress.XtraBars.Ribbon.RibbonPage aff;
        private DevExpress.XtraBars.Ribbon.RibbonPage afg;
        private DevExpress.XtraBars.Ribbon.RibbonPage afh;
        private DevExpress.XtraBars.BarButtonItem afi;
        private DevExpress.XtraBars.BarButtonItem afj;
        private DevExpress.XtraBars.BarStaticItem afk;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup afl;
        private DevExpress.XtraBars.BarButtonItem afm;
        private DevExpress.XtraBars.BarButtonItem afn;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup afo;
        private DevExpress.XtraBars.BarStaticItem afp;
        private DevExpress.XtraBars.BarButtonItem afq;
        private DevExpress.XtraBars.BarButtonItem afr;
        private DevExpress.XtraBars.BarButtonItem afs;
        private DevExpress.XtraBars.BarButtonItem aft;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup afu;
        private DevExpress.XtraBars.BarButtonItem afv;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup afw;
        private DevExpress.XtraBars.BarButtonItem afx;
        private DevExpress.XtraBars.BarButtonItem afy;
        private DevExpress.XtraBars.Ribbon.RibbonPage afz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aga;
        private DevExpress.XtraBars.BarButtonItem agb;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup agc;
        private DevExpress.XtraBars.Ribbon.RibbonPage agd;
        private DevExpress.XtraBars.BarButtonItem age;
        private DevExpress.XtraBars.BarButtonItem agf;
        private DevExpress.XtraBars.BarStaticItem agg;
        private DevExpress.XtraBars.BarButtonItem agh;
        private DevExpress.XtraBars.BarButtonItem agi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup agj;
        private DevExpress.XtraBars.BarButtonItem agk;
        private DevExpress.XtraBars.BarButtonItem agl;
        private DevExpress.XtraBars.BarButtonItem agm;
        private DevExpress.XtraBars.BarStaticItem agn;
        private DevExpress.XtraBars.BarSubItem ago;
        private DevExpress.XtraBars.BarButtonItem agp;
        private DevExpress.XtraBars.BarButtonItem agq;
        private DevExpress.XtraBars.BarButtonItem agr;
        private DevExpress.XtraBars.BarButtonItem ags;
        private DevExpress.XtraBars.BarButtonItem agt;
        private DevExpress.XtraBars.BarButtonItem agu;
        private DevExpress.XtraBars.BarButtonItem agv;
        private DevExpress.XtraBars.BarButtonItem agw;
        private DevExpress.XtraBars.BarButtonItem agx;
        private DevExpress.XtraBars.BarButtonItem agy;
        private DevExpress.Utils.ToolTipController agz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aha;
        private DevExpress.XtraBars.BarButtonItem ahb;
        private DevExpress.XtraBars.BarStaticItem ahc;
        private DevExpress.XtraBars.BarCheckItem ahd;
        private DevExpress.XtraBars.BarCheckItem ahe;
        private DevExpress.XtraBars.BarButtonItem ahf;
        private DevExpress.XtraBars.BarButtonItem ahg;
        private DevExpress.XtraBars.BarButtonItem ahh;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ahi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ahj;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView ahk;
        private DevExpress.XtraBars.BarButtonItem ahl;
        private DevExpress.XtraBars.BarButtonItem ahm;
        private DevExpress.XtraBars.BarButtonItem ahn;
        private DevExpress.XtraBars.BarStaticItem aho;
        private DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineStyle ahp;
        private DevExpress.XtraBars.BarCheckItem ahq;
        private DevExpress.XtraBars.BarButtonItem ahr;
        private DevExpress.XtraBars.BarMdiChildrenListItem ahs;
        private DevExpress.XtraBars.BarDockingMenuItem aht;
        private DevExpress.XtraBars.BarButtonGroup ahu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ahv;
        private DevExpress.XtraBars.BarButtonItem ahw;
        private DevExpress.XtraBars.BarButtonItem ahx;
        private DevExpress.XtraBars.BarButtonItem ahy;
        private DevExpress.XtraBars.BarButtonItem ahz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aia;
        private DevExpress.XtraBars.BarButtonItem aib;
        private DevExpress.XtraBars.BarButtonItem aic;
        private DevExpress.XtraBars.BarButtonItem aid;
        private DevExpress.XtraBars.BarCheckItem aie;
        private DevExpress.XtraBars.BarButtonItem aif;
        private DevExpress.XtraBars.BarButtonItem aig;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aih;
        private DevExpress.XtraBars.BarButtonItem aii;
        private DevExpress.XtraBars.BarButtonItem aij;
        private System.Windows.Forms.ImageList aik;
        private DevExpress.XtraBars.BarButtonItem ail;
        private DevExpress.XtraBars.BarButtonItem aim;
        private DevExpress.XtraBars.BarButtonItem ain;
        private DevExpress.XtraBars.BarCheckItem aio;
        private DevExpress.XtraBars.BarButtonItem aip;
        private DevExpress.XtraBars.BarButtonItem aiq;
        private DevExpress.XtraBars.BarButtonItem air;
        private DevExpress.XtraBars.BarButtonItem ais;
        private DevExpress.XtraBars.BarButtonItem ait;
        private DevExpress.XtraBars.BarStaticItem aiu;
        private DevExpress.XtraBars.BarButtonItem aiv;
        private DevExpress.XtraBars.BarButtonItem aiw;
        private DevExpress.XtraBars.BarButtonItem aix;
        private DevExpress.XtraBars.BarButtonItem aiy;
        private DevExpress.XtraBars.BarCheckItem aiz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aja;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu ajb;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu ajc;
        private DevExpress.XtraBars.BarButtonItem ajd;
        private DevExpress.XtraBars.BarButtonItem aje;
        private DevExpress.XtraBars.BarButtonItem ajf;
        private DevExpress.XtraBars.BarButtonItem ajg;
        private DevExpress.XtraBars.BarButtonItem ajh;
        private DevExpress.XtraBars.BarButtonItem aji;
        private DevExpress.XtraBars.BarButtonItem ajj;
        private DevExpress.XtraBars.BarButtonItem ajk;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ajl;
        private DevExpress.XtraBars.BarButtonItem ajm;
        private DevExpress.XtraBars.BarButtonItem ajn;
        private DevExpress.XtraBars.BarButtonItem ajo;
        private DevExpress.XtraBars.BarButtonItem ajp;
        private DevExpress.XtraBars.BarStaticItem ajq;
        /// <summary>
        /// Public, unlike the controls around it, so code outside this class can reach the dock
        /// manager directly.
        /// </summary>
        public DevExpress.XtraBars.Docking.DockManager ajr;
        private DevExpress.XtraBars.BarButtonItem ajs;
        private DevExpress.XtraBars.BarButtonItem ajt;
        private DevExpress.XtraBars.BarButtonItem aju;
        private DevExpress.XtraBars.BarButtonItem ajv;
        private DevExpress.XtraBars.BarButtonItem ajw;
        private DevExpress.XtraBars.BarCheckItem ajx;
        private DevExpress.XtraBars.BarButtonItem ajy;
        private DevExpress.XtraBars.BarButtonItem ajz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup aka;
        private DevExpress.XtraBars.BarButtonItem akb;
        private DevExpress.XtraBars.BarButtonItem akc;
        private DevExpress.XtraBars.BarButtonItem akd;
        private DevExpress.XtraBars.BarButtonItem ake;
        private DevExpress.XtraBars.BarCheckItem akf;
        private DevExpress.XtraBars.BarButtonItem akg;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup akh;
        private DevExpress.XtraBars.BarButtonItem aki;
        private DevExpress.XtraBars.BarButtonItem AL;
        private DevExpress.XtraBars.BarButtonItem NL;
        private DevExpress.XtraBars.BarButtonItem XL;
        private DevExpress.XtraBars.BarButtonItem FL;
        private DevExpress.XtraBars.BarButtonItem JL;
        private DevExpress.XtraBars.BarButtonItem EL;
        /// <summary>
        /// Public for the same reason as ajr, giving outside code direct access to the document
        /// manager.
        /// </summary>
        public DevExpress.XtraBars.Docking2010.DocumentManager akj;
        private DevExpress.XtraBars.BarButtonItem CL;
        private DevExpress.XtraBars.BarButtonItem UL;
        private DevExpress.XtraBars.BarButtonItem RL;
        private DevExpress.XtraBars.BarButtonItem VL;
        private DevExpress.XtraBars.BarButtonItem IL;
        private DevExpress.XtraBars.BarButtonItem QL;
        private DevExpress.XtraBars.BarButtonItem BL;
        private DevExpress.XtraBars.BarButtonItem PL;
        private DevExpress.XtraBars.BarButtonItem GL;

        public MainWindow(string projectFile)
        {

            // Created first, before CJ and the documents helper, so it already exists by the time
            // either of them runs.
            this.abj = new System.Collections.Generic.Dictionary<XGSLabGlobals.Enums.RegionCalcForm, QJN>();

            this.regionFormsEnabled = true;
            // Set to empty here and replaced by O(projectFile) below, so the value seen at load is
            // the constructor argument.
            this.startupProjectPath = "";

            CJ();
            // The helper is built only after CJ has run, and it receives this window.
            this.DocumentsHelper = new OJX(this);



            // Takes the icon that Windows associates with the running executable.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Only stores the path and the application object. The project itself opens later, in
            // OnFormLoad.
            this.O(projectFile);

            return;
        }
        /// <summary>
        /// Keeps the application object (set before the window is built) and the project file
        /// named at start; OnFormLoad opens it.
        /// </summary>
        private void O(string projectFile)
        {
            this.application = ApplicationHost.App;
            this.startupProjectPath = projectFile;
        }

        public IApplication moApp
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

        public static MessagesPanel Messages
        {
            get
            {
                return MainWindow.messages;
            }
            set
            {
                MainWindow.messages = value;
            }
        }

        public static XGSLab.Controls.ProjectPanelControlEx DetailPanel
        {
            get
            {
                return MainWindow.detailPanel;
            }
            set
            {
                MainWindow.detailPanel = value;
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
                return this.aed;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // An exception in any step below is caught and shown as a message made of a fixed text
            // followed by ex.Message. The form stays open, but LoadCompleted is not set.
            try
            {
                // CheckLicense runs before the startup project is opened. MSN.O is called only after the
                // open finishes.
                CheckLicense();
                // The message panel starts before the startup project opens, which reports to it.
                ON();
                // The window's texts and the graph titles (Properties.Graphics) are set before the project opens.
                ApplyTranslation();
                this.OpenStartupProject();

                MSN.O(moApp, MSN.HSN.AN);

                // Set last, so it becomes true only when every step above finished without
                // throwing.
                moApp.LoadCompleted = true;
            }
            catch (System.Exception ex)
            {
                A.VL.NN(string.Concat(GDN.O(26925), ex.Message));
            }
        }
        private void OnStartStateChanged(object sender, StatusChangedEventArgs state)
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
            // A failed check from kuj(true) hands over to ExitApp. Any exit decision is then read from
            // abm below.
            if (!kuj(true))
            {

                this.ExitApp();
            }

            // Environment.Exit ends the whole process with code -1, so no later load step runs.
            if (this.abm)
            {
                System.Environment.Exit(-1);
            }

            System.Random random;
            random = new Random();
            // Random.Next excludes its upper bound, so the interval falls between 360000 and
            // 719999 milliseconds, from 6 minutes up to just under 12. For example, a draw of
            // 540000 fires after 9 minutes.
            this.adv.Interval = random.Next(360000, 720000);
            // Enabling the Windows Forms timer starts it, and its ticks arrive on the UI thread.
            this.adv.Enabled = true;
        }

        /// <summary>
        /// Shows an MT dialog for the given application, modal and not kept on top, and returns
        /// only after the user closes it.
        /// </summary>
        public static void O(IApplication application)
        {
            MT form;

            form = new MT(application);
            form.TopMost = false;
            form.ShowDialog();

            return;
        }

        private void OpenStartupProject()
        {
            // This early return sits outside the try, so the finally block and its LJ call do not
            // run when no project was given.
            if (this.startupProjectPath == "")
            {
                return;
            }

            try
            {
                // progress is filled in by the open call through ref and then handed on to
                // InitializeProject(progress, true).
                int progress = 0;
                // A false result ends the method here. The finally still runs LJ, but the
                // translator assignment, InitializeProject and the two moApp.O calls are skipped.
                if (!this.O(ref progress, this.startupProjectPath, false, true, true))
                {
                    return;
                }
                // The cast assumes moApp is a MainApplication; any other implementation throws
                // InvalidCastException here.
                moApp.Project.Translator = ((MainApplication)moApp).O;
                moApp.O(GDN.O(27059), false);
                this.InitializeProject(progress, true);
                moApp.O(GDN.O(27100), false);
                LJ();
            }
            finally
            {
                // Runs on success, on a false open result and when an exception leaves the try.
                // The exception itself still propagates to the catch in OnFormLoad.
                LJ();
            }
        }

        /// <summary>
        /// Shows or hides the calculation group and two of its buttons together, and shows them
        /// when called with no argument. The group uses Visible, while the bar items use Visibility
        /// with Always or Never.
        /// </summary>
        private void ShowCalculationItems(bool visible = true)
        {

            this.aih.Visible = visible;

            this.ahr.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.aig.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;


        }
        /// <summary>
        /// Same pattern for two tool buttons; the default argument shows them.
        /// </summary>
        private void ShowToolItems(bool visible = true)
        {

            this.ajk.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;

            this.ajj.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;


        }
        /// <summary>
        /// Reminds the user about renewal when the expiry date in moApp.PrLic is less than 30 whole
        /// days away or already past.
        /// </summary>
        private void ShowRenewalReminder()
        {
            CultureInfo culture;
            DateTime expiryDate;

            culture = new System.Globalization.CultureInfo(GDN.O(27147));
            // An empty ExpiryDate leaves MinValue, whose difference from now is hugely negative,
            // so a missing date always takes the reminder path.
            expiryDate = System.DateTime.MinValue;
            if (moApp.PrLic.ExpiryDate != "")
            {
                // Parsed with the culture built above, whatever the current thread culture is. A
                // string that cannot be parsed throws FormatException here, which this method does
                // not catch.
                expiryDate = System.DateTime.Parse(moApp.PrLic.ExpiryDate, culture);
            }

            // TimeSpan.Days drops the fraction. An expiry 29.9 days ahead gives 29 and qualifies,
            // while 30.5 days gives 30 and does not. An expiry 5 days past gives -5 and also
            // qualifies.
            if (expiryDate.Subtract(DateTime.Now).Days < 30)
            {
                // The reminder is shown only when HideableNoticeForm.O allows it for this settings key. The same
                // key is passed to the dialog below.
                if (HideableNoticeForm.O(XGSLab.Properties.Settings.Default, GDN.O(24368)))
                {

                    HideableNoticeForm reminder;
                    // The three resource texts go through the translator before display, and the
                    // form also receives the application settings object.
                    reminder = new HideableNoticeForm(XGSLab.Properties.Settings.Default, ((MainApplication)moApp).O.O(GDN.O(27158)), ((MainApplication)moApp).O.O(GDN.O(27181)), ((MainApplication)moApp).O.O(GDN.O(27204)), GDN.O(24368));

                    // ShowDialog blocks until the reminder is closed.
                    var result = reminder.ShowDialog();
                }
            }

        }


        /// <summary>
        /// Exports the large glyph of each ribbon item as a PNG file into a fixed folder, creating
        /// the folder first when it is absent.
        /// </summary>
        public void FN()
        {
            string directory;
            directory = GDN.O(27434);

            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }

            // The counter advances for every item, including those without a large glyph, so each
            // file number equals the item's position in ady.Items. If items 0 and 2 have glyphs
            // and item 1 has none, files are written for 0 and 2 only.
            var imageIndex = 0;
            foreach (DevExpress.XtraBars.BarItem m_ToolBarItem in this.ady.Items)
            {

                if (m_ToolBarItem.LargeGlyph != null)
                {
                    // The glyph is copied into a new Bitmap, which Save writes as PNG; a file with
                    // the same name is replaced.
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(m_ToolBarItem.LargeGlyph);
                    bitmap.Save(System.IO.Path.Combine(directory,
                        string.Format(GDN.O(27529), imageIndex)), System.Drawing.Imaging.ImageFormat.Png);
                }

                imageIndex++;
            }
            return;
        }


        /// <summary>
        /// Sets the text drawn on the progress bar to the repository item's Tag. With no Tag, the
        /// bar shows no text.
        /// </summary>
        private void OnProgressCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            e.DisplayText = this.aee.Tag == null ? "" : this.aee.Tag.ToString();
            return;
        }



        /// <summary>
        /// Applies the translator to the form, its tooltips and the ribbon, refreshes the graph
        /// titles, and then switches the UI culture. Without an application or a translator, it
        /// returns without changing anything.
        /// </summary>
        private void ApplyTranslation()
        {
            if (this.moApp == null)
            {
                return;
            }

            if (((MainApplication)moApp).O == null)
            {
                return;
            }

            ((MainApplication)moApp).O.O(this);
            ((MainApplication)moApp).O.O(this, this.abr);
            ((MainApplication)moApp).O.AN(this.ady);
            ((MainApplication)moApp).O.O(this.ady);
            moApp.Properties.Graphics.O();

            // Only the calling thread's UI culture changes. CreateSpecificCulture throws
            // CultureNotFoundException when the name it gets is unknown.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(((MainApplication)moApp).O.NN());
        }


        /// <summary>
        /// Closes every MDI child whose exact type differs from keepType. The comparison is exact,
        /// so forms of a type derived from keepType are closed too, and a null keepType closes all
        /// of them.
        /// </summary>
        public void O(System.Type keepType)
        {
            // Walking from the last index down keeps i in range while closed forms drop out of
            // MdiChildren, which is read again on each pass.
            for (int i = base.MdiChildren.Length - 1; i >= 0; i--)
            {
                Form form;
                form = base.MdiChildren[i];
                if (form != null)
                {
                    if (form.GetType() != keepType)
                    {
                        form.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the soil model bar item from moApp. It is hidden for the SEGWALL, PILPROF and
        /// ANCACE modules, and otherwise shown with a caption and image for the layer and zone.
        /// </summary>
        public void EN()
        {
            if (moApp.Module == XGSLabModule.SEGWALL || moApp.Module == XGSLabModule.PILPROF || moApp.Module == XGSLabModule.ANCACE)
            {
                this.agg.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                return;
            }
            this.agg.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            // Only three combinations set text and image: Multilayer with z1 (image 13),
            // Multilayer with z2 (18) and OneLayer with z1 (4). Any other pair, such as OneLayer
            // with z2, makes the item visible but keeps its previous caption and image.
            if (moApp.SoilModelLayer == EnumSoilLayers.Multilayer && moApp.SoilModelZone == EnumSoilZones.z1)
            {
                this.agg.Caption = ((MainApplication)moApp).O.O(GDN.O(27562));
                this.agg.ImageOptions.ImageIndex = 13;
            }
            else
            {
                if (moApp.SoilModelLayer == EnumSoilLayers.Multilayer && moApp.SoilModelZone == EnumSoilZones.z2)
                {
                    this.agg.Caption = ((MainApplication)moApp).O.O(GDN.O(27585));
                    this.agg.ImageOptions.ImageIndex = 18;
                }
                else
                {
                    if (moApp.SoilModelLayer == EnumSoilLayers.OneLayer && moApp.SoilModelZone == EnumSoilZones.z1)
                    {
                        this.agg.Caption = ((MainApplication)moApp).O.O(GDN.O(27608));
                        this.agg.ImageOptions.ImageIndex = 4;
                    }
                }
            }

        }



        /// <summary>
        /// Shows aea with the caption BVN.kxa builds from moApp, except under SEGWALL, where the
        /// item is hidden.
        /// </summary>
        public void CN()
        {
            if (moApp.Module == XGSLabModule.SEGWALL)
            {
                this.aea.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                return;
            }
            this.aea.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.aea.Caption = BVN.kxa(this.moApp);

        }

        /// <summary>
        /// Like CN but with BVN.kxe and no module check, so it also shows the item under SEGWALL.
        /// </summary>
        public void UN()
        {

            this.aea.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.aea.Caption = BVN.kxe(this.moApp);

        }

        /// <summary>
        /// Puts the project name into adz through a translated format. It also puts the name into
        /// the window title, between two fixed texts, after the entry assembly's name.
        /// </summary>
        private void UpdateProjectCaption()
        {


            // The title starts with the name of the assembly the process started from.
            string appName = System.Reflection.Assembly.GetEntryAssembly().GetName().Name;
            this.adz.Caption = ((MainApplication)moApp).O.O(GDN.O(27631), new object[]
            {
                moApp.Project.ProjectName
            });
            this.Text = appName + GDN.O(27654) + moApp.Project.ProjectName + GDN.O(27659);
        }

        /// <summary>
        /// Refreshes the project name the window shows (UpdateProjectCaption), under the name ProjectInfoForm
        /// calls; ProjectInfoForm passes "" (no other name).
        /// </summary>
        public void UpdateProjectName(string name)
        {
            UpdateProjectCaption();
        }


        /// <summary>
        /// Sets the status text aeb from moApp.Status.Value. Uploading and any unlisted value share
        /// one fixed text that does not go through the translator; every other case is translated.
        /// </summary>
        private void UpdateStatusCaption()
        {
            switch (moApp.Status.Value)
            {
                case XGSLabStatusEnum.Uploading:
                    this.aeb.Caption = GDN.O(7398);
                    break;
                case XGSLabStatusEnum.Initializing:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27662));
                    break;
                case XGSLabStatusEnum.ModifyingData:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27685));
                    break;
                case XGSLabStatusEnum.Calculating:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27708));
                    break;
                case XGSLabStatusEnum.Designing:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27731));
                    break;
                case XGSLabStatusEnum.Checking:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27754));
                    break;
                case XGSLabStatusEnum.Freezing:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27777));
                    break;
                case XGSLabStatusEnum.ShowingMessage:
                    this.aeb.Caption = ((MainApplication)moApp).O.O(GDN.O(27800));
                    break;
                default:
                    this.aeb.Caption = GDN.O(7398);
                    break;
            }
        }

        /// <summary>
        /// Only writes the new status into moApp.Status.Value; nothing on the form is changed here.
        /// </summary>
        private void OnStatusChanged(object sender, XGSLabGlobals.Enums.XGSLabStatusEnum status)
        {
            moApp.Status.Value = status;
        }
    }
}
