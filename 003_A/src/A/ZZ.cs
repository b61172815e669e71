/*
 * An always-on-top, borderless about box: it shows the program, database and license details,
 * offers links for the website, email, license change and update check, and closes from its close
 * picture or close timer. Fixed text is read through GDN.O by number. The database label is filled
 * from the newest stored version row. Changing the license hides this form, shows a modal license
 * dialog, re-reads the license and refreshes this form. The update check compares dotted version
 * strings part by part.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XGSLabData.db;


namespace A
{
  public partial class ZZ : XtraForm
  {
    private IApplication host;
    private System.ComponentModel.IContainer components;
    private Timer closeTimer;
    private MemoEdit descriptionMemo;
    private LabelControl rightTitleLabel;
    private LabelControl leftTitleLabel;
    private LabelControl databaseVersionLabel;
    private LabelControl licenseLine3Label;
    private PictureEdit logoPicture;
    private LabelControl programVersionLabel;
    private LabelControl versionCaptionLabel;
    private LabelControl companyLabel;
    private LinkLabel websiteLink;
    private LinkLabel emailLink;
    private LinkLabel spareLink;
    private LabelControl licenseLine1Label;
    private PictureEdit closePicture;
    private PictureEdit licensePicture;
    private LabelControl detailLabel;
    private LabelControl licenseLine2Label;
    private LabelControl addressLabel;
    private LinkLabel changeLicenseLink;
    private LinkLabel checkUpdateLink;

    public ZZ()
    {
      InitializeComponent();
    }

    public ZZ(bool isSplash)
    {
      this.InitializeComponent();
      this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
      this.O(isSplash);
    }

    /// <summary>
    /// Only this constructor stores the host; the load, license, update and progress handlers all
    /// read it.
    /// </summary>
    public ZZ(IApplication host, bool isSplash)
    {
      this.InitializeComponent();
      this.host = host;
      this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
      this.O(isSplash);
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
      // The host must be a MainApplication for this call. If the cast or the call fails, the error is swallowed
      // and the border change on the next line is skipped.
      try
      {
        ((MainApplication) this.host).O.O(this);
        this.FormBorderStyle = FormBorderStyle.None;
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// If entities is null or any step throws, the label gets the fallback text. An empty Version
    /// set leaves the label unchanged.
    /// </summary>
    private void ShowDatabaseVersion(GsDataEntities entities)
    {
      if ((object) entities == null)
      {
        this.databaseVersionLabel.Text = GDN.O(25229);
      }
      else
      {
        // StoreWins reloads the Version rows from the database, so values cached in the context
        // from earlier reads are overwritten.
        try
        {
          ((IObjectContextAdapter) entities).ObjectContext.Refresh(RefreshMode.StoreWins, (IEnumerable) entities.Version);
          List<XGSLabData.db.Version> list = Enumerable.ToList<XGSLabData.db.Version>((IEnumerable<XGSLabData.db.Version>) entities.Version);
          if (Enumerable.Any<XGSLabData.db.Version>((IEnumerable<XGSLabData.db.Version>) list))
          {
            // The newest row by DateVersion wins. Rows with a null date sort after dated ones in a
            // descending order, so they are picked only when no row has a date.
            XGSLabData.db.Version version = Enumerable.First<XGSLabData.db.Version>((IEnumerable<XGSLabData.db.Version>) Enumerable.OrderByDescending<XGSLabData.db.Version, DateTime?>((IEnumerable<XGSLabData.db.Version>) list, (Func<XGSLabData.db.Version, DateTime?>) (v => v.DateVersion)));
            if (version != null)
            {
              this.databaseVersionLabel.Text = GDN.O(25262) + version.Version1.ToString() + GDN.O(5813) + version.Build.ToString();
            }
          }
        }
        catch (Exception)
        {
          this.databaseVersionLabel.Text = GDN.O(25229);
        }
      }
    }

    private void CopyLicenseCode()
    {
      // The KeyId text is passed to VL.O with a prefix, then the bare KeyId is placed on the
      // clipboard.
      VL.O(GDN.O(25291) + this.host.PrLic.KeyId.ToString());
      Clipboard.SetText(this.host.PrLic.KeyId.ToString());
    }

    /// <summary>
    /// Each tick closes the form, so with a 2500 ms interval it closes about 2.5 s after the timer
    /// starts.
    /// </summary>
    private void OnCloseTimerTick(object sender, EventArgs e)
    {
      this.Close();
    }

    private void OnEmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      VL.FN(this.emailLink.Text, "", "");
    }

    private void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // UseShellExecute lets the shell open the link text with its default handler rather than
      // running it as a program.
      Process process = Process.Start(new ProcessStartInfo()
      {
        FileName = this.websiteLink.Text,
        UseShellExecute = true
      });
    }

    private void OnFormPaint(object sender, PaintEventArgs e)
    {
    }

    private void OnLicensePictureClick(object sender, EventArgs e)
    {
    }

    private void OnClosePictureClick(object sender, EventArgs e)
    {
      this.Close();
    }

    private void OnLicensePictureKeyDown(object sender, KeyEventArgs e)
    {
    }

    private void OnLicensePictureMouseClick(object sender, MouseEventArgs e)
    {
      // Only a left click copies the license code; other buttons are ignored.
      if (e.Button != MouseButtons.Left)
        return;
      this.CopyLicenseCode();
    }

    private void OnChangeLicenseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // The form is TopMost, so it is hidden while the modal dialog is open to keep it from
        // covering that dialog.
        this.Hide();
        PJX pjx = new PJX(this.host.PrLic, ((MainApplication) this.host).O, false);
        pjx.BringToFront();
        pjx.FormBorderStyle = FormBorderStyle.None;
        pjx.ShowDialog();
        this.Show();
        this.Refresh();
        // The license is re-read after the dialog closes so that the following refresh calls show
        // any change made in it.
        this.host.PrLic.Read();
        this.O();
        this.O(false);
      }
      catch (Exception)
      {
      }
    }

    private void OnLogoClick(object sender, EventArgs e)
    {
      int build;
      int release;
      int revision;
      FE.O(out build, out release, out revision);
      VL.O(string.Format(GDN.O(25300), (object) build, (object) release, (object) revision));
    }

    private void OnCheckUpdateLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      string str = new QCX().FN();
      int num;
      string msg;
      this.CompareVersions(QL.O.ToString(), str, out num);
      // A negative result means the current version is lower than the fetched one, so the message
      // includes the fetched version string.
      if (num < 0)
        msg = ((MainApplication) this.host).O.O(GDN.O(25415), (object) str);
      else
        msg = ((MainApplication) this.host).O.O(GDN.O(25438));

      DialogResult dialogResult = MessageBox.Show((IWin32Window)this, msg, GDN.O(25461));
    }

    private void RunUpdate(string source)
    {
      try
      {
        SCX scx = new SCX();
        ((KL) scx).O += new WL(this.OnUpdateProgress);
        scx.JN(source);
        if (scx.Errors.Count > 0)
        {
          string str = "";
          // Each error is followed by a line break, so all of them appear in one message.
          foreach (string error in scx.Errors)
            str = str + error + Environment.NewLine;
          VL.NN(str);
        }
        else
        {
          VL.NN(((MainApplication) this.host).O.O(GDN.O(25490)));
          VL.JN(scx.FN);
        }
      }
      catch (Exception ex)
      {
        VL.O(ex);
      }
    }

    private void OnUpdateProgress(object sender, TL e)
    {
      // The Position and Max values from the event are passed on to the host's main window.
      this.host.MainWindow.CN(e.Position, e.Max, "");
    }

    /// <summary>
    /// Missing or non-numeric parts count as 0. For example, "2.1" against "2.1.3" gives 2=2 and
    /// 1=1, then 0&lt;3 at the third part, so the result is -1. "2.1" against "2.1.0" gives 0.
    /// </summary>
    private void CompareVersions(string current, string latest, out int result)
    {
      result = 0;
      string[] strArray1 = current.Split(new char[1]{ '.' });
      string[] strArray2 = latest.Split(new char[1]{ '.' });
      for (int index = 0; index < Math.Max(strArray1.Length, strArray2.Length); ++index)
      {
        int part1 = 0;
        int part2 = 0;
        if (index < strArray1.Length)
          int.TryParse(strArray1[index], out part1);
        if (index < strArray2.Length)
          int.TryParse(strArray2[index], out part2);
        if (part1 < part2)
        {
          result = -1;
          break;
        }
        if (part1 > part2)
        {
          result = 1;
          break;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// BeginInit and SuspendLayout are called before the properties are set, and EndInit,
    /// ResumeLayout and PerformLayout after, so layout runs once. The equal minimum and maximum
    /// sizes of 660×424 keep the form from being resized.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (ZZ));
      this.closeTimer = new Timer(this.components);
      this.descriptionMemo = new MemoEdit();
      this.rightTitleLabel = new LabelControl();
      this.leftTitleLabel = new LabelControl();
      this.databaseVersionLabel = new LabelControl();
      this.licenseLine3Label = new LabelControl();
      this.programVersionLabel = new LabelControl();
      this.versionCaptionLabel = new LabelControl();
      this.companyLabel = new LabelControl();
      this.websiteLink = new LinkLabel();
      this.emailLink = new LinkLabel();
      this.spareLink = new LinkLabel();
      this.licenseLine1Label = new LabelControl();
      this.detailLabel = new LabelControl();
      this.licenseLine2Label = new LabelControl();
      this.addressLabel = new LabelControl();
      this.changeLicenseLink = new LinkLabel();
      this.licensePicture = new PictureEdit();
      this.closePicture = new PictureEdit();
      this.logoPicture = new PictureEdit();
      this.checkUpdateLink = new LinkLabel();
      this.descriptionMemo.Properties.BeginInit();
      this.licensePicture.Properties.BeginInit();
      this.closePicture.Properties.BeginInit();
      this.logoPicture.Properties.BeginInit();
      this.SuspendLayout();
      this.closeTimer.Interval = 2500;
      this.closeTimer.Tick += new EventHandler(this.OnCloseTimerTick);
      this.descriptionMemo.EditValue = (object) GDN.O(25513);
      this.descriptionMemo.Location = new Point(20, 67);
      this.descriptionMemo.Name = GDN.O(25819);
      this.descriptionMemo.Properties.Appearance.BackColor = SystemColors.Control;
      this.descriptionMemo.Properties.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.descriptionMemo.Properties.Appearance.ForeColor = SystemColors.ControlText;
      this.descriptionMemo.Properties.Appearance.Options.UseBackColor = true;
      this.descriptionMemo.Properties.Appearance.Options.UseFont = true;
      this.descriptionMemo.Properties.Appearance.Options.UseForeColor = true;
      this.descriptionMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.descriptionMemo.Properties.ReadOnly = true;
      this.descriptionMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.descriptionMemo.Size = new Size(299, 197);
      this.descriptionMemo.TabIndex = 39;
      this.rightTitleLabel.Appearance.Font = new Font(GDN.O(25842), 18f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.rightTitleLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.rightTitleLabel.Appearance.Options.UseFont = true;
      this.rightTitleLabel.Appearance.Options.UseForeColor = true;
      this.rightTitleLabel.Location = new Point(325, 32);
      this.rightTitleLabel.Name = GDN.O(25883);
      this.rightTitleLabel.Size = new Size(208, 29);
      this.rightTitleLabel.TabIndex = 37;
      this.rightTitleLabel.Text = GDN.O(25912);
      this.leftTitleLabel.Appearance.Font = new Font(GDN.O(25842), 18f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.leftTitleLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.leftTitleLabel.Appearance.Options.UseFont = true;
      this.leftTitleLabel.Appearance.Options.UseForeColor = true;
      this.leftTitleLabel.Location = new Point(16, 32);
      this.leftTitleLabel.Name = GDN.O(25951);
      this.leftTitleLabel.Size = new Size(215, 29);
      this.leftTitleLabel.TabIndex = 36;
      this.leftTitleLabel.Text = GDN.O(25978);
      this.databaseVersionLabel.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.databaseVersionLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.databaseVersionLabel.Appearance.Options.UseFont = true;
      this.databaseVersionLabel.Appearance.Options.UseForeColor = true;
      this.databaseVersionLabel.Appearance.Options.UseTextOptions = true;
      this.databaseVersionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.databaseVersionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.databaseVersionLabel.Location = new Point(325, 315);
      this.databaseVersionLabel.Name = GDN.O(26019);
      this.databaseVersionLabel.Size = new Size(280, 18);
      this.databaseVersionLabel.TabIndex = 35;
      this.databaseVersionLabel.Text = GDN.O(26036);
      this.licenseLine3Label.Appearance.Font = new Font(GDN.O(7319), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.licenseLine3Label.Appearance.ForeColor = SystemColors.ControlText;
      this.licenseLine3Label.Appearance.Options.UseFont = true;
      this.licenseLine3Label.Appearance.Options.UseForeColor = true;
      this.licenseLine3Label.Location = new Point(325, 204);
      this.licenseLine3Label.Name = GDN.O(1884);
      this.licenseLine3Label.Size = new Size(245, 18);
      this.licenseLine3Label.TabIndex = 34;
      this.licenseLine3Label.Text = GDN.O(26059);
      this.programVersionLabel.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.programVersionLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.programVersionLabel.Appearance.Options.UseFont = true;
      this.programVersionLabel.Appearance.Options.UseForeColor = true;
      this.programVersionLabel.Appearance.Options.UseTextOptions = true;
      this.programVersionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.programVersionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.programVersionLabel.Location = new Point(325, 290);
      this.programVersionLabel.Name = GDN.O(26112);
      this.programVersionLabel.Size = new Size(333, 18);
      this.programVersionLabel.TabIndex = 30;
      this.programVersionLabel.Text = GDN.O(26133);
      this.versionCaptionLabel.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.versionCaptionLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.versionCaptionLabel.Appearance.Options.UseFont = true;
      this.versionCaptionLabel.Appearance.Options.UseForeColor = true;
      this.versionCaptionLabel.Appearance.Options.UseTextOptions = true;
      this.versionCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.versionCaptionLabel.Location = new Point(325, 268);
      this.versionCaptionLabel.Name = GDN.O(26182);
      this.versionCaptionLabel.Size = new Size(59, 15);
      this.versionCaptionLabel.TabIndex = 29;
      this.versionCaptionLabel.Text = GDN.O(26197);
      this.companyLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.companyLabel.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.companyLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.companyLabel.Appearance.Options.UseFont = true;
      this.companyLabel.Appearance.Options.UseForeColor = true;
      this.companyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.companyLabel.Location = new Point(20, 342);
      this.companyLabel.Name = GDN.O(26220);
      this.companyLabel.Size = new Size(225, 15);
      this.companyLabel.TabIndex = 28;
      this.companyLabel.Text = GDN.O(26233);
      this.websiteLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.websiteLink.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.websiteLink.LinkColor = SystemColors.HotTrack;
      this.websiteLink.Location = new Point(20, 379);
      this.websiteLink.Name = GDN.O(26254);
      this.websiteLink.Size = new Size(174, 15);
      this.websiteLink.TabIndex = 24;
      this.websiteLink.TabStop = true;
      this.websiteLink.Text = GDN.O(26267);
      this.websiteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnWebsiteLinkClicked);
      this.emailLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.emailLink.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.emailLink.LinkColor = SystemColors.HotTrack;
      this.emailLink.Location = new Point(20, 398);
      this.emailLink.Name = GDN.O(26314);
      this.emailLink.Size = new Size(200, 15);
      this.emailLink.TabIndex = 27;
      this.emailLink.TabStop = true;
      this.emailLink.Text = GDN.O(26329);
      this.emailLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnEmailLinkClicked);
      this.spareLink.AutoSize = true;
      this.spareLink.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.spareLink.Location = new Point(88, 345);
      this.spareLink.Name = GDN.O(26360);
      this.spareLink.Size = new Size(0, 15);
      this.spareLink.TabIndex = 26;
      this.licenseLine1Label.Appearance.Font = new Font(GDN.O(7319), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.licenseLine1Label.Appearance.ForeColor = SystemColors.ControlText;
      this.licenseLine1Label.Appearance.Options.UseFont = true;
      this.licenseLine1Label.Appearance.Options.UseForeColor = true;
      this.licenseLine1Label.Location = new Point(325, 150);
      this.licenseLine1Label.Name = GDN.O(26381);
      this.licenseLine1Label.Size = new Size(291, 18);
      this.licenseLine1Label.TabIndex = 25;
      this.licenseLine1Label.Text = GDN.O(26394);
      this.detailLabel.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.detailLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.detailLabel.Appearance.Options.UseFont = true;
      this.detailLabel.Appearance.Options.UseForeColor = true;
      this.detailLabel.Appearance.Options.UseTextOptions = true;
      this.detailLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.detailLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.detailLabel.Location = new Point(325, 340);
      this.detailLabel.MaximumSize = new Size(280, 18);
      this.detailLabel.MinimumSize = new Size(280, 18);
      this.detailLabel.Name = GDN.O(26455);
      this.detailLabel.Size = new Size(280, 18);
      this.detailLabel.TabIndex = 43;
      this.detailLabel.Text = GDN.O(26478);
      this.licenseLine2Label.Appearance.Font = new Font(GDN.O(7319), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.licenseLine2Label.Appearance.ForeColor = SystemColors.ControlText;
      this.licenseLine2Label.Appearance.Options.UseFont = true;
      this.licenseLine2Label.Appearance.Options.UseForeColor = true;
      this.licenseLine2Label.Location = new Point(325, 177);
      this.licenseLine2Label.Name = GDN.O(26495);
      this.licenseLine2Label.Size = new Size(246, 18);
      this.licenseLine2Label.TabIndex = 44;
      this.licenseLine2Label.Text = GDN.O(26522);
      this.addressLabel.Appearance.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.addressLabel.Appearance.ForeColor = SystemColors.ControlText;
      this.addressLabel.Appearance.Options.UseFont = true;
      this.addressLabel.Appearance.Options.UseForeColor = true;
      this.addressLabel.Appearance.Options.UseTextOptions = true;
      this.addressLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.addressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.addressLabel.Location = new Point(20, 358);
      this.addressLabel.MaximumSize = new Size(280, 18);
      this.addressLabel.MinimumSize = new Size(280, 18);
      this.addressLabel.Name = GDN.O(26573);
      this.addressLabel.Size = new Size(280, 18);
      this.addressLabel.TabIndex = 45;
      this.addressLabel.Text = GDN.O(26584);
      this.changeLicenseLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.changeLicenseLink.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.changeLicenseLink.LinkColor = SystemColors.HotTrack;
      this.changeLicenseLink.Location = new Point(322, 398);
      this.changeLicenseLink.Name = GDN.O(26593);
      this.changeLicenseLink.Size = new Size(229, 15);
      this.changeLicenseLink.TabIndex = 46;
      this.changeLicenseLink.TabStop = true;
      this.changeLicenseLink.Text = GDN.O(26616);
      this.changeLicenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnChangeLicenseLinkClicked);
      this.licensePicture.Cursor = Cursors.Default;
      this.licensePicture.EditValue = componentResourceManager.GetObject(GDN.O(26673));
      this.licensePicture.Location = new Point(325, 75);
      this.licensePicture.Name = GDN.O(26718);
      this.licensePicture.Properties.Appearance.BackColor = Color.Transparent;
      this.licensePicture.Properties.Appearance.Options.UseBackColor = true;
      this.licensePicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.licensePicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.licensePicture.Size = new Size(149, 57);
      this.licensePicture.TabIndex = 42;
      this.licensePicture.Click += new EventHandler(this.OnLicensePictureClick);
      this.licensePicture.KeyDown += new KeyEventHandler(this.OnLicensePictureKeyDown);
      this.licensePicture.MouseClick += new MouseEventHandler(this.OnLicensePictureMouseClick);
      this.closePicture.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.closePicture.Cursor = Cursors.Hand;
      this.closePicture.EditValue = (object) OZ.close1;
      this.closePicture.Location = new Point(633, 3);
      this.closePicture.Name = GDN.O(26743);
      this.closePicture.Properties.Appearance.BackColor = Color.WhiteSmoke;
      this.closePicture.Properties.Appearance.Options.UseBackColor = true;
      this.closePicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.closePicture.Size = new Size(24, 24);
      this.closePicture.TabIndex = 41;
      this.closePicture.Click += new EventHandler(this.OnClosePictureClick);
      this.logoPicture.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.logoPicture.Cursor = Cursors.Default;
      this.logoPicture.EditValue = (object) OZ.Logo_PRIROBEX_compatto;
      this.logoPicture.Location = new Point(12, 266);
      this.logoPicture.Name = GDN.O(26760);
      this.logoPicture.Properties.Appearance.BackColor = Color.Transparent;
      this.logoPicture.Properties.Appearance.Options.UseBackColor = true;
      this.logoPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.logoPicture.Properties.ReadOnly = true;
      this.logoPicture.Properties.ShowMenu = false;
      this.logoPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      this.logoPicture.Size = new Size(179, 72);
      this.logoPicture.TabIndex = 33;
      this.logoPicture.Click += new EventHandler(this.OnLogoClick);
      this.checkUpdateLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.checkUpdateLink.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.checkUpdateLink.LinkColor = SystemColors.HotTrack;
      this.checkUpdateLink.Location = new Point(322, 379);
      this.checkUpdateLink.Name = GDN.O(26775);
      this.checkUpdateLink.Size = new Size(229, 15);
      this.checkUpdateLink.TabIndex = 47;
      this.checkUpdateLink.TabStop = true;
      this.checkUpdateLink.Text = GDN.O(26806);
      this.checkUpdateLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnCheckUpdateLinkClicked);
      this.Appearance.BackColor = SystemColors.Control;
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleDimensions = new SizeF(7f, 15f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.ClientSize = new Size(660, 424);
      this.ControlBox = false;
      this.Controls.Add((Control) this.checkUpdateLink);
      this.Controls.Add((Control) this.changeLicenseLink);
      this.Controls.Add((Control) this.addressLabel);
      this.Controls.Add((Control) this.licenseLine2Label);
      this.Controls.Add((Control) this.detailLabel);
      this.Controls.Add((Control) this.licensePicture);
      this.Controls.Add((Control) this.closePicture);
      this.Controls.Add((Control) this.descriptionMemo);
      this.Controls.Add((Control) this.rightTitleLabel);
      this.Controls.Add((Control) this.leftTitleLabel);
      this.Controls.Add((Control) this.databaseVersionLabel);
      this.Controls.Add((Control) this.licenseLine3Label);
      this.Controls.Add((Control) this.logoPicture);
      this.Controls.Add((Control) this.programVersionLabel);
      this.Controls.Add((Control) this.versionCaptionLabel);
      this.Controls.Add((Control) this.companyLabel);
      this.Controls.Add((Control) this.websiteLink);
      this.Controls.Add((Control) this.emailLink);
      this.Controls.Add((Control) this.spareLink);
      this.Controls.Add((Control) this.licenseLine1Label);
      this.Font = new Font(GDN.O(1208), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.FormBorderEffect = FormBorderEffect.Default;
      this.FormBorderStyle = FormBorderStyle.None;
      this.IconOptions.Icon = (Icon) componentResourceManager.GetObject(GDN.O(26841));
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.MaximizeBox = false;
      this.MaximumSize = new Size(660, 424);
      this.MinimizeBox = false;
      this.MinimumSize = new Size(660, 424);
      this.Name = GDN.O(26900);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = GDN.O(5131);
      this.TopMost = true;
      this.Load += new EventHandler(this.OnFormLoad);
      this.Paint += new PaintEventHandler(this.OnFormPaint);
      this.descriptionMemo.Properties.EndInit();
      this.licensePicture.Properties.EndInit();
      this.closePicture.Properties.EndInit();
      this.logoPicture.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
