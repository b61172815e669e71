/*
 * A DevExpress form that connects to a server when it loads, fills a list with text lines from the
 * loaded data, and offers handlers that change settings and then reconnect. Every reconnect goes
 * through InitializeServerConnection, which closes and replaces the shared _appData; after that,
 * RefreshAppList rebuilds the list from it. The Validate button runs three steps in order, and
 * each step advances the progress bar by one out of three. Progress text gets to the bar through
 * the bar's Tag, which ShowProgress sets and the CustomDisplayText handler reads.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using VeldaVik;

namespace A
{
    public class PJX : XtraForm
    {

        private const string ServerAddressKey = "SERVERADDR";
        private const int ProgressStepCount = 3;

        /// <summary>
        /// Replaced on every InitializeServerConnection call, after the previous instance is
        /// closed, so any AQX given to the constructor is discarded once the form loads.
        /// </summary>
        private AQX _appData;
        private Translator _translator;
        /// <summary>
        /// When false, btnValidate_Click runs SQX.CN() before its steps, and any failure there is
        /// only logged.
        /// </summary>
        private bool _ignoreFilesCheck;
        /// <summary>
        /// True for the parameterless constructor and false by default for the other one; it
        /// decides whether the third Validate step runs after a change is detected.
        /// </summary>
        private bool _forceDownload = true;

        private IContainer components;
        private PanelControl _startPanel;
        private PanelControl _mainPanel;
        private LabelControl lblStatusMessage;
        private ProgressBarControl progressBarControl1;
        private PictureEdit picBxLogoXGSLab;
        private PanelControl _controlPanel;
        private ListBoxControl lstBxLogs;
        private LabelControl labelControl1;
        private SimpleButton btnValidate;
        private SimpleButton btnCancel;
        private LabelControl lblProgress;
        private LabelControl lblStartDate;
        private LabelControl lblStartMessage;
        private LabelControl lblStartMessage2;
        private LabelControl lblStartTime;
        private LabelControl lblServerIP;
        private LabelControl lblStartPages;
        private LabelControl lblPath;
        private LabelControl lblReleaseDate;
        private LabelControl lnkSetServerIP;
        private LabelControl lnkClearStartFiles;
        private SimpleButton btnOpenLogDir;
        private LabelControl lnkSwitchServerIp;

        /// <summary>
        /// Used to log Validate progress and failures; its LogDir is the folder btnOpenLogDir_Click
        /// opens.
        /// </summary>
        private XV _log = new XV(SIX.O(3730), true);

        /// <summary>
        /// Leaves _appData null; PJX_Load creates one through InitializeServerConnection.
        /// </summary>
        public PJX()
        {
            InitializeComponent();
            _translator = new Translator(Assembly.GetExecutingAssembly(), HFX.JN, HFX.NN);
        }

        /// <summary>
        /// The appData given here is closed and replaced during Load, because
        /// InitializeServerConnection always builds a new AQX.
        /// </summary>
        public PJX(AQX appData, Translator translator, bool forceDownload = false)
        {
            InitializeComponent();
            _appData = appData;
            _translator = translator;
            _forceDownload = forceDownload;
        }

        public bool IgnoreFilesCheck
        {
            get { return _ignoreFilesCheck; }
            set { _ignoreFilesCheck = value; }
        }

        public AQX AppData
        {
            get { return _appData; }
            set { _appData = value; }
        }

        public Translator Translator
        {
            get { return _translator; }
            set { _translator = value; }
        }

        public bool ForceDownload
        {
            get { return _forceDownload; }
            set { _forceDownload = value; }
        }

        /// <summary>
        /// Sets up labels and the progress bar, then connects; the list is filled only if the
        /// connection succeeds and a license is present, and otherwise the designer's single
        /// placeholder item stays.
        /// </summary>
        private void PJX_Load(object sender, EventArgs e)
        {
            try
            {
                _translator.O(this);
                DateTime buildDate = VL.O(Assembly.GetEntryAssembly(), null);
                // ToShortDateString formats the build date in the current culture.
                lblReleaseDate.Text = SIX.O(1456) + QL.O + SIX.O(1467) + QL.O.ToString() + SIX.O(1472) + buildDate.ToShortDateString();
                progressBarControl1.Position = 0;
                lblStatusMessage.Text = SIX.O(1503);
                lblProgress.Text = SIX.O(1503);
                // No message here: InitializeServerConnection shows its own message or returns
                // false silently when an exception occurs.
                if (!InitializeServerConnection())
                {
                    return;
                }
                if (_appData == null)
                {
                    VL.NN(_translator.O(SIX.O(1512)));
                    return;
                }
                // The null case and the missing-license case show the same translated message.
                if (!_appData.LicensePresent)
                {
                    VL.NN(_translator.O(SIX.O(1512)));
                    return;
                }
                RefreshAppList();
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(1535), ex, null);
            }
        }

        private void PJX_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Returns true only after the load and SyncStartFiles both finish without an exception;
        /// every exception is swallowed and gives false with no message.
        /// </summary>
        private bool InitializeServerConnection()
        {
            bool result = false;
            try
            {
                _appData?.Close();
                _appData = new AQX();
                SQX settings = _appData.Key as SQX;
                YL config = new YL(HFX.AN, HFX.O);
                config.O(HFX.PL, HFX.GL, SIX.O(1578), false);
                // A non-numeric stored value makes int.Parse throw, which ends here as false.
                int port = int.Parse(config.O(HFX.PL, HFX.GL, SIX.O(1578)));
                // settings comes from an "as" cast, so if Key is not an SQX this line throws and
                // the method returns false.
                bool isLocal = settings.CN(out string serverAddress);
                bool isServerInstalled = settings.UN();
                if (isLocal)
                {
                    // GetProcessesByName matches the process name without its extension; with the
                    // server installed but not running, the method stops before trying any
                    // address.
                    bool isRunning = Process.GetProcessesByName(HFX.FN).Any();
                    if (isServerInstalled && !isRunning)
                    {
                        VL.NN(_translator.O(SIX.O(1581)));
                        return result;
                    }
                }
                string serverStatus;
                if (isLocal)
                {
                    serverStatus = settings.CN(ZQX.Local, port);
                    // Only an empty string falls back to the Remote lookup; a null Local result
                    // skips the fallback and fails the IsNullOrEmpty check below.
                    if (serverStatus == "")
                    {
                        serverStatus = settings.CN(ZQX.Remote, port);
                    }
                }
                else
                {
                    serverStatus = settings.CN(ZQX.Remote, port);
                }
                if (string.IsNullOrEmpty(serverStatus))
                {
                    VL.NN(_translator.O(SIX.O(1604)));
                    return false;
                }
                _appData.Load(serverStatus);
                SyncStartFiles();
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// The last call runs only when all three earlier checks line up: VL.NN() is true, the
        /// first WCX.O reports true, and the second reports false. Exceptions propagate to the
        /// caller's catch.
        /// </summary>
        private void SyncStartFiles()
        {
            if (VL.NN())
            {
                if (WCX.O(_appData, out _))
                {
                    if (!WCX.O(_appData))
                    {
                        WCX.O(_appData.GetKeyStatus());
                    }
                }
            }
        }

        /// <summary>
        /// Clearing first keeps repeated refreshes from duplicating entries; a failure is rethrown
        /// with only the original message text appended, not as an inner exception.
        /// </summary>
        private void RefreshAppList()
        {
            try
            {
                lstBxLogs.Items.Clear();
                List<string> apps = _appData.DetailedInfo();
                foreach (string element in apps)
                {
                    lstBxLogs.Items.Add(element);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(SIX.O(1627) + exc.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The same formatted text goes to the bar's Tag, where the display handler reads it, and
        /// to lblProgress.
        /// </summary>
        private void ShowProgress(double value, Color? color = null)
        {
            progressBarControl1.Tag = string.Format(SIX.O(1658), value);
            progressBarControl1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(progressBarControl1_CustomDisplayText);

            lblProgress.Text = string.Format(SIX.O(1658), value);
            lblProgress.ForeColor = color ?? Color.Black;
            lblProgress.Refresh();
        }

        private void ShowStatus(string message, Color? color = null)
        {
            // Refresh repaints at once because this handler holds the UI thread; the 500 ms sleep
            // then keeps each status visible before the next step replaces it.
            lblStatusMessage.Text = "";
            lblStatusMessage.Text = message;
            lblStatusMessage.ForeColor = color ?? Color.Black;
            lblStatusMessage.Refresh();
            Thread.Sleep(500);
        }

        /// <summary>
        /// With Maximum 3, the positions 1, 2 and 3 give fractions of about 0.333, 0.667 and 1.0.
        /// </summary>
        private void StepProgress()
        {
            progressBarControl1.Position += 1;
            progressBarControl1.Refresh();
            double fraction = (double)progressBarControl1.Position / progressBarControl1.Properties.Maximum;
            ShowProgress(fraction);
        }

        /// <summary>
        /// An early return inside the try still runs the finally block that restores the cursor,
        /// but it skips the two lines after that block, so the bar title stays shown and the list
        /// is not refreshed.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IgnoreFilesCheck)
                {
                    SQX.CN();
                }
            }
            catch (Exception ex)
            {
                _log.O(VL.O(SIX.O(1671), ex));
            }
            try
            {
                WaitCursor.O();

                // Three matches the three StepProgress calls below, so a full run ends at a
                // fraction of 1.0.
                progressBarControl1.Properties.Maximum = 3;
                progressBarControl1.Position = 0;
                progressBarControl1.Properties.ShowTitle = true;
                progressBarControl1.Refresh();

                YL config = new YL(HFX.AN, HFX.O);
                config.O(HFX.PL, HFX.GL, SIX.O(1578), false);
                int port = int.Parse(config.O(HFX.PL, HFX.GL, SIX.O(1578)));

                ShowStatus(_translator.O(SIX.O(1692)));
                _log.O(SIX.O(1715));
                if (!WCX.O(_appData, out string filesMessage))
                {
                    _log.O(filesMessage);
                    ShowStatus(_translator.O(SIX.O(1760)), Color.Red);
                    return;
                }
                StepProgress();

                ShowStatus(_translator.O(SIX.O(1783)));
                _log.O(SIX.O(1806));
                bool jsonChanged = WCX.AN(_appData, out filesMessage);
                // Any non-empty message from this check stops the run before the second step; the
                // out variable reuses the first step's message slot.
                if (filesMessage != "")
                {
                    ShowStatus(filesMessage, Color.Red);
                    return;
                }
                if (!jsonChanged)
                {
                    ShowStatus(_translator.O(SIX.O(1833)), Color.Black);
                }
                StepProgress();
                // Example: jsonChanged true and _forceDownload false skips this block, but the bar
                // still advances to 3 of 3. The 1000 ms sleep blocks the UI thread.
                if (!jsonChanged || _forceDownload)
                {
                    _log.O(SIX.O(1856));
                    ShowStatus(_translator.O(SIX.O(1887)));
                    WCX.O(port, "");
                    Thread.Sleep(1000);
                }
                StepProgress();
                ShowStatus(_translator.O(SIX.O(1910)));
                _log.O(SIX.O(1933));
                _appData.Close();
                // The return value is ignored, so RefreshAppList runs against the new _appData
                // even if the connection failed.
                InitializeServerConnection();
                RefreshAppList();
            }
            catch (Exception ex)
            {
                _log.O(VL.O(SIX.O(1671), ex));
                ShowStatus(SIX.O(1958) + ex.Message, Color.Red);
            }
            finally
            {
                WaitCursor.AN();
            }
            // Reached after normal completion or after a caught exception; this RefreshAppList
            // sits outside any try, so its exception leaves the handler.
            progressBarControl1.Properties.ShowTitle = false;
            RefreshAppList();
        }

        /// <summary>
        /// The current address is the prompt's default, so cancelling, entering nothing, or keeping
        /// the same value returns without touching any file.
        /// </summary>
        private void lnkSetServerIP_Click(object sender, EventArgs e)
        {
            SQX serverSettings = _appData.Key as SQX;
            string configFileName = HFX.FF;
            string appConfigDir = VL.FN();
            serverSettings.CN(out string serverAddress);
            string ip = XtraInputBox.Show(_translator.O(SIX.O(1969)), _translator.O(SIX.O(1512)), serverAddress);
            if (string.IsNullOrEmpty(ip) || serverAddress == ip) return;
            // IPAddress.TryParse accepts IPv4 and IPv6; short forms such as "1" also parse, as
            // 0.0.0.1.
            if (!IPAddress.TryParse(ip, out _))
            {
                VL.NN(_translator.O(SIX.O(1992)));
                return;
            }
            string targetConfigFilePath = Path.Combine(appConfigDir, configFileName);
            try
            {
                // A missing config file is first created by copying a prefixed copy from the same
                // folder; if that is missing too, the user sees the invalid-address message.
                if (!File.Exists(targetConfigFilePath))
                {
                    string sourceConfigFilePath = Path.Combine(appConfigDir, SIX.O(2015) + configFileName);
                    if (File.Exists(sourceConfigFilePath))
                    {
                        File.Copy(sourceConfigFilePath, targetConfigFilePath);
                    }
                    else
                    {
                        VL.NN(_translator.O(SIX.O(1992)));
                        return;
                    }
                }
                string[] lines = File.ReadAllLines(targetConfigFilePath);
                // Only the first line whose upper-cased text contains one marker and lacks the
                // other is replaced, as a whole line; if none matches, the file is written back
                // unchanged.
                for (int index = 0; index < lines.Length; index++)
                {
                    string upperLine = lines[index].ToUpper();
                    if (upperLine.Contains(SIX.O(2018)) && !upperLine.Contains(SIX.O(2039)))
                    {
                        lines[index] = SIX.O(2062) + ip;
                        break;
                    }
                }
                File.WriteAllLines(targetConfigFilePath, lines);
                VL.O(_translator.O(SIX.O(2089)));
                new YL(HFX.AN, HFX.O).O(HFX.PL, HFX.GL, SIX.O(1578), true);
                InitializeServerConnection();
                RefreshAppList();
            }
            catch (Exception ex)
            {
                VL.O(SIX.O(2112), ex, null);
            }
        }

        /// <summary>
        /// The entered code must decode, split into exactly two parts, and have a first part equal
        /// to the value WCX.agk gives for the current port before anything is applied.
        /// </summary>
        private void lnkClearStartFiles_Click(object sender, EventArgs e)
        {
            string code = XtraInputBox.Show(_translator.O(SIX.O(2167)), _translator.O(SIX.O(2190)), "");
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            int partCount = 2;
            YL config = new YL(HFX.AN, HFX.O);
            config.O(HFX.PL, HFX.GL, SIX.O(1578), false);
            // This parse sits outside every try, so a bad stored value throws out of the handler.
            int port = int.Parse(config.O(HFX.PL, HFX.GL, SIX.O(1578)));
            try
            {
                code = EV.AN(code);
            }
            catch (Exception)
            {
                VL.NN(_translator.O(SIX.O(2213)) + SIX.O(2236));
                return;
            }
            string[] parts = code.Split(new char[]
            {
                    '|'
            });
            // Example: "A|B" gives 2 parts and passes; "A" or "A|B|C" gives 1 or 3 parts and is
            // rejected with its own suffix.
            if (parts.Length != partCount)
            {
                VL.NN(_translator.O(SIX.O(2213)) + SIX.O(2247));
                return;
            }
            string machineKey = WCX.agk(port);
            // An ordinal, case-sensitive comparison.
            if (machineKey != parts[0])
            {
                VL.NN(_translator.O(SIX.O(2213)) + SIX.O(2258));
                return;
            }
            try
            {
                code = EV.O(parts[1]);
                WCX.O(code);
                WCX.O(port, machineKey);
            }
            catch (Exception)
            {
                // Any failure while applying the code shows this message without translation and
                // leaves the connection as it was.
                VL.NN(SIX.O(2269));
                return;
            }
            VL.O(_translator.O(SIX.O(2089)));
            InitializeServerConnection();
            RefreshAppList();
            Cursor = Cursors.Default;
        }

        private void btnOpenLogDir_Click(object sender, EventArgs e)
        {
            VL.EN(_log.LogDir);
        }

        /// <summary>
        /// Reconnects first so the address lists are current. The picker opens only with two or
        /// more entries, because zero and one each show their own message and return.
        /// </summary>
        private void lnkSwitchServerIp_Click(object sender, EventArgs e)
        {
            if (!InitializeServerConnection())
            {
                return;
            }
            SQX settings = _appData.Key as SQX;
            List<string> ip = new List<string>();
            int count = 0;
            // The Local list is used when this check is true and the Remote list otherwise, the
            // same choice InitializeServerConnection makes.
            if (settings.CN(out _))
            {
                count = settings.CN(ZQX.Local).Count;
                ip.AddRange(settings.CN(ZQX.Local));
            }
            else
            {
                count = settings.CN(ZQX.Remote).Count;
                ip.AddRange(settings.CN(ZQX.Remote));
            }
            if (count == 0)
            {
                VL.AN(_translator.O(SIX.O(2298)));
                return;
            }
            if (count == 1)
            {
                VL.AN(_translator.O(SIX.O(2321)));
                return;
            }
            using (DX dialog = new DX(lnkSwitchServerIp.Text, ip))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen number is written back with the four-argument call, passing true,
                    // and then shown; the next InitializeServerConnection reads the port again
                    // from there.
                    int selectedPort = dialog.O;
                    new YL(HFX.AN, HFX.O).O(HFX.PL, HFX.GL, selectedPort.ToString(), true);
                    MessageBox.Show(SIX.O(2344) + selectedPort.ToString());
                    InitializeServerConnection();
                    RefreshAppList();
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the components container, if any, before the base form disposes.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PJX));
            _startPanel = new PanelControl();
            lblStartDate = new LabelControl();
            picBxLogoXGSLab = new PictureEdit();
            _mainPanel = new PanelControl();
            lnkSwitchServerIp = new LabelControl();
            btnOpenLogDir = new SimpleButton();
            lnkClearStartFiles = new LabelControl();
            lnkSetServerIP = new LabelControl();
            lblReleaseDate = new LabelControl();
            lblStartMessage = new LabelControl();
            lblStartMessage2 = new LabelControl();
            lblStartTime = new LabelControl();
            lblServerIP = new LabelControl();
            lblStartPages = new LabelControl();
            lblProgress = new LabelControl();
            lblStatusMessage = new LabelControl();
            progressBarControl1 = new ProgressBarControl();
            btnValidate = new SimpleButton();
            btnCancel = new SimpleButton();
            _controlPanel = new PanelControl();
            labelControl1 = new LabelControl();
            lstBxLogs = new ListBoxControl();
            lblPath = new LabelControl();
            ((ISupportInitialize)_startPanel).BeginInit();
            _startPanel.SuspendLayout();
            ((ISupportInitialize)picBxLogoXGSLab.Properties).BeginInit();
            ((ISupportInitialize)_mainPanel).BeginInit();
            _mainPanel.SuspendLayout();
            ((ISupportInitialize)progressBarControl1.Properties).BeginInit();
            ((ISupportInitialize)_controlPanel).BeginInit();
            _controlPanel.SuspendLayout();
            ((ISupportInitialize)lstBxLogs).BeginInit();
            SuspendLayout();
            // 
            // _startPanel
            // 
            _startPanel.Appearance.BackColor = Color.WhiteSmoke;
            _startPanel.Appearance.Options.UseBackColor = true;
            _startPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _startPanel.Controls.Add(lblStartDate);
            _startPanel.Dock = DockStyle.Top;
            _startPanel.Location = new Point(0, 0);
            _startPanel.Name = SIX.O(2377);
            _startPanel.Size = new Size(367, 66);
            _startPanel.TabIndex = 0;
            // 
            // lblStartDate
            // 
            lblStartDate.Appearance.Font = new Font(SIX.O(2390), 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStartDate.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
            lblStartDate.Appearance.Options.UseFont = true;
            lblStartDate.Appearance.Options.UseForeColor = true;
            lblStartDate.Location = new Point(13, 23);
            lblStartDate.Name = SIX.O(2431);
            lblStartDate.Size = new Size(185, 29);
            lblStartDate.TabIndex = 37;
            lblStartDate.Text = SIX.O(2458);
            // 
            // picBxLogoXGSLab
            // 
            picBxLogoXGSLab.Cursor = Cursors.Default;
            picBxLogoXGSLab.EditValue = BJX.XGSLab_NewLogo;
            picBxLogoXGSLab.Location = new Point(13, 78);
            picBxLogoXGSLab.Name = SIX.O(2489);
            picBxLogoXGSLab.Properties.Appearance.BackColor = Color.Transparent;
            picBxLogoXGSLab.Properties.Appearance.Options.UseBackColor = true;
            picBxLogoXGSLab.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            picBxLogoXGSLab.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            picBxLogoXGSLab.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            picBxLogoXGSLab.Size = new Size(149, 57);
            picBxLogoXGSLab.TabIndex = 4;
            // 
            // _mainPanel
            // 
            _mainPanel.Appearance.BackColor = Color.WhiteSmoke;
            _mainPanel.Appearance.Options.UseBackColor = true;
            _mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _mainPanel.Controls.Add(lnkSwitchServerIp);
            _mainPanel.Controls.Add(btnOpenLogDir);
            _mainPanel.Controls.Add(lnkClearStartFiles);
            _mainPanel.Controls.Add(lnkSetServerIP);
            _mainPanel.Controls.Add(lblReleaseDate);
            _mainPanel.Controls.Add(lblStartMessage);
            _mainPanel.Controls.Add(lblStartMessage2);
            _mainPanel.Controls.Add(lblStartTime);
            _mainPanel.Controls.Add(lblServerIP);
            _mainPanel.Controls.Add(lblStartPages);
            _mainPanel.Controls.Add(picBxLogoXGSLab);
            _mainPanel.Controls.Add(lblProgress);
            _mainPanel.Controls.Add(lblStatusMessage);
            _mainPanel.Controls.Add(progressBarControl1);
            _mainPanel.Dock = DockStyle.Fill;
            _mainPanel.Location = new Point(0, 0);
            _mainPanel.Name = SIX.O(2514);
            _mainPanel.Padding = new Padding(10);
            _mainPanel.Size = new Size(367, 508);
            _mainPanel.TabIndex = 2;
            // 
            // lnkSwitchServerIp
            // 
            lnkSwitchServerIp.Appearance.Font = new Font(SIX.O(46), 8.25F, FontStyle.Italic | FontStyle.Underline, GraphicsUnit.Point, 0);
            lnkSwitchServerIp.Appearance.ForeColor = SystemColors.HotTrack;
            lnkSwitchServerIp.Appearance.Options.UseFont = true;
            lnkSwitchServerIp.Appearance.Options.UseForeColor = true;
            lnkSwitchServerIp.Appearance.Options.UseTextOptions = true;
            lnkSwitchServerIp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lnkSwitchServerIp.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lnkSwitchServerIp.Cursor = Cursors.Hand;
            lnkSwitchServerIp.Location = new Point(8, 292);
            lnkSwitchServerIp.Name = SIX.O(2533);
            lnkSwitchServerIp.Size = new Size(194, 16);
            lnkSwitchServerIp.TabIndex = 53;
            lnkSwitchServerIp.Text = SIX.O(2564);
            lnkSwitchServerIp.Click += lnkSwitchServerIp_Click;
            // 
            // btnOpenLogDir
            // 
            btnOpenLogDir.AutoSize = true;
            btnOpenLogDir.ImageOptions.Image = (Image)resources.GetObject(SIX.O(2617));
            btnOpenLogDir.Location = new Point(10, 329);
            btnOpenLogDir.Name = SIX.O(2674);
            btnOpenLogDir.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            btnOpenLogDir.Size = new Size(22, 22);
            btnOpenLogDir.TabIndex = 52;
            btnOpenLogDir.ToolTip = SIX.O(2693);
            btnOpenLogDir.Click += btnOpenLogDir_Click;
            // 
            // lnkClearStartFiles
            // 
            lnkClearStartFiles.Appearance.Font = new Font(SIX.O(46), 8.25F, FontStyle.Italic | FontStyle.Underline, GraphicsUnit.Point, 0);
            lnkClearStartFiles.Appearance.ForeColor = SystemColors.HotTrack;
            lnkClearStartFiles.Appearance.Options.UseFont = true;
            lnkClearStartFiles.Appearance.Options.UseForeColor = true;
            lnkClearStartFiles.Appearance.Options.UseTextOptions = true;
            lnkClearStartFiles.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lnkClearStartFiles.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lnkClearStartFiles.Cursor = Cursors.Hand;
            lnkClearStartFiles.Location = new Point(10, 270);
            lnkClearStartFiles.Name = SIX.O(2708);
            lnkClearStartFiles.Size = new Size(194, 16);
            lnkClearStartFiles.TabIndex = 51;
            lnkClearStartFiles.Text = SIX.O(2743);
            lnkClearStartFiles.Click += lnkClearStartFiles_Click;
            // 
            // lnkSetServerIP
            // 
            lnkSetServerIP.Appearance.Font = new Font(SIX.O(46), 8.25F, FontStyle.Italic | FontStyle.Underline, GraphicsUnit.Point, 0);
            lnkSetServerIP.Appearance.ForeColor = SystemColors.HotTrack;
            lnkSetServerIP.Appearance.Options.UseFont = true;
            lnkSetServerIP.Appearance.Options.UseForeColor = true;
            lnkSetServerIP.Appearance.Options.UseTextOptions = true;
            lnkSetServerIP.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lnkSetServerIP.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lnkSetServerIP.Cursor = Cursors.Hand;
            lnkSetServerIP.Location = new Point(10, 248);
            lnkSetServerIP.Name = SIX.O(2810);
            lnkSetServerIP.Size = new Size(194, 16);
            lnkSetServerIP.TabIndex = 50;
            lnkSetServerIP.Text = SIX.O(2849);
            lnkSetServerIP.Click += lnkSetServerIP_Click;
            // 
            // lblReleaseDate
            // 
            lblReleaseDate.Appearance.Font = new Font(SIX.O(46), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblReleaseDate.Appearance.ForeColor = SystemColors.ControlText;
            lblReleaseDate.Appearance.Options.UseFont = true;
            lblReleaseDate.Appearance.Options.UseForeColor = true;
            lblReleaseDate.Appearance.Options.UseTextOptions = true;
            lblReleaseDate.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblReleaseDate.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblReleaseDate.Location = new Point(13, 221);
            lblReleaseDate.Name = SIX.O(2922);
            lblReleaseDate.Size = new Size(291, 16);
            lblReleaseDate.TabIndex = 49;
            lblReleaseDate.Text = SIX.O(2943);
            // 
            // lblStartMessage
            // 
            lblStartMessage.Appearance.Font = new Font(SIX.O(2970), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStartMessage.Appearance.ForeColor = SystemColors.ControlText;
            lblStartMessage.Appearance.Options.UseFont = true;
            lblStartMessage.Appearance.Options.UseForeColor = true;
            lblStartMessage.Location = new Point(13, 173);
            lblStartMessage.Name = SIX.O(2981);
            lblStartMessage.Size = new Size(246, 18);
            lblStartMessage.TabIndex = 48;
            lblStartMessage.Text = SIX.O(3008);
            // 
            // lblStartMessage2
            // 
            lblStartMessage2.Appearance.Font = new Font(SIX.O(2390), 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStartMessage2.Appearance.ForeColor = Color.FromArgb(64, 64, 64);
            lblStartMessage2.Appearance.Options.UseFont = true;
            lblStartMessage2.Appearance.Options.UseForeColor = true;
            lblStartMessage2.Location = new Point(165, 14);
            lblStartMessage2.Name = SIX.O(3059);
            lblStartMessage2.Size = new Size(208, 29);
            lblStartMessage2.TabIndex = 47;
            lblStartMessage2.Text = SIX.O(3088);
            // 
            // lblStartTime
            // 
            lblStartTime.Appearance.Font = new Font(SIX.O(46), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStartTime.Appearance.ForeColor = SystemColors.ControlText;
            lblStartTime.Appearance.Options.UseFont = true;
            lblStartTime.Appearance.Options.UseForeColor = true;
            lblStartTime.Appearance.Options.UseTextOptions = true;
            lblStartTime.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lblStartTime.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblStartTime.Location = new Point(10, 377);
            lblStartTime.Name = SIX.O(3127);
            lblStartTime.Size = new Size(340, 16);
            lblStartTime.TabIndex = 0;
            lblStartTime.Text = SIX.O(3156);
            // 
            // lblServerIP
            // 
            lblServerIP.Appearance.Font = new Font(SIX.O(2970), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServerIP.Appearance.ForeColor = SystemColors.ControlText;
            lblServerIP.Appearance.Options.UseFont = true;
            lblServerIP.Appearance.Options.UseForeColor = true;
            lblServerIP.Location = new Point(13, 197);
            lblServerIP.Name = SIX.O(3237);
            lblServerIP.Size = new Size(245, 18);
            lblServerIP.TabIndex = 46;
            lblServerIP.Text = SIX.O(3264);
            // 
            // lblStartPages
            // 
            lblStartPages.Appearance.Font = new Font(SIX.O(2970), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStartPages.Appearance.ForeColor = SystemColors.ControlText;
            lblStartPages.Appearance.Options.UseFont = true;
            lblStartPages.Appearance.Options.UseForeColor = true;
            lblStartPages.Location = new Point(13, 149);
            lblStartPages.Name = SIX.O(3317);
            lblStartPages.Size = new Size(291, 18);
            lblStartPages.TabIndex = 45;
            lblStartPages.Text = SIX.O(3330);
            // 
            // lblProgress
            // 
            lblProgress.Appearance.BackColor = Color.Transparent;
            lblProgress.Appearance.Font = new Font(SIX.O(46), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProgress.Appearance.ForeColor = SystemColors.ControlText;
            lblProgress.Appearance.Options.UseBackColor = true;
            lblProgress.Appearance.Options.UseFont = true;
            lblProgress.Appearance.Options.UseForeColor = true;
            lblProgress.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lblProgress.Location = new Point(165, 468);
            lblProgress.Name = SIX.O(3391);
            lblProgress.Size = new Size(12, 16);
            lblProgress.TabIndex = 3;
            lblProgress.Text = SIX.O(3406);
            lblProgress.Visible = false;
            // 
            // lblStatusMessage
            // 
            lblStatusMessage.Appearance.Font = new Font(SIX.O(46), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatusMessage.Appearance.ForeColor = SystemColors.ControlText;
            lblStatusMessage.Appearance.Options.UseFont = true;
            lblStatusMessage.Appearance.Options.UseForeColor = true;
            lblStatusMessage.AutoSizeMode = LabelAutoSizeMode.Vertical;
            lblStatusMessage.Location = new Point(10, 417);
            lblStatusMessage.Name = SIX.O(3413);
            lblStatusMessage.Size = new Size(351, 16);
            lblStatusMessage.TabIndex = 2;
            lblStatusMessage.Text = SIX.O(3406);
            // 
            // progressBarControl1
            // 
            progressBarControl1.Location = new Point(8, 439);
            progressBarControl1.Name = SIX.O(3424);
            progressBarControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            progressBarControl1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            progressBarControl1.Size = new Size(353, 23);
            progressBarControl1.TabIndex = 1;
            // 
            // btnValidate
            // 
            btnValidate.Appearance.Font = new Font(SIX.O(46), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnValidate.Appearance.Options.UseFont = true;
            btnValidate.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            btnValidate.Location = new Point(48, 458);
            btnValidate.Name = SIX.O(3429);
            btnValidate.Size = new Size(90, 32);
            btnValidate.TabIndex = 3;
            btnValidate.Text = SIX.O(3452);
            btnValidate.Click += btnValidate_Click;
            // 
            // btnCancel
            // 
            btnCancel.Appearance.Font = new Font(SIX.O(46), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(169, 458);
            btnCancel.Name = SIX.O(3469);
            btnCancel.Size = new Size(90, 32);
            btnCancel.TabIndex = 2;
            btnCancel.Text = SIX.O(3486);
            btnCancel.Click += btnCancel_Click;
            // 
            // _controlPanel
            // 
            _controlPanel.Appearance.BackColor = Color.WhiteSmoke;
            _controlPanel.Appearance.Options.UseBackColor = true;
            _controlPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _controlPanel.Controls.Add(labelControl1);
            _controlPanel.Controls.Add(lstBxLogs);
            _controlPanel.Controls.Add(lblPath);
            _controlPanel.Controls.Add(btnValidate);
            _controlPanel.Controls.Add(btnCancel);
            _controlPanel.Dock = DockStyle.Right;
            _controlPanel.Location = new Point(367, 0);
            _controlPanel.Name = SIX.O(3497);
            _controlPanel.Size = new Size(301, 508);
            _controlPanel.TabIndex = 4;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font(SIX.O(2390), 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelControl1.Appearance.ForeColor = Color.Black;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Location = new Point(11, 23);
            labelControl1.Name = SIX.O(3514);
            labelControl1.Size = new Size(101, 29);
            labelControl1.TabIndex = 1;
            labelControl1.Text = SIX.O(3545);
            // 
            // lstBxLogs
            // 
            lstBxLogs.Appearance.BackColor = Color.WhiteSmoke;
            lstBxLogs.Appearance.Font = new Font(SIX.O(3564), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstBxLogs.Appearance.ForeColor = SystemColors.ControlText;
            lstBxLogs.Appearance.Options.UseBackColor = true;
            lstBxLogs.Appearance.Options.UseFont = true;
            lstBxLogs.Appearance.Options.UseForeColor = true;
            lstBxLogs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lstBxLogs.Cursor = Cursors.Default;
            lstBxLogs.Items.AddRange(new object[] { SIX.O(3406) });
            lstBxLogs.Location = new Point(6, 67);
            lstBxLogs.Name = SIX.O(3587);
            lstBxLogs.Size = new Size(292, 375);
            lstBxLogs.TabIndex = 0;
            lstBxLogs.TabStop = false;
            // 
            // lblPath
            // 
            lblPath.Appearance.Font = new Font(SIX.O(46), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPath.Appearance.Options.UseFont = true;
            lblPath.Location = new Point(-14, 238);
            lblPath.Name = SIX.O(3604);
            lblPath.Size = new Size(12, 16);
            lblPath.TabIndex = 2;
            lblPath.Text = SIX.O(3406);
            // 
            // PJX
            // 
            Appearance.BackColor = Color.WhiteSmoke;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(668, 508);
            Controls.Add(_startPanel);
            Controls.Add(_mainPanel);
            Controls.Add(_controlPanel);
            FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            IconOptions.Icon = (Icon)resources.GetObject(SIX.O(3631));
            MaximizeBox = false;
            MaximumSize = new Size(678, 540);
            MinimizeBox = false;
            MinimumSize = new Size(670, 536);
            Name = SIX.O(3694);
            StartPosition = FormStartPosition.CenterScreen;
            Text = SIX.O(2458);
            FormClosing += PJX_FormClosing;
            Load += PJX_Load;
            ((ISupportInitialize)_startPanel).EndInit();
            _startPanel.ResumeLayout(false);
            _startPanel.PerformLayout();
            ((ISupportInitialize)picBxLogoXGSLab.Properties).EndInit();
            ((ISupportInitialize)_mainPanel).EndInit();
            _mainPanel.ResumeLayout(false);
            _mainPanel.PerformLayout();
            ((ISupportInitialize)progressBarControl1.Properties).EndInit();
            ((ISupportInitialize)_controlPanel).EndInit();
            _controlPanel.ResumeLayout(false);
            _controlPanel.PerformLayout();
            ((ISupportInitialize)lstBxLogs).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Tag is set in ShowProgress before this handler is attached, so it is not null by the
        /// time the bar asks for its text.
        /// </summary>
        private void progressBarControl1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            e.DisplayText = string.Format(SIX.O(3723), progressBarControl1.Tag.ToString());
        }

        #endregion
    }
}
