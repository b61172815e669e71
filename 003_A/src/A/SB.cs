/*
 * A DevExpress chat window sends the text typed in the edit box to a chat service through OCX,
 * using the host's licence id, and shows each question and answer on the first tab with the newest
 * at the top. A second tab reloads a chosen number of past exchanges from the same service and
 * lists them newest first, each with its creation time. The counter messageIndex links the two
 * paths: each send uses it and then increments it, while a history refresh or Clear resets it to
 * zero. Every service call runs on the thread pool and is waited on synchronously, so the window
 * stays blocked under a wait cursor until the reply arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using Newtonsoft.Json;

namespace A;

public class SB : MX
{
    IApplication host;
    OCX chatClient = new OCX();
    string licenseId;
    /// <summary>
    /// Sequence number sent with the next question; after a send it is shown on buttonGetHistory
    /// and in calcEditHistory before being incremented.
    /// </summary>
    int messageIndex;
    /// <summary>
    /// This session's exchanges in send order; btOpenWindow_Click reads the last one, and nothing
    /// here removes items, so every send redraws all of them.
    /// </summary>
    List<ZCX> chatItems = new List<ZCX>();
    /// <summary>
    /// Rebuilt from scratch on each history refresh.
    /// </summary>
    List<ZCX> historyItems = new List<ZCX>();
    
    
    /// <summary>
    /// Leaves host and licenseId unset, so the send, history and clear handlers need the other
    /// constructor.
    /// </summary>
    public SB()
    {
        InitializeComponent();
    }
    public SB(IApplication host)
    {
        chatClient = new OCX();
        chatItems = new List<ZCX>();
        historyItems = new List<ZCX>();
        this.host = host;
        // The licence's id is AQX.LicenceId.
        this.licenseId = host.PrLic.LicenceId.ToString();
        InitializeComponent();
        // Hooks the Shift+wheel font zoom on the chat label.
        richChat.MouseWheel += SB_MouseWheel;
    }
    void SB_Load(object? sender, EventArgs e)
    {
        // Removes the placeholder text the designer puts on the label.
        richChat.Text = "";
        if (System.Diagnostics.Debugger.IsAttached)
        {
            edit.Text = GDN.O(346);
        }
    }
    void close_Click(object? sender, EventArgs e)
    {
        Close();
    }
    void SB_MouseWheel(object? sender, MouseEventArgs e)
    {
        // Only Shift plus the wheel changes the font size; one notch steps by one point. Shrinking
        // stops before the size would become non-positive, which the Font constructor rejects.
        if (ModifierKeys != Keys.Shift) { return; }
        
        if (e.Delta > 0)
        {
            richChat.Font = new Font(richChat.Font.FontFamily, richChat.Font.Size + 1 );
        }
        else
        {
            if (e.Delta < 0 && richChat.Font.Size - 1 > 0)
            {
                richChat.Font = new Font(richChat.Font.FontFamily, richChat.Font.Size - 1 );
            }
        }
    }
    void btnSend_Click(object? sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            string chatResponseString = "";
            string chatResponseStringSave = "";
            // Task.Run runs each await without the UI synchronization context, so blocking on Wait
            // does not stall the continuation.
            Task.Run(async () => { chatResponseString = await chatClient.O(licenseId, 10); }).Wait();
            Task.Run(async () =>
            {
                // The question goes out with the current messageIndex; the reply string is
                // reshaped and parsed by ParseAnswer.
                chatResponseStringSave = await chatClient.O(licenseId, edit.Text, messageIndex);
            }).Wait();
            JsonAnswer? answerJson = ParseAnswer(chatResponseStringSave);
            ZCX itemJson = new ZCX(GDN.O(373) + edit.Text + GDN.O(380), answerJson.answer + GDN.O(397),
                answerJson.message);
            chatItems.Add(itemJson);
            richChat.Text = "";
            // Walking backwards puts the newest exchange at the top, e.g. items A, B, C render as
            // C, B, A.
            for (int i = chatItems.Count - 1; i >= 0; i--)
            {
                richChat.Text += chatItems[i].Question;
                richChat.Text += chatItems[i].Answer;
            }
            buttonGetHistory.Text = messageIndex.ToString();
            calcEditHistory.EditValue = messageIndex;
            messageIndex++;
            edit.Text = "";
            Cursor = Cursors.Default;
        }
        catch (Exception E)
        {
            Cursor = Cursors.Default;
            VL.NN(E.Message);
        }
    }
    /// <summary>
    /// Rewrites the raw reply with three fixed replacements and wraps it in fixed prefix and suffix
    /// text so that Json.NET can read it as a JsonAnswer.
    /// </summary>
    JsonAnswer ParseAnswer(string json)
    {
        json = json.Replace(GDN.O(414), GDN.O(417));
        json = json.Replace(GDN.O(420), GDN.O(423));
        json = json.Replace(GDN.O(430), "");
        json = GDN.O(433) + json + GDN.O(430);
        JsonAnswer? answerJson = JsonConvert.DeserializeObject<JsonAnswer>(json);
        return answerJson;
    }
    void menuItemCopy_Click(object? sender, EventArgs e)
    {
        // Both chat labels share this context menu, so SourceControl tells which label it was
        // opened on.
        var menuStrip = (ContextMenuStrip)(sender as ToolStripItem)!.Owner!;
        if (menuStrip?.SourceControl == null)
            return;
        string text = ((LabelControl)menuStrip.SourceControl!).Text;
        // Clipboard.SetText throws on null or empty text, so an empty label is skipped.
        if (string.IsNullOrEmpty(text))
            return;
        Clipboard.SetText(text);
    }
    void menuItemClear_Click(object? sender, EventArgs e)
    {
        var menuStrip = (ContextMenuStrip)(sender as ToolStripItem)!.Owner!;
        if (menuStrip?.SourceControl == null)
            return;
        ((LabelControl)menuStrip.SourceControl!).Text = "";
    }
    void edit_KeyDown(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // btnSend_Click ignores its arguments, so passing nulls is enough.
            btnSend_Click(null, null);
        }
    }
    void buttonRefreshHistory_Click(object? sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // The send counter restarts at zero whenever history is reloaded.
            messageIndex = 0; 
            RichChatHistory.Text = "";
            buttonGetHistory.Text = GDN.O(458);
            historyItems.Clear();
            string chatResponseStringSave = "";
            int limit;
            if (!Int32.TryParse(calcEditHistory.Text, out limit))
            {
                // Any text in the combo that is not an integer falls back to 10 entries.
                limit = 10;
            }
            Task.Run(async () =>
            {
                chatResponseStringSave = await chatClient.O(licenseId, limit);
            }).Wait();
            JsonHistoryItem[]? c = (JsonConvert.DeserializeObject<List<JsonHistoryItem>>(chatResponseStringSave)!)
                .OrderBy(x => x.createdAt).ToArray();
            foreach (JsonHistoryItem item in c)
            {
                ZCX itemJson = new ZCX(GDN.O(373) + item.question + GDN.O(380), item.answer + GDN.O(461), "")
                {
                    DateTime = GDN.O(470) +
                               item.createdAt.ToString(GDN.O(477)) +
                               GDN.O(516),
                };
                historyItems.Add(itemJson);
            }
            for (int i = historyItems.Count - 1; i >= 0; i--)
            {
                RichChatHistory.Text += historyItems[i].Question;
                RichChatHistory.Text += historyItems[i].Answer;
                RichChatHistory.Text += historyItems[i].DateTime;
            }
            Cursor = Cursors.Default;
        }
        catch (Exception E)
        {
            Cursor = Cursors.Default;
            VL.NN(E.Message);
        }
        
    }
    void btOpenWindow_Click(object? sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // Both guards restore the cursor themselves because they return before the shared
            // reset.
            if (chatItems.Count == 0)
            {
                VL.AN(GDN.O(541));
                Cursor = Cursors.Default;
                return;
            }
            string chatId = chatItems[chatItems.Count - 1].MessageId;
            if (string.IsNullOrEmpty(chatId))
            {
                VL.AN(GDN.O(566));
                Cursor = Cursors.Default;
                return;
            }
            string resulGetResult= "";
            Task.Run(async () =>
            {
                // The request carries the last exchange's MessageId and one of two fixed strings
                // chosen by checkBoxModelSber.
                resulGetResult = await chatClient.O(chatId,
                    (checkBoxModelSber.Checked ? GDN.O(325110) : GDN.O(325103)));
            }).Wait();
            Cursor = Cursors.Default;
        }
        catch (Exception E)
        {
            Cursor = Cursors.Default;
            // Like the other handlers, errors are reported after restoring the cursor.
            VL.NN(E.Message);
        }
    }
    /// <summary>
    /// Wired to buttonGetHistory; clears only when VL.O returns true for a prompt taken from the
    /// host application.
    /// </summary>
    void btClear_Click(object? sender, EventArgs e)
    {
        if (VL.O(((MainApplication)host).O.O(GDN.O(617)), ""))
        {
            Clear();
        }
    }
    /// <summary>
    /// Resets the history tab, both counter displays and messageIndex, but leaves chatItems and the
    /// chat tab unchanged.
    /// </summary>
    void Clear()
    {
        calcEditHistory.EditValue = 0;
        buttonGetHistory.Text = GDN.O(458);
        RichChatHistory.Text = "";
        messageIndex = 0;
        historyItems?.Clear();
    }
    void richChat_Click(object? sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both chat labels use AutoSizeMode None with fixed heights of 4000 and 10000 inside
    /// scrollable panels, so long text scrolls instead of resizing the label; AllowHtmlString lets
    /// their text carry DevExpress HTML-style tags.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SB));
        this.panelBottom = new DevExpress.XtraEditors.PanelControl();
        this.btOpenWindow = new DevExpress.XtraEditors.SimpleButton();
        this.checkBoxModelSber = new DevExpress.XtraEditors.CheckEdit();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.panelMain = new DevExpress.XtraEditors.PanelControl();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.tabPageChat = new DevExpress.XtraTab.XtraTabPage();
        this.panelChat = new DevExpress.XtraEditors.PanelControl();
        this.scrollChat = new DevExpress.XtraEditors.XtraScrollableControl();
        this.richChat = new DevExpress.XtraEditors.LabelControl();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
        this.menuItemClear = new System.Windows.Forms.ToolStripMenuItem();
        this.labelChat = new DevExpress.XtraEditors.LabelControl();
        this.panelQuestion = new DevExpress.XtraEditors.PanelControl();
        this.buttonGetHistory = new DevExpress.XtraEditors.SimpleButton();
        this.btnSend = new DevExpress.XtraEditors.SimpleButton();
        this.edit = new DevExpress.XtraEditors.TextEdit();
        this.labelQuestion = new DevExpress.XtraEditors.LabelControl();
        this.tabPageHistory = new DevExpress.XtraTab.XtraTabPage();
        this.panelHistory = new DevExpress.XtraEditors.PanelControl();
        this.scrollHistory = new DevExpress.XtraEditors.XtraScrollableControl();
        this.RichChatHistory = new DevExpress.XtraEditors.LabelControl();
        this.labelHistory = new DevExpress.XtraEditors.LabelControl();
        this.panelHistoryTop = new DevExpress.XtraEditors.PanelControl();
        this.buttonRefreshHistory = new DevExpress.XtraEditors.SimpleButton();
        this.labelHistoryLimit = new DevExpress.XtraEditors.LabelControl();
        this.calcEditHistory = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
        this.panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkBoxModelSber.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
        this.panelMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPageChat.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelChat)).BeginInit();
        this.panelChat.SuspendLayout();
        this.scrollChat.SuspendLayout();
        this.contextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelQuestion)).BeginInit();
        this.panelQuestion.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edit.Properties)).BeginInit();
        this.tabPageHistory.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelHistory)).BeginInit();
        this.panelHistory.SuspendLayout();
        this.scrollHistory.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelHistoryTop)).BeginInit();
        this.panelHistoryTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.calcEditHistory.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelBottom.Controls.Add(this.btOpenWindow);
        this.panelBottom.Controls.Add(this.checkBoxModelSber);
        this.panelBottom.Controls.Add(this.btnClose);
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBottom.Location = new System.Drawing.Point(0, 636);
        this.panelBottom.Name = GDN.O(640);
        this.panelBottom.Size = new System.Drawing.Size(785, 59);
        this.panelBottom.TabIndex = 0;
        // 
        // btOpenWindow
        // 
        this.btOpenWindow.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(659))));
        this.btOpenWindow.Location = new System.Drawing.Point(125, 12);
        this.btOpenWindow.Name = GDN.O(740);
        this.btOpenWindow.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
        this.btOpenWindow.Size = new System.Drawing.Size(43, 37);
        this.btOpenWindow.TabIndex = 15;
        this.btOpenWindow.ToolTip = GDN.O(783);
        this.btOpenWindow.Click += new System.EventHandler(this.btOpenWindow_Click);
        // 
        // checkBoxModelSber
        // 
        this.checkBoxModelSber.EditValue = true;
        this.checkBoxModelSber.Location = new System.Drawing.Point(12, 20);
        this.checkBoxModelSber.Name = GDN.O(810);
        this.checkBoxModelSber.Properties.Caption = GDN.O(825);
        this.checkBoxModelSber.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
        this.checkBoxModelSber.Properties.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.Yellow;
        this.checkBoxModelSber.Properties.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        this.checkBoxModelSber.Properties.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.Silver;
        this.checkBoxModelSber.Properties.ImageOptions.SvgImageChecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(GDN.O(860))));
        this.checkBoxModelSber.Properties.ImageOptions.SvgImageUnchecked = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(GDN.O(955))));
        this.checkBoxModelSber.Size = new System.Drawing.Size(120, 22);
        this.checkBoxModelSber.TabIndex = 2;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.Location = new System.Drawing.Point(688, 24);
        this.btnClose.Name = GDN.O(1054);
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = GDN.O(1071);
        this.btnClose.Click += new System.EventHandler(this.close_Click);
        // 
        // panelMain
        // 
        this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelMain.Controls.Add(this.tabControl);
        this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelMain.Location = new System.Drawing.Point(0, 0);
        this.panelMain.Name = GDN.O(1082);
        this.panelMain.Size = new System.Drawing.Size(785, 636);
        this.panelMain.TabIndex = 1;
        // 
        // tabControl
        // 
        this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = GDN.O(1101);
        this.tabControl.SelectedTabPage = this.tabPageChat;
        this.tabControl.Size = new System.Drawing.Size(785, 636);
        this.tabControl.TabIndex = 11;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tabPageChat,
        this.tabPageHistory});
        // 
        // tabPageChat
        // 
        this.tabPageChat.Controls.Add(this.panelChat);
        this.tabPageChat.Controls.Add(this.panelQuestion);
        this.tabPageChat.Name = GDN.O(1118);
        this.tabPageChat.Size = new System.Drawing.Size(779, 608);
        this.tabPageChat.Text = GDN.O(1133);
        // 
        // panelChat
        // 
        this.panelChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelChat.Controls.Add(this.scrollChat);
        this.panelChat.Controls.Add(this.labelChat);
        this.panelChat.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelChat.Location = new System.Drawing.Point(0, 65);
        this.panelChat.Name = GDN.O(1142);
        this.panelChat.Padding = new System.Windows.Forms.Padding(6);
        this.panelChat.Size = new System.Drawing.Size(779, 543);
        this.panelChat.TabIndex = 20;
        // 
        // scrollChat
        // 
        this.scrollChat.Controls.Add(this.richChat);
        this.scrollChat.Dock = System.Windows.Forms.DockStyle.Fill;
        this.scrollChat.Location = new System.Drawing.Point(6, 29);
        this.scrollChat.Margin = new System.Windows.Forms.Padding(5);
        this.scrollChat.Name = GDN.O(1163);
        this.scrollChat.Size = new System.Drawing.Size(767, 508);
        this.scrollChat.TabIndex = 20;
        // 
        // richChat
        // 
        this.richChat.AllowHtmlString = true;
        this.richChat.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.richChat.Appearance.Font = new System.Drawing.Font(GDN.O(1208), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richChat.Appearance.Options.UseBackColor = true;
        this.richChat.Appearance.Options.UseFont = true;
        this.richChat.Appearance.Options.UseTextOptions = true;
        this.richChat.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.richChat.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.richChat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.richChat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.richChat.ContextMenuStrip = this.contextMenu;
        this.richChat.Dock = System.Windows.Forms.DockStyle.Top;
        this.richChat.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        this.richChat.Location = new System.Drawing.Point(0, 0);
        this.richChat.Name = GDN.O(1227);
        this.richChat.Padding = new System.Windows.Forms.Padding(4);
        this.richChat.Size = new System.Drawing.Size(750, 4000);
        this.richChat.TabIndex = 17;
        this.richChat.Text = GDN.O(1248);
        this.richChat.Click += new System.EventHandler(this.richChat_Click);
        // 
        // contextMenu
        // 
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItemCopy,
        this.menuItemClear});
        this.contextMenu.Name = GDN.O(1378);
        this.contextMenu.Size = new System.Drawing.Size(103, 48);
        // 
        // menuItemCopy
        // 
        this.menuItemCopy.Name = GDN.O(1399);
        this.menuItemCopy.Size = new System.Drawing.Size(102, 22);
        this.menuItemCopy.Text = GDN.O(1414);
        this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
        // 
        // menuItemClear
        // 
        this.menuItemClear.Name = GDN.O(1423);
        this.menuItemClear.Size = new System.Drawing.Size(102, 22);
        this.menuItemClear.Text = GDN.O(1440);
        this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
        // 
        // labelChat
        // 
        this.labelChat.Dock = System.Windows.Forms.DockStyle.Top;
        this.labelChat.Location = new System.Drawing.Point(6, 6);
        this.labelChat.Name = GDN.O(1465);
        this.labelChat.Padding = new System.Windows.Forms.Padding(5);
        this.labelChat.Size = new System.Drawing.Size(46, 23);
        this.labelChat.TabIndex = 19;
        this.labelChat.Text = GDN.O(1484);
        // 
        // panelQuestion
        // 
        this.panelQuestion.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelQuestion.Controls.Add(this.buttonGetHistory);
        this.panelQuestion.Controls.Add(this.btnSend);
        this.panelQuestion.Controls.Add(this.edit);
        this.panelQuestion.Controls.Add(this.labelQuestion);
        this.panelQuestion.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelQuestion.Location = new System.Drawing.Point(0, 0);
        this.panelQuestion.Name = GDN.O(1497);
        this.panelQuestion.Padding = new System.Windows.Forms.Padding(6);
        this.panelQuestion.Size = new System.Drawing.Size(779, 65);
        this.panelQuestion.TabIndex = 19;
        // 
        // buttonGetHistory
        // 
        this.buttonGetHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonGetHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(1510))));
        this.buttonGetHistory.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        this.buttonGetHistory.Location = new System.Drawing.Point(612, 5);
        this.buttonGetHistory.Name = GDN.O(1579);
        this.buttonGetHistory.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
        this.buttonGetHistory.Size = new System.Drawing.Size(75, 23);
        this.buttonGetHistory.TabIndex = 18;
        this.buttonGetHistory.ToolTip = GDN.O(1610);
        this.buttonGetHistory.Click += new System.EventHandler(this.btClear_Click);
        // 
        // btnSend
        // 
        this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnSend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(1637))));
        this.btnSend.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
        this.btnSend.Location = new System.Drawing.Point(698, 5);
        this.btnSend.Name = GDN.O(1688);
        this.btnSend.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
        this.btnSend.Size = new System.Drawing.Size(75, 23);
        this.btnSend.TabIndex = 14;
        this.btnSend.Text = GDN.O(1701);
        this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
        // 
        // edit
        // 
        this.edit.Dock = System.Windows.Forms.DockStyle.Top;
        this.edit.Location = new System.Drawing.Point(6, 29);
        this.edit.Name = GDN.O(1708);
        this.edit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.edit.Properties.Appearance.Font = new System.Drawing.Font(GDN.O(1208), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.edit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
        this.edit.Properties.Appearance.Options.UseBackColor = true;
        this.edit.Properties.Appearance.Options.UseFont = true;
        this.edit.Properties.Appearance.Options.UseForeColor = true;
        this.edit.Size = new System.Drawing.Size(767, 24);
        this.edit.TabIndex = 16;
        this.edit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_KeyDown);
        // 
        // labelQuestion
        // 
        this.labelQuestion.Dock = System.Windows.Forms.DockStyle.Top;
        this.labelQuestion.Location = new System.Drawing.Point(6, 6);
        this.labelQuestion.Name = GDN.O(1731);
        this.labelQuestion.Padding = new System.Windows.Forms.Padding(5);
        this.labelQuestion.Size = new System.Drawing.Size(53, 23);
        this.labelQuestion.TabIndex = 15;
        this.labelQuestion.Text = GDN.O(1754);
        // 
        // tabPageHistory
        // 
        this.tabPageHistory.Controls.Add(this.panelHistory);
        this.tabPageHistory.Controls.Add(this.panelHistoryTop);
        this.tabPageHistory.Name = GDN.O(1771);
        this.tabPageHistory.Size = new System.Drawing.Size(779, 608);
        this.tabPageHistory.Text = GDN.O(1792);
        // 
        // panelHistory
        // 
        this.panelHistory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelHistory.Controls.Add(this.scrollHistory);
        this.panelHistory.Controls.Add(this.labelHistory);
        this.panelHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelHistory.Location = new System.Drawing.Point(0, 56);
        this.panelHistory.Name = GDN.O(1807);
        this.panelHistory.Padding = new System.Windows.Forms.Padding(6);
        this.panelHistory.Size = new System.Drawing.Size(779, 552);
        this.panelHistory.TabIndex = 24;
        // 
        // scrollHistory
        // 
        this.scrollHistory.Controls.Add(this.RichChatHistory);
        this.scrollHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        this.scrollHistory.Location = new System.Drawing.Point(6, 29);
        this.scrollHistory.Margin = new System.Windows.Forms.Padding(5);
        this.scrollHistory.Name = GDN.O(1818);
        this.scrollHistory.Size = new System.Drawing.Size(767, 517);
        this.scrollHistory.TabIndex = 20;
        // 
        // RichChatHistory
        // 
        this.RichChatHistory.AllowHtmlString = true;
        this.RichChatHistory.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        this.RichChatHistory.Appearance.Font = new System.Drawing.Font(GDN.O(1208), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.RichChatHistory.Appearance.Options.UseBackColor = true;
        this.RichChatHistory.Appearance.Options.UseFont = true;
        this.RichChatHistory.Appearance.Options.UseTextOptions = true;
        this.RichChatHistory.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.RichChatHistory.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.RichChatHistory.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.RichChatHistory.ContextMenuStrip = this.contextMenu;
        this.RichChatHistory.Dock = System.Windows.Forms.DockStyle.Top;
        this.RichChatHistory.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        this.RichChatHistory.Location = new System.Drawing.Point(0, 0);
        this.RichChatHistory.Name = GDN.O(1863);
        this.RichChatHistory.Padding = new System.Windows.Forms.Padding(4);
        this.RichChatHistory.Size = new System.Drawing.Size(750, 10000);
        this.RichChatHistory.TabIndex = 17;
        // 
        // labelHistory
        // 
        this.labelHistory.Dock = System.Windows.Forms.DockStyle.Top;
        this.labelHistory.Location = new System.Drawing.Point(6, 6);
        this.labelHistory.Name = GDN.O(1884);
        this.labelHistory.Padding = new System.Windows.Forms.Padding(5);
        this.labelHistory.Size = new System.Drawing.Size(112, 23);
        this.labelHistory.TabIndex = 19;
        this.labelHistory.Text = GDN.O(1911);
        // 
        // panelHistoryTop
        // 
        this.panelHistoryTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelHistoryTop.Controls.Add(this.buttonRefreshHistory);
        this.panelHistoryTop.Controls.Add(this.labelHistoryLimit);
        this.panelHistoryTop.Controls.Add(this.calcEditHistory);
        this.panelHistoryTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHistoryTop.Location = new System.Drawing.Point(0, 0);
        this.panelHistoryTop.Name = GDN.O(1952);
        this.panelHistoryTop.Size = new System.Drawing.Size(779, 56);
        this.panelHistoryTop.TabIndex = 0;
        // 
        // buttonRefreshHistory
        // 
        this.buttonRefreshHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(1973))));
        this.buttonRefreshHistory.Location = new System.Drawing.Point(185, 16);
        this.buttonRefreshHistory.Name = GDN.O(2046);
        this.buttonRefreshHistory.Size = new System.Drawing.Size(75, 23);
        this.buttonRefreshHistory.TabIndex = 2;
        this.buttonRefreshHistory.Text = GDN.O(2081);
        this.buttonRefreshHistory.Click += new System.EventHandler(this.buttonRefreshHistory_Click);
        // 
        // labelHistoryLimit
        // 
        this.labelHistoryLimit.Location = new System.Drawing.Point(12, 21);
        this.labelHistoryLimit.Name = GDN.O(2096);
        this.labelHistoryLimit.Size = new System.Drawing.Size(47, 13);
        this.labelHistoryLimit.TabIndex = 1;
        this.labelHistoryLimit.Text = GDN.O(2125);
        // 
        // calcEditHistory
        // 
        this.calcEditHistory.EditValue = GDN.O(2142);
        this.calcEditHistory.Location = new System.Drawing.Point(79, 18);
        this.calcEditHistory.Name = GDN.O(2147);
        this.calcEditHistory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.calcEditHistory.Properties.Items.AddRange(new object[] {
        GDN.O(2176),
        GDN.O(2142),
        GDN.O(2179),
        GDN.O(2184),
        GDN.O(2189)});
        this.calcEditHistory.Size = new System.Drawing.Size(100, 20);
        this.calcEditHistory.TabIndex = 0;
        // 
        // SB
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.ClientSize = new System.Drawing.Size(785, 695);
        this.Controls.Add(this.panelMain);
        this.Controls.Add(this.panelBottom);
        this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(2196))));
        this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(2271))));
        this.Name = GDN.O(2348);
        this.Text = GDN.O(2389);
        this.Load += new System.EventHandler(this.SB_Load);
        ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
        this.panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkBoxModelSber.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
        this.panelMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPageChat.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelChat)).EndInit();
        this.panelChat.ResumeLayout(false);
        this.panelChat.PerformLayout();
        this.scrollChat.ResumeLayout(false);
        this.contextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelQuestion)).EndInit();
        this.panelQuestion.ResumeLayout(false);
        this.panelQuestion.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edit.Properties)).EndInit();
        this.tabPageHistory.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelHistory)).EndInit();
        this.panelHistory.ResumeLayout(false);
        this.panelHistory.PerformLayout();
        this.scrollHistory.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelHistoryTop)).EndInit();
        this.panelHistoryTop.ResumeLayout(false);
        this.panelHistoryTop.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.calcEditHistory.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panelBottom;
    private DevExpress.XtraEditors.PanelControl panelMain;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabPageChat;
    private DevExpress.XtraTab.XtraTabPage tabPageHistory;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
    private System.Windows.Forms.ToolStripMenuItem menuItemClear;
    private DevExpress.XtraEditors.PanelControl panelChat;
    private DevExpress.XtraEditors.XtraScrollableControl scrollChat;
    private DevExpress.XtraEditors.LabelControl richChat;
    private DevExpress.XtraEditors.LabelControl labelChat;
    private DevExpress.XtraEditors.PanelControl panelQuestion;
    private DevExpress.XtraEditors.SimpleButton btnSend;
    private DevExpress.XtraEditors.TextEdit edit;
    private DevExpress.XtraEditors.LabelControl labelQuestion;
    private DevExpress.XtraEditors.PanelControl panelHistoryTop;
    private DevExpress.XtraEditors.SimpleButton buttonRefreshHistory;
    private DevExpress.XtraEditors.LabelControl labelHistoryLimit;
    private DevExpress.XtraEditors.ComboBoxEdit calcEditHistory;
    private DevExpress.XtraEditors.PanelControl panelHistory;
    private DevExpress.XtraEditors.XtraScrollableControl scrollHistory;
    private DevExpress.XtraEditors.LabelControl RichChatHistory;
    private DevExpress.XtraEditors.LabelControl labelHistory;
    private DevExpress.XtraEditors.CheckEdit checkBoxModelSber;
    private DevExpress.XtraEditors.SimpleButton btOpenWindow;
    private DevExpress.XtraEditors.SimpleButton buttonGetHistory;
}
