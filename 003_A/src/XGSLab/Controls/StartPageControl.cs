/*
 * Builds a start page with a left panel and a client area. The left panel has New, Open and Save
 * As labels, up to ten recent-project labels read from the application's history list, and
 * notification and support buttons. The client area holds a WebView2 browser. Each project label
 * has a companion picture that is shown while the pointer hovers over it. Clicking a label opens
 * its history entry, and its context menu removes the entry. Browser navigation first waits,
 * pumping UI messages, until the WebView2 initialization-completed handler sets _webReady.
 */
using A;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace XGSLab.Controls
{
  public partial class StartPageControl : XtraUserControl
  {
    private IApplication _app;
    private Project _project;
    /// <summary>
    /// Set only by the WebView2 initialization-completed handler and polled by Wait; once true it
    /// stays true.
    /// </summary>
    private bool _webReady;
    private bool _notificaOff;
    private List<string> mlTutorials = new List<string>()
    {
      GDN.O(296130),
      GDN.O(296185),
      GDN.O(296232),
      GDN.O(296285),
      GDN.O(296340),
      GDN.O(296395),
      GDN.O(296444),
      GDN.O(296497)
    };
    private Color mColorHover = Color.DeepSkyBlue;
    private Color mColorDefault = Color.RoyalBlue;
    private const int FLAG_OFF = 1;
    private const int FLAG_ON = 0;
    private const int HOME = 2;
    private const int SUPPORT = 3;
    private string msIndex = "";
    private IContainer components;
    private ImageList imgLarge;
    private SaveFileDialog sfd;
    private PanelControl panLeft;
    private PanelControl panClient;
    private LabelControl lblStart;
    private LabelControl lblProject10;
    private LabelControl lblProject9;
    private LabelControl lblProject8;
    private LabelControl lblProject7;
    private LabelControl lblProject6;
    private LabelControl lblProject5;
    private LabelControl lblProject4;
    private LabelControl lblProject3;
    private LabelControl lblProject2;
    private LabelControl lblProject1;
    private LabelControl lblSaveAs;
    private LabelControl lblOpen;
    private LabelControl lblNew;
    private PictureEdit picArrow;
    private LabelControl lblCaption;
    private PictureEdit pic1;
    private PictureEdit pic10;
    private PictureEdit pic9;
    private PictureEdit pic8;
    private PictureEdit pic7;
    private PictureEdit pic6;
    private PictureEdit pic5;
    private PictureEdit pic4;
    private PictureEdit pic3;
    private PictureEdit pic2;
    private PanelControl panTop;
    private PictureEdit picIndex;
    private PictureEdit picCloud;
    private SimpleButton btnNotifica;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem mnuRemove;
    private WebBrowser webBrowser1;
    private FolderBrowserDialog folderBrowserDialog1;
    private WebView2 webView21;
    private SplitterControl splitterControl1;
    private ImageListBoxControl imageListBoxControl1;
    private LabelControl lblRecent;
    private SimpleButton btnSupport;

    public StartPageControl()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent must run before Initialize so that the designer controls exist when
    /// Initialize configures them.
    /// </summary>
    public StartPageControl(IApplication app)
    {
      this.InitializeComponent();
      this.Initialize(app);
    }

    /// <summary>
    /// The index must name one of the four items added to imageListBoxControl1 in
    /// InitializeComponent (0 to 3).
    /// </summary>
    private Bitmap GetBitmapFromLocalSvg(int index)
    {
      return VL.O(this.imageListBoxControl1.Items[index].ImageOptions.SvgImage, this.LookAndFeel);
    }

    public string FilePathToFileUrl(string filePath)
    {
      return new Uri(filePath).AbsoluteUri;
    }

    private string GetFormatInfos()
    {
      // A fixed sample number is formatted with the application's culture to show the active
      // number format. The three resulting pieces are joined with the same separator.
      double sampleValue = 123.45;
      return ((MainApplication) this._app).O.O(GDN.O(293360), new object[1]
      {
        (object) sampleValue.ToString(GDN.O(195877), (IFormatProvider) ((MainApplication) this._app).O.Culture)
      }) + GDN.O(461) + ((MainApplication) this._app).O.O(GDN.O(293383)) + GDN.O(461) + ((MainApplication) this._app).O.O(GDN.O(293406));
    }

    private void StartPageControl_Load(object sender, EventArgs e)
    {
      ((MainApplication) this._app)?.O.O((Control) this);
    }

    private void lblNew_MouseHover(object sender, EventArgs e)
    {
      // The companion picture is looked up in panLeft by a name derived from the sender label's
      // name. A null result just skips the picture, and the label is still recoloured.
      PictureEdit controlRecursive = (PictureEdit) VL.CN(GDN.O(293461) + (sender as LabelControl).Name.Replace(GDN.O(293468), ""), (Control) this.panLeft);
      if (controlRecursive != null)
      {
        controlRecursive.Visible = true;
        controlRecursive.Invalidate();
      }
      (sender as LabelControl).ForeColor = this.mColorHover;
      (sender as LabelControl).Invalidate();
    }

    private void lblNew_MouseLeave(object sender, EventArgs e)
    {
      PictureEdit controlRecursive = (PictureEdit) VL.CN(GDN.O(293461) + (sender as LabelControl).Name.Replace(GDN.O(293468), ""), (Control) this.panLeft);
      if (controlRecursive != null)
      {
        controlRecursive.Visible = false;
        controlRecursive.Invalidate();
      }
      (sender as LabelControl).ForeColor = this.mColorDefault;
      (sender as LabelControl).Invalidate();
    }

    /// <summary>
    /// Label slot N shows history entry N-1, and Tag stores that zero-based index.
    /// </summary>
    private void RefreshMenuHistory()
    {
      // All ten slots are hidden first, so slots left over from a longer earlier list disappear.
      for (int index = 1; index <= 10; ++index)
        ((LabelControl) VL.CN(GDN.O(293468) + index.ToString(), (Control) this.panLeft)).Visible = false;
      for (int index = 0; index < this._app.HistoryFiles.O.Count; ++index)
      {
        LabelControl controlRecursive = (LabelControl) VL.CN(GDN.O(293468) + (index + 1).ToString(), (Control) this.panLeft);
        // Each entry is split on '|': field 0 is the file path and field 1 is the display text.
        string[] strArray = this._app.HistoryFiles.O[index].Split('|');
        try
        {
          // Text of 50 or more characters is cut to its first 50 characters, then a suffix is
          // appended. For example, a 72-character name shows 50 characters plus the suffix.
          controlRecursive.Text = strArray[1].Length < 50 ? strArray[1] : strArray[1].Substring(0, 50) + GDN.O(177841);
          controlRecursive.ToolTip = GDN.O(34099) + strArray[0];
          controlRecursive.Tag = (object) index;
          if (File.Exists(strArray[0]))
          {
            controlRecursive.Visible = true;
            // The handler is removed before it is added, so repeated refreshes never attach
            // bt_Click twice.
            controlRecursive.Click -= new EventHandler(this.bt_Click);
            controlRecursive.Click += new EventHandler(this.bt_Click);
          }
          else
          {
            controlRecursive.Visible = false;
            // Removing the entry shifts the next one into this index, so the loop decrements index
            // and the next entry fills the same label slot.
            this._app.HistoryFiles.O.RemoveAt(index);
            --index;
          }
        }
        catch (Exception)
        {
          // An entry without a '|' field throws at strArray[1] and is dropped the same way.
          this._app.HistoryFiles.O.RemoveAt(index);
          --index;
        }
      }
    }

    private void lblNew_Click(object sender, EventArgs e)
    {
      this._app.MainWindow.GX();
    }

    private void lblOpen_Click(object sender, EventArgs e)
    {
      this._app.MainWindow.JN("", true, false);
    }

    private void lblSaveAs_Click(object sender, EventArgs e)
    {
      this._app.MainWindow.JF();
    }

    private void picIndex_Click(object sender, EventArgs e)
    {
      // The returned task is not awaited. Wait pumps messages instead until the
      // initialization-completed event arrives.
      Task task = this.webView21.EnsureCoreWebView2Async((CoreWebView2Environment) null, (CoreWebView2ControllerOptions) null);
      this.Wait();
      // CoreWebView2 can still be null if initialization failed, so navigation is skipped in that
      // case.
      if (this.webView21.CoreWebView2 == null)
        return;
      this.webView21.CoreWebView2.Navigate(this.msIndex);
    }

    private void bt_Click(object sender, EventArgs e)
    {
      // The label name's remainder is parsed as a one-based slot number. Slot 3 opens entry 2, the
      // same index RefreshMenuHistory stored in Tag.
      int index = int.Parse((sender as LabelControl).Name.Replace(GDN.O(293468), "").ToString()) - 1;
      this._app.MainWindow.FN(this._app.HistoryFiles.O[index]);
      Thread.Sleep(500);
    }

    private void picIndex_MouseEnter(object sender, EventArgs e)
    {
      this.picIndex.Cursor = Cursors.Hand;
    }

    private void picIndex_MouseLeave(object sender, EventArgs e)
    {
      WaitCursor.AN();
    }

    private void btnNotifica_Click(object sender, EventArgs e)
    {
      // The handler returns early when notifications are off or the checked setting fails.
      // Otherwise it swaps the button image to item 1 and re-runs Initialize.
      if (this._notificaOff || !VL.O(((MainApplication) this._app).O.O(GDN.O(293489)), ""))
        return;
      TSN tsn = new TSN();
      tsn.AN(tsn.XN);
      Bitmap bitmapFromLocalSvg = this.GetBitmapFromLocalSvg(1);
      this.btnNotifica.ImageOptions.Image = (Image) bitmapFromLocalSvg;
      this.Initialize(this._app);
    }

    private void mnuRemove_Click(object sender, EventArgs e)
    {
      if (sender == null)
        return;
      // SourceControl is the project label the menu was opened on. The characters from position 10
      // onward are read as its one-based slot, so slot 7 removes entry 6 before the list is
      // redrawn.
      string name = this.contextMenuStrip1.SourceControl.Name;
      int int32 = Convert.ToInt32(name.Substring(10, name.Length - 10));
      this._app.HistoryFiles.O.RemoveAt(int32 - 1);
      this.RefreshMenuHistory();
    }
    private void webView21_CoreWebView2InitializationCompleted(
      object sender,
      CoreWebView2InitializationCompletedEventArgs e)
    {
      this._webReady = true;
    }

    private void Wait()
    {
      // Application.DoEvents keeps the message loop running, which lets the
      // initialization-completed event be delivered. Without it this loop would never end.
      for (; !this._webReady; Application.DoEvents())
        ;
    }

    private void webView21_OpenNewWindowsExternally(
      object s,
      CoreWebView2InitializationCompletedEventArgs e)
    {
      // A failed initialization leaves CoreWebView2 unusable, so no handler is attached.
      if (!e.IsSuccess)
        return;
      this.webView21.CoreWebView2.NewWindowRequested += (sender, args) =>
      {
        // Setting Handled stops WebView2 from opening its own popup window. The URI is then passed
        // to the shell with UseShellExecute so the system opens it.
        args.Handled = true;
        try
        {
          Process.Start(new ProcessStartInfo(args.Uri)
          {
            UseShellExecute = true
          });
        }
        catch (Exception ex)
        {
          MessageBox.Show(GDN.O(324764) + ex.Message);
        }
      };
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// This is designer-generated layout code. The ten project labels share the hover handlers and
    /// contextMenuStrip1, which mnuRemove_Click relies on through SourceControl. Only lblNew,
    /// lblOpen and lblSaveAs get click handlers here, while project labels receive bt_Click from
    /// RefreshMenuHistory. The BeginInit/SuspendLayout calls are paired with EndInit/ResumeLayout
    /// at the end so properties apply in one pass.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (StartPageControl));
      ImageListBoxItemImageOptions itemImageOptions1 = new ImageListBoxItemImageOptions();
      ImageListBoxItemImageOptions itemImageOptions2 = new ImageListBoxItemImageOptions();
      ImageListBoxItemImageOptions itemImageOptions3 = new ImageListBoxItemImageOptions();
      ImageListBoxItemImageOptions itemImageOptions4 = new ImageListBoxItemImageOptions();
      this.imgLarge = new ImageList(this.components);
      this.sfd = new SaveFileDialog();
      this.panLeft = new PanelControl();
      this.btnSupport = new SimpleButton();
      this.btnNotifica = new SimpleButton();
      this.picCloud = new PictureEdit();
      this.picIndex = new PictureEdit();
      this.pic10 = new PictureEdit();
      this.pic9 = new PictureEdit();
      this.pic8 = new PictureEdit();
      this.pic7 = new PictureEdit();
      this.pic6 = new PictureEdit();
      this.pic5 = new PictureEdit();
      this.pic4 = new PictureEdit();
      this.pic3 = new PictureEdit();
      this.pic2 = new PictureEdit();
      this.pic1 = new PictureEdit();
      this.lblCaption = new LabelControl();
      this.picArrow = new PictureEdit();
      this.lblProject10 = new LabelControl();
      this.contextMenuStrip1 = new ContextMenuStrip(this.components);
      this.mnuRemove = new ToolStripMenuItem();
      this.lblProject9 = new LabelControl();
      this.lblProject8 = new LabelControl();
      this.lblProject7 = new LabelControl();
      this.lblProject6 = new LabelControl();
      this.lblProject5 = new LabelControl();
      this.lblProject4 = new LabelControl();
      this.lblProject3 = new LabelControl();
      this.lblProject2 = new LabelControl();
      this.lblProject1 = new LabelControl();
      this.lblSaveAs = new LabelControl();
      this.lblOpen = new LabelControl();
      this.lblNew = new LabelControl();
      this.lblStart = new LabelControl();
      this.lblRecent = new LabelControl();
      this.panClient = new PanelControl();
      this.imageListBoxControl1 = new ImageListBoxControl();
      this.webView21 = new WebView2();
      this.webBrowser1 = new WebBrowser();
      this.panTop = new PanelControl();
      this.folderBrowserDialog1 = new FolderBrowserDialog();
      this.splitterControl1 = new SplitterControl();
      ((ISupportInitialize) this.panLeft).BeginInit();
      this.panLeft.SuspendLayout();
      ((ISupportInitialize) this.picCloud.Properties).BeginInit();
      ((ISupportInitialize) this.picIndex.Properties).BeginInit();
      ((ISupportInitialize) this.pic10.Properties).BeginInit();
      ((ISupportInitialize) this.pic9.Properties).BeginInit();
      ((ISupportInitialize) this.pic8.Properties).BeginInit();
      ((ISupportInitialize) this.pic7.Properties).BeginInit();
      ((ISupportInitialize) this.pic6.Properties).BeginInit();
      ((ISupportInitialize) this.pic5.Properties).BeginInit();
      ((ISupportInitialize) this.pic4.Properties).BeginInit();
      ((ISupportInitialize) this.pic3.Properties).BeginInit();
      ((ISupportInitialize) this.pic2.Properties).BeginInit();
      ((ISupportInitialize) this.pic1.Properties).BeginInit();
      ((ISupportInitialize) this.picArrow.Properties).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      ((ISupportInitialize) this.panClient).BeginInit();
      this.panClient.SuspendLayout();
      ((ISupportInitialize) this.imageListBoxControl1).BeginInit();
      ((ISupportInitialize) this.webView21).BeginInit();
      ((ISupportInitialize) this.panTop).BeginInit();
      this.SuspendLayout();
      this.imgLarge.ImageStream = (ImageListStreamer) resources.GetObject(GDN.O(293512));
      this.imgLarge.TransparentColor = Color.White;
      this.imgLarge.Images.SetKeyName(0, GDN.O(293553));
      this.imgLarge.Images.SetKeyName(1, GDN.O(293578));
      this.sfd.AddExtension = false;
      this.panLeft.BorderStyle = BorderStyles.NoBorder;
      this.panLeft.Controls.Add(this.btnSupport);
      this.panLeft.Controls.Add(this.btnNotifica);
      this.panLeft.Controls.Add(this.picCloud);
      this.panLeft.Controls.Add(this.picIndex);
      this.panLeft.Controls.Add(this.pic10);
      this.panLeft.Controls.Add(this.pic9);
      this.panLeft.Controls.Add(this.pic8);
      this.panLeft.Controls.Add(this.pic7);
      this.panLeft.Controls.Add(this.pic6);
      this.panLeft.Controls.Add(this.pic5);
      this.panLeft.Controls.Add(this.pic4);
      this.panLeft.Controls.Add(this.pic3);
      this.panLeft.Controls.Add(this.pic2);
      this.panLeft.Controls.Add(this.pic1);
      this.panLeft.Controls.Add(this.lblCaption);
      this.panLeft.Controls.Add(this.picArrow);
      this.panLeft.Controls.Add(this.lblProject10);
      this.panLeft.Controls.Add(this.lblProject9);
      this.panLeft.Controls.Add(this.lblProject8);
      this.panLeft.Controls.Add(this.lblProject7);
      this.panLeft.Controls.Add(this.lblProject6);
      this.panLeft.Controls.Add(this.lblProject5);
      this.panLeft.Controls.Add(this.lblProject4);
      this.panLeft.Controls.Add(this.lblProject3);
      this.panLeft.Controls.Add(this.lblProject2);
      this.panLeft.Controls.Add(this.lblProject1);
      this.panLeft.Controls.Add(this.lblSaveAs);
      this.panLeft.Controls.Add(this.lblOpen);
      this.panLeft.Controls.Add(this.lblNew);
      this.panLeft.Controls.Add(this.lblStart);
      this.panLeft.Controls.Add(this.lblRecent);
      resources.ApplyResources(this.panLeft, GDN.O(293601));
      this.panLeft.Name = GDN.O(293601);
      this.btnSupport.AllowFocus = false;
      this.btnSupport.Appearance.BackColor = Color.Transparent;
      this.btnSupport.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.btnSupport, GDN.O(293616));
      this.btnSupport.ButtonStyle = BorderStyles.UltraFlat;
      this.btnSupport.ImageOptions.ImageIndex = (int) resources.GetObject(GDN.O(293637));
      this.btnSupport.ImageOptions.Location = ImageLocation.MiddleCenter;
      this.btnSupport.Name = GDN.O(293616);
      this.btnSupport.TabStop = false;
      this.btnNotifica.AllowFocus = false;
      this.btnNotifica.Appearance.BackColor = Color.Transparent;
      this.btnNotifica.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.btnNotifica, GDN.O(293706));
      this.btnNotifica.ButtonStyle = BorderStyles.UltraFlat;
      this.btnNotifica.ImageOptions.ImageIndex = (int) resources.GetObject(GDN.O(293729));
      this.btnNotifica.ImageOptions.Location = ImageLocation.MiddleCenter;
      this.btnNotifica.Name = GDN.O(293706);
      this.btnNotifica.TabStop = false;
      this.btnNotifica.Click += new EventHandler(this.btnNotifica_Click);
      this.picCloud.Cursor = Cursors.Default;
      this.picCloud.EditValue = (object) OZ.cloud;
      resources.ApplyResources(this.picCloud, GDN.O(293800));
      this.picCloud.Name = GDN.O(293800);
      this.picCloud.Properties.Appearance.BackColor = Color.Transparent;
      this.picCloud.Properties.Appearance.Options.UseBackColor = true;
      this.picCloud.Properties.BorderStyle = BorderStyles.NoBorder;
      this.picCloud.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
      this.picCloud.Properties.SizeMode = PictureSizeMode.Zoom;
      this.picIndex.Cursor = Cursors.Default;
      resources.ApplyResources(this.picIndex, GDN.O(293817));
      this.picIndex.Name = GDN.O(293817);
      this.picIndex.Properties.Appearance.BackColor = Color.Transparent;
      this.picIndex.Properties.Appearance.Options.UseBackColor = true;
      this.picIndex.Properties.BorderStyle = BorderStyles.NoBorder;
      this.picIndex.Properties.ZoomPercent = 90.0;
      this.picIndex.Click += new EventHandler(this.picIndex_Click);
      this.pic10.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic10, GDN.O(293834));
      this.pic10.Name = GDN.O(293834);
      this.pic10.Properties.Appearance.BackColor = Color.Transparent;
      this.pic10.Properties.Appearance.Options.UseBackColor = true;
      this.pic10.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic9.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic9, GDN.O(293845));
      this.pic9.Name = GDN.O(293845);
      this.pic9.Properties.Appearance.BackColor = Color.Transparent;
      this.pic9.Properties.Appearance.Options.UseBackColor = true;
      this.pic9.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic8.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic8, GDN.O(293854));
      this.pic8.Name = GDN.O(293854);
      this.pic8.Properties.Appearance.BackColor = Color.Transparent;
      this.pic8.Properties.Appearance.Options.UseBackColor = true;
      this.pic8.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic7.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic7, GDN.O(293863));
      this.pic7.Name = GDN.O(293863);
      this.pic7.Properties.Appearance.BackColor = Color.Transparent;
      this.pic7.Properties.Appearance.Options.UseBackColor = true;
      this.pic7.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic6.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic6, GDN.O(293872));
      this.pic6.Name = GDN.O(293872);
      this.pic6.Properties.Appearance.BackColor = Color.Transparent;
      this.pic6.Properties.Appearance.Options.UseBackColor = true;
      this.pic6.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic5.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic5, GDN.O(293881));
      this.pic5.Name = GDN.O(293881);
      this.pic5.Properties.Appearance.BackColor = Color.Transparent;
      this.pic5.Properties.Appearance.Options.UseBackColor = true;
      this.pic5.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic4.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic4, GDN.O(293890));
      this.pic4.Name = GDN.O(293890);
      this.pic4.Properties.Appearance.BackColor = Color.Transparent;
      this.pic4.Properties.Appearance.Options.UseBackColor = true;
      this.pic4.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic3.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic3, GDN.O(293899));
      this.pic3.Name = GDN.O(293899);
      this.pic3.Properties.Appearance.BackColor = Color.Transparent;
      this.pic3.Properties.Appearance.Options.UseBackColor = true;
      this.pic3.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic2.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic2, GDN.O(293908));
      this.pic2.Name = GDN.O(293908);
      this.pic2.Properties.Appearance.BackColor = Color.Transparent;
      this.pic2.Properties.Appearance.Options.UseBackColor = true;
      this.pic2.Properties.BorderStyle = BorderStyles.NoBorder;
      this.pic1.EditValue = (object) OZ.mark;
      resources.ApplyResources(this.pic1, GDN.O(166127));
      this.pic1.Name = GDN.O(166127);
      this.pic1.Properties.Appearance.BackColor = Color.Transparent;
      this.pic1.Properties.Appearance.Options.UseBackColor = true;
      this.pic1.Properties.BorderStyle = BorderStyles.NoBorder;
      this.lblCaption.Appearance.Font = (Font) resources.GetObject(GDN.O(293917));
      this.lblCaption.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.lblCaption, GDN.O(14651));
      this.lblCaption.Name = GDN.O(14651);
      this.picArrow.Cursor = Cursors.Default;
      this.picArrow.EditValue = (object) OZ.Arrow;
      resources.ApplyResources(this.picArrow, GDN.O(293970));
      this.picArrow.Name = GDN.O(293970);
      this.picArrow.Properties.Appearance.BackColor = Color.Transparent;
      this.picArrow.Properties.Appearance.Options.UseBackColor = true;
      this.picArrow.Properties.BorderStyle = BorderStyles.NoBorder;
      this.picArrow.Properties.PictureAlignment = ContentAlignment.MiddleLeft;
      this.lblProject10.Appearance.Font = (Font) resources.GetObject(GDN.O(293987));
      this.lblProject10.Appearance.Options.UseFont = true;
      this.lblProject10.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject10, GDN.O(294044));
      this.lblProject10.Name = GDN.O(294044);
      this.lblProject10.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject10.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.contextMenuStrip1.Items.AddRange(new ToolStripItem[1]
      {
        (ToolStripItem) this.mnuRemove
      });
      this.contextMenuStrip1.Name = GDN.O(39911);
      resources.ApplyResources(this.contextMenuStrip1, GDN.O(39911));
      this.mnuRemove.Name = GDN.O(294069);
      resources.ApplyResources(this.mnuRemove, GDN.O(294069));
      this.mnuRemove.Click += new EventHandler(this.mnuRemove_Click);
      this.lblProject9.Appearance.Font = (Font) resources.GetObject(GDN.O(294088));
      this.lblProject9.Appearance.Options.UseFont = true;
      this.lblProject9.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject9, GDN.O(294143));
      this.lblProject9.Name = GDN.O(294143);
      this.lblProject9.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject9.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject8.Appearance.Font = (Font) resources.GetObject(GDN.O(294166));
      this.lblProject8.Appearance.Options.UseFont = true;
      this.lblProject8.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject8, GDN.O(294221));
      this.lblProject8.Name = GDN.O(294221);
      this.lblProject8.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject8.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject7.Appearance.Font = (Font) resources.GetObject(GDN.O(294244));
      this.lblProject7.Appearance.Options.UseFont = true;
      this.lblProject7.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject7, GDN.O(294299));
      this.lblProject7.Name = GDN.O(294299);
      this.lblProject7.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject7.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject6.Appearance.Font = (Font) resources.GetObject(GDN.O(294322));
      this.lblProject6.Appearance.Options.UseFont = true;
      this.lblProject6.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject6, GDN.O(294377));
      this.lblProject6.Name = GDN.O(294377);
      this.lblProject6.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject6.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject5.Appearance.Font = (Font) resources.GetObject(GDN.O(294400));
      this.lblProject5.Appearance.Options.UseFont = true;
      this.lblProject5.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject5, GDN.O(294455));
      this.lblProject5.Name = GDN.O(294455);
      this.lblProject5.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject5.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject4.Appearance.Font = (Font) resources.GetObject(GDN.O(294478));
      this.lblProject4.Appearance.Options.UseFont = true;
      this.lblProject4.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject4, GDN.O(294533));
      this.lblProject4.Name = GDN.O(294533);
      this.lblProject4.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject4.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject3.Appearance.Font = (Font) resources.GetObject(GDN.O(294556));
      this.lblProject3.Appearance.Options.UseFont = true;
      this.lblProject3.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject3, GDN.O(294611));
      this.lblProject3.Name = GDN.O(294611);
      this.lblProject3.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject3.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject2.Appearance.Font = (Font) resources.GetObject(GDN.O(294634));
      this.lblProject2.Appearance.Options.UseFont = true;
      this.lblProject2.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject2, GDN.O(294689));
      this.lblProject2.Name = GDN.O(294689);
      this.lblProject2.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject2.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblProject1.Appearance.Font = (Font) resources.GetObject(GDN.O(294712));
      this.lblProject1.Appearance.Options.UseFont = true;
      this.lblProject1.ContextMenuStrip = this.contextMenuStrip1;
      resources.ApplyResources(this.lblProject1, GDN.O(294767));
      this.lblProject1.Name = GDN.O(294767);
      this.lblProject1.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblProject1.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblSaveAs.Appearance.Font = (Font) resources.GetObject(GDN.O(294790));
      this.lblSaveAs.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.lblSaveAs, GDN.O(294841));
      this.lblSaveAs.Name = GDN.O(294841);
      this.lblSaveAs.Click += new EventHandler(this.lblSaveAs_Click);
      this.lblSaveAs.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblSaveAs.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblOpen.Appearance.Font = (Font) resources.GetObject(GDN.O(294860));
      this.lblOpen.Appearance.Options.UseFont = true;
      this.lblOpen.Cursor = Cursors.Default;
      resources.ApplyResources(this.lblOpen, GDN.O(294907));
      this.lblOpen.Name = GDN.O(294907);
      this.lblOpen.Click += new EventHandler(this.lblOpen_Click);
      this.lblOpen.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblOpen.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblNew.Appearance.Font = (Font) resources.GetObject(GDN.O(294922));
      this.lblNew.Appearance.Options.UseFont = true;
      this.lblNew.Cursor = Cursors.Default;
      resources.ApplyResources(this.lblNew, GDN.O(294967));
      this.lblNew.Name = GDN.O(294967);
      this.lblNew.Click += new EventHandler(this.lblNew_Click);
      this.lblNew.MouseLeave += new EventHandler(this.lblNew_MouseLeave);
      this.lblNew.MouseHover += new EventHandler(this.lblNew_MouseHover);
      this.lblStart.Appearance.Font = (Font) resources.GetObject(GDN.O(294980));
      this.lblStart.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.lblStart, GDN.O(295029));
      this.lblStart.Name = GDN.O(295029);
      this.lblRecent.Appearance.Font = (Font) resources.GetObject(GDN.O(295046));
      this.lblRecent.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.lblRecent, GDN.O(295097));
      this.lblRecent.Name = GDN.O(295097);
      this.panClient.Appearance.BackColor = Color.White;
      this.panClient.Appearance.Options.UseBackColor = true;
      this.panClient.BorderStyle = BorderStyles.NoBorder;
      this.panClient.Controls.Add(this.imageListBoxControl1);
      this.panClient.Controls.Add(this.webView21);
      this.panClient.Controls.Add(this.webBrowser1);
      this.panClient.Controls.Add(this.panTop);
      resources.ApplyResources(this.panClient, GDN.O(1082));
      this.panClient.Name = GDN.O(1082);
      this.imageListBoxControl1.BorderStyle = BorderStyles.NoBorder;
      resources.ApplyResources(itemImageOptions1, GDN.O(295116));
      resources.ApplyResources(itemImageOptions2, GDN.O(295175));
      resources.ApplyResources(itemImageOptions3, GDN.O(295234));
      resources.ApplyResources(itemImageOptions4, GDN.O(295293));
      this.imageListBoxControl1.Items.AddRange(new ImageListBoxItem[4]
      {
        new ImageListBoxItem(resources.GetObject(GDN.O(295352)), resources.GetString(GDN.O(295405)), itemImageOptions1, resources.GetObject(GDN.O(295460))),
        new ImageListBoxItem(resources.GetObject(GDN.O(295515)), resources.GetString(GDN.O(295570)), itemImageOptions2, resources.GetObject(GDN.O(295625))),
        new ImageListBoxItem(resources.GetObject(GDN.O(295680)), resources.GetString(GDN.O(295735)), itemImageOptions3, resources.GetObject(GDN.O(295790))),
        new ImageListBoxItem(resources.GetObject(GDN.O(295845)), resources.GetString(GDN.O(295900)), itemImageOptions4, resources.GetObject(GDN.O(295957)))
      });
      resources.ApplyResources(this.imageListBoxControl1, GDN.O(296014));
      this.imageListBoxControl1.Name = GDN.O(296014);
      this.webView21.AllowExternalDrop = true;
      this.webView21.CreationProperties = (CoreWebView2CreationProperties) null;
      this.webView21.DefaultBackgroundColor = Color.White;
      resources.ApplyResources(this.webView21, GDN.O(296055));
      this.webView21.Name = GDN.O(296055);
      this.webView21.ZoomFactor = 1.0;
      this.webView21.CoreWebView2InitializationCompleted += new EventHandler<CoreWebView2InitializationCompletedEventArgs>(this.webView21_CoreWebView2InitializationCompleted);
      resources.ApplyResources(this.webBrowser1, GDN.O(296074));
      this.webBrowser1.Name = GDN.O(296074);
      this.panTop.Appearance.BackColor = Color.Black;
      this.panTop.Appearance.Options.UseBackColor = true;
      this.panTop.BorderStyle = BorderStyles.NoBorder;
      resources.ApplyResources(this.panTop, GDN.O(1497));
      this.panTop.Name = GDN.O(1497);
      resources.ApplyResources(this.splitterControl1, GDN.O(147584));
      this.splitterControl1.Name = GDN.O(147584);
      this.splitterControl1.TabStop = false;
      resources.ApplyResources(this, GDN.O(60541));
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.panClient);
      this.Controls.Add(this.splitterControl1);
      this.Controls.Add(this.panLeft);
      this.Name = GDN.O(296097);
      this.Load += new EventHandler(this.StartPageControl_Load);
      ((ISupportInitialize) this.panLeft).EndInit();
      this.panLeft.ResumeLayout(false);
      this.panLeft.PerformLayout();
      ((ISupportInitialize) this.picCloud.Properties).EndInit();
      ((ISupportInitialize) this.picIndex.Properties).EndInit();
      ((ISupportInitialize) this.pic10.Properties).EndInit();
      ((ISupportInitialize) this.pic9.Properties).EndInit();
      ((ISupportInitialize) this.pic8.Properties).EndInit();
      ((ISupportInitialize) this.pic7.Properties).EndInit();
      ((ISupportInitialize) this.pic6.Properties).EndInit();
      ((ISupportInitialize) this.pic5.Properties).EndInit();
      ((ISupportInitialize) this.pic4.Properties).EndInit();
      ((ISupportInitialize) this.pic3.Properties).EndInit();
      ((ISupportInitialize) this.pic2.Properties).EndInit();
      ((ISupportInitialize) this.pic1.Properties).EndInit();
      ((ISupportInitialize) this.picArrow.Properties).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      ((ISupportInitialize) this.panClient).EndInit();
      this.panClient.ResumeLayout(false);
      ((ISupportInitialize) this.imageListBoxControl1).EndInit();
      ((ISupportInitialize) this.webView21).EndInit();
      ((ISupportInitialize) this.panTop).EndInit();
      this.ResumeLayout(false);
    }
  }
}
