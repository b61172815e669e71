/*
 * A DevExpress dialog that builds a chain path string from a chosen site, an angle and a pair of
 * station values, then returns it to its caller. The data constructor loads Conductors, merges
 * their distinct non-null SiteS and SiteE values into the site combo box, and puts the passed
 * chain text in the path box. The radio group decides which station pair is enabled and which one
 * Generate reads. Save stores the path in msChainRefsParams, raises RN and closes, so a subscriber
 * must read the property inside its handler.
 */
using System;
using System.Threading;

namespace A
{
	public class QW : CD
	{
		/// <summary>
		/// Backing delegate for RN. Only BtnSave_Click invokes it.
		/// </summary>
		private System.EventHandler chainRefsSaved;

		/// <summary>
		/// Holds the path text captured on Save. It stays null until Save is clicked.
		/// </summary>
		private string chainRefsParams;

		private System.Collections.Generic.List<string> siteNames;

		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.LabelControl lblSpanCircuit;

		private DevExpress.XtraEditors.PanelControl panelControlMain;

		private DevExpress.XtraEditors.SimpleButton btnSave;

		private DevExpress.XtraEditors.LabelControl lblENtoGenPath;

		private DevExpress.XtraEditors.TextEdit tbENtoGenPath;

		private DevExpress.XtraEditors.ComboBoxEdit cboxSpanCircuit;

		private DevExpress.XtraEditors.SimpleButton btnGeneratePath;

		private DevExpress.XtraEditors.TextEdit tbCircuitSpanAngle;

		private DevExpress.XtraEditors.LabelControl lblCircuitSpanAngle;

		private DevExpress.XtraEditors.LabelControl lblCircuitSpanStat1;

		private DevExpress.XtraEditors.TextEdit tbCircuitSpanStat2;

		private DevExpress.XtraEditors.TextEdit tbCircuitSpanStat1;

		private DevExpress.XtraEditors.LabelControl lblCircuitSpanStat2;

		private DevExpress.XtraEditors.LabelControl lblOnSpanPage;

		private DevExpress.XtraEditors.LabelControl lblSpanStat;

		private DevExpress.XtraEditors.RadioGroup rbgrpSpanCircuit;

		private DevExpress.XtraEditors.LabelControl lblSpanStat1;

		private DevExpress.XtraEditors.TextEdit tbSpanStat1;

		private DevExpress.XtraEditors.TextEdit tbSpanStat2;

		private DevExpress.XtraEditors.LabelControl lblSpanStation;

		private DevExpress.XtraEditors.LabelControl lblSpanStat2;

		public event EventHandler RN
		{
			add
			{
				EventHandler eventHandler = chainRefsSaved;
				EventHandler eventHandler2;
				// Lock-free add: CompareExchange retries until no other thread replaced the
				// delegate between the read and the write. The remove accessor uses the same loop
				// with Delegate.Remove.
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref chainRefsSaved, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = chainRefsSaved;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref chainRefsSaved, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		public string msChainRefsParams
		{
			get
			{
				return chainRefsParams;
			}
			set
			{
				chainRefsParams = value;
			}
		}

		/// <summary>
		/// This constructor leaves diy unset and the combo box empty.
		/// </summary>
		public QW()
		{
			siteNames = new System.Collections.Generic.List<string>();
			InitializeComponent();
		}

		public QW(XGSLabData.db.GsDataEntities dataEntities, IApplication host, string chainRefs)
		{
			siteNames = new System.Collections.Generic.List<string>();
			// diy must be set before InitializeComponent, because OnFormLoad casts it to MainApplication; the
			// parameterless constructor leaves it unset.
			diy = host;
			InitializeComponent();
			System.Data.Entity.QueryableExtensions.Load((System.Linq.IQueryable)dataEntities.Conductors);
			System.Collections.Generic.List<XGSLabData.db.Conductors> conductors = System.Linq.Enumerable.ToList<XGSLabData.db.Conductors>((System.Collections.Generic.IEnumerable<XGSLabData.db.Conductors>)dataEntities.Conductors);
			// Distinct is applied to SiteS and SiteE separately, so a site found in both columns
			// is listed twice. For example, SiteS {A, B, A} and SiteE {B, null} give [A, B, B,
			// null].
			siteNames = new System.Collections.Generic.List<string>();
			siteNames = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Distinct<string>(System.Linq.Enumerable.Select<XGSLabData.db.Conductors, string>((System.Collections.Generic.IEnumerable<XGSLabData.db.Conductors>)conductors, (System.Func<XGSLabData.db.Conductors, string>)((XGSLabData.db.Conductors conductor) => conductor.SiteS))));
			siteNames = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Concat<string>((System.Collections.Generic.IEnumerable<string>)siteNames, (System.Collections.Generic.IEnumerable<string>)System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Distinct<string>(System.Linq.Enumerable.Select<XGSLabData.db.Conductors, string>((System.Collections.Generic.IEnumerable<XGSLabData.db.Conductors>)conductors, (System.Func<XGSLabData.db.Conductors, string>)((XGSLabData.db.Conductors conductor) => conductor.SiteE))))));
			int num = 0;
			// Removes nulls in place, so [A, B, B, null] becomes [A, B, B]. Remove drops the first
			// null, which is the current slot because earlier nulls are already gone. The num--
			// rechecks the same index after the shift.
			while (num < siteNames.Count)
			{
				if (siteNames[num] == null)
				{
					siteNames.Remove(siteNames[num]);
					num--;
				}
				num++;
			}
			cboxSpanCircuit.Properties.Items.AddRange((System.Collections.ICollection)siteNames);
			tbENtoGenPath.Text = chainRefs;
		}

		private void OnFormLoad(object sender, System.EventArgs e)
		{
			((MainApplication)diy).O.O(this);
			// Radio item 0 is Circuit and item 1 is Span. BtnGeneratePath_Click and
			// RbgrpSpanCircuit_SelectedIndexChanged depend on this order.
			rbgrpSpanCircuit.Properties.Items[0].Description = ((MainApplication)diy).O.O("Circuit");
			rbgrpSpanCircuit.Properties.Items[1].Description = ((MainApplication)diy).O.O("Span");
			rbgrpSpanCircuit.SelectedIndex = 0;
			lblCircuitSpanStat1.Text = ((MainApplication)diy).O.O("End M905") + ":";
			lblCircuitSpanStat2.Text = ((MainApplication)diy).O.O("Station") + " mFt";
			lblSpanStat2.Text = ((MainApplication)diy).O.O("End M905") + ":";
			lblSpanStation.Text = ((MainApplication)diy).O.O("Station") + " mFt";
			// Sets the enabled state for index 0 directly, so it holds whether or not the
			// SelectedIndex assignment raised a change event.
			SetCircuitInputsEnabled(true);
			SetSpanInputsEnabled(false);
		}

		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			msChainRefsParams = tbENtoGenPath.Text;
			// Copying the delegate first means a concurrent remove cannot null it between the
			// check and the call.
			EventHandler eventHandler = chainRefsSaved;
			if (eventHandler != null)
			{
				eventHandler(this, System.EventArgs.Empty);
			}
			// Closes only after the handlers run, so they still see the form's state.
			Close();
		}

		private void BtnGeneratePath_Click(object sender, System.EventArgs e)
		{
			string text = "";
			string text2 = "";
			// The mode comes only from the radio index, not from which boxes are enabled. Circuit
			// reads stat1 then stat2, and Span reads tbSpanStat2 then tbSpanStat1.
			if (rbgrpSpanCircuit.SelectedIndex == 0)
			{
				text2 = "Circuit";
			}
			else
			{
				text2 = "Span";
			}
			if (text2 == "Circuit")
			{
				// With site S1, angle 30 and stations 10 and 20, this gives "S1>30>Circuit 10 ~
				// 20)".
				text = cboxSpanCircuit.Text + ">" + tbCircuitSpanAngle.Text + ">" + text2 + " " + tbCircuitSpanStat1.Text + " ~ " + tbCircuitSpanStat2.Text + ")";
			}
			if (text2 == "Span")
			{
				text = cboxSpanCircuit.Text + ">" + tbCircuitSpanAngle.Text + ">" + text2 + " " + tbSpanStat2.Text + " ~ " + tbSpanStat1.Text + ")";
			}
			// An empty path takes the bare segment. Otherwise everything from the first '(' is cut
			// away and " (" plus the segment is appended. So "Chain (old)" becomes "Chain "
			// followed by " (S1>30>Circuit 10 ~ 20)", and each later Generate replaces that tail.
			if (tbENtoGenPath.Text == "")
			{
				tbENtoGenPath.Text += text;
			}
			else
			{
				tbENtoGenPath.Text = tbENtoGenPath.Text.Split(new char[1] { '(' })[0];
				tbENtoGenPath.Text += " (" + text;
			}
		}

		private void TbCircuitSpanAngle_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = ((MainApplication)diy).O.O("Need numeric input");
		}

		private void TbCircuitSpanStat1_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = ((MainApplication)diy).O.O("Need numeric input");
		}

		private void TbCircuitSpanStat2_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = ((MainApplication)diy).O.O("Need numeric input");
		}

		/// <summary>
		/// Boxes are matched by Name, so renaming one in the designer silently drops its check.
		/// Setting e.Cancel keeps focus in the box. Stat2 calls ValueChecks.NN with 180.0 only if
		/// ValueChecks.XN with -180.0 did not cancel. Only the three circuit and angle boxes have
		/// this handler attached.
		/// </summary>
		private void TextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (sender is DevExpress.XtraEditors.TextEdit)
			{
				DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
				if (textEdit.Name == "tbCircuitSpanStat1" || textEdit.Name == "tbCircuitSpanAngle")
				{
					e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, 0.0);
				}
				if (textEdit.Name == "tbCircuitSpanStat2")
				{
					e.Cancel = ValueChecks.XN((DevExpress.XtraEditors.TextEdit)sender, -180.0);
					if (!e.Cancel)
					{
						e.Cancel = ValueChecks.NN((DevExpress.XtraEditors.TextEdit)sender, 180.0);
					}
				}
			}
		}

		private void SetCircuitInputsEnabled(bool enabled)
		{
			lblOnSpanPage.Enabled = enabled;
			lblCircuitSpanStat1.Enabled = enabled;
			VL.AN(tbCircuitSpanStat1, enabled, false);
			lblCircuitSpanStat2.Enabled = enabled;
			VL.AN(tbCircuitSpanStat2, enabled, false);
		}

		private void SetSpanInputsEnabled(bool enabled)
		{
			lblSpanStat2.Enabled = enabled;
			lblSpanStation.Enabled = enabled;
			VL.AN(tbSpanStat2, enabled, false);
			lblSpanStat1.Enabled = enabled;
			VL.AN(tbSpanStat1, enabled, false);
		}

		/// <summary>
		/// Only indices 0 and 1 change state. Any other index leaves the current enabled state as
		/// it is.
		/// </summary>
		private void RbgrpSpanCircuit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (rbgrpSpanCircuit.SelectedIndex == 0)
			{
				SetCircuitInputsEnabled(true);
				SetSpanInputsEnabled(false);
			}
			if (rbgrpSpanCircuit.SelectedIndex == 1)
			{
				SetCircuitInputsEnabled(false);
				SetSpanInputsEnabled(true);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It also attaches the Load, Click, InvalidValue, Validating and
		/// SelectedIndexChanged handlers that the methods above rely on. The span station boxes get
		/// no validation handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(A.QW));
			panelControlMain = new DevExpress.XtraEditors.PanelControl();
			rbgrpSpanCircuit = new DevExpress.XtraEditors.RadioGroup();
			lblSpanStat1 = new DevExpress.XtraEditors.LabelControl();
			tbSpanStat1 = new DevExpress.XtraEditors.TextEdit();
			tbSpanStat2 = new DevExpress.XtraEditors.TextEdit();
			lblSpanStation = new DevExpress.XtraEditors.LabelControl();
			lblSpanStat2 = new DevExpress.XtraEditors.LabelControl();
			lblSpanStat = new DevExpress.XtraEditors.LabelControl();
			lblOnSpanPage = new DevExpress.XtraEditors.LabelControl();
			tbCircuitSpanStat2 = new DevExpress.XtraEditors.TextEdit();
			tbCircuitSpanStat1 = new DevExpress.XtraEditors.TextEdit();
			lblCircuitSpanStat2 = new DevExpress.XtraEditors.LabelControl();
			lblCircuitSpanStat1 = new DevExpress.XtraEditors.LabelControl();
			tbCircuitSpanAngle = new DevExpress.XtraEditors.TextEdit();
			lblCircuitSpanAngle = new DevExpress.XtraEditors.LabelControl();
			btnGeneratePath = new DevExpress.XtraEditors.SimpleButton();
			cboxSpanCircuit = new DevExpress.XtraEditors.ComboBoxEdit();
			tbENtoGenPath = new DevExpress.XtraEditors.TextEdit();
			lblENtoGenPath = new DevExpress.XtraEditors.LabelControl();
			btnSave = new DevExpress.XtraEditors.SimpleButton();
			lblSpanCircuit = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)panelControlMain).BeginInit();
			panelControlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)rbgrpSpanCircuit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbSpanStat1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbSpanStat2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbCircuitSpanStat2.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbCircuitSpanStat1.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbCircuitSpanAngle.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cboxSpanCircuit.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tbENtoGenPath.Properties).BeginInit();
			base.SuspendLayout();
			panelControlMain.AllowTouchScroll = true;
			panelControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControlMain.Controls.Add(rbgrpSpanCircuit);
			panelControlMain.Controls.Add(lblSpanStat1);
			panelControlMain.Controls.Add(tbSpanStat1);
			panelControlMain.Controls.Add(tbSpanStat2);
			panelControlMain.Controls.Add(lblSpanStation);
			panelControlMain.Controls.Add(lblSpanStat2);
			panelControlMain.Controls.Add(lblSpanStat);
			panelControlMain.Controls.Add(lblOnSpanPage);
			panelControlMain.Controls.Add(tbCircuitSpanStat2);
			panelControlMain.Controls.Add(tbCircuitSpanStat1);
			panelControlMain.Controls.Add(lblCircuitSpanStat2);
			panelControlMain.Controls.Add(lblCircuitSpanStat1);
			panelControlMain.Controls.Add(tbCircuitSpanAngle);
			panelControlMain.Controls.Add(lblCircuitSpanAngle);
			panelControlMain.Controls.Add(btnGeneratePath);
			panelControlMain.Controls.Add(cboxSpanCircuit);
			panelControlMain.Controls.Add(tbENtoGenPath);
			panelControlMain.Controls.Add(lblENtoGenPath);
			panelControlMain.Controls.Add(btnSave);
			panelControlMain.Controls.Add(lblSpanCircuit);
			panelControlMain.Location = new System.Drawing.Point(2, 2);
			panelControlMain.Name = "panelControl_Main";
			panelControlMain.Size = new System.Drawing.Size(336, 363);
			panelControlMain.TabIndex = 126;
			rbgrpSpanCircuit.Location = new System.Drawing.Point(10, 194);
			rbgrpSpanCircuit.Name = "rbgrpSpanCircuit";
			rbgrpSpanCircuit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			rbgrpSpanCircuit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			rbgrpSpanCircuit.Properties.Appearance.Options.UseBackColor = true;
			rbgrpSpanCircuit.Properties.Appearance.Options.UseForeColor = true;
			rbgrpSpanCircuit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			rbgrpSpanCircuit.Properties.Columns = 2;
			rbgrpSpanCircuit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[2]
			{
				new DevExpress.XtraEditors.Controls.RadioGroupItem((object)null, "Circuit"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem((object)null, "Span")
			});
			rbgrpSpanCircuit.Size = new System.Drawing.Size(319, 27);
			rbgrpSpanCircuit.TabIndex = 5;
			rbgrpSpanCircuit.SelectedIndexChanged += new System.EventHandler(RbgrpSpanCircuit_SelectedIndexChanged);
			lblSpanStat1.AutoEllipsis = true;
			lblSpanStat1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblSpanStat1.Location = new System.Drawing.Point(10, 113);
			lblSpanStat1.Name = "lblSpanStat1";
			lblSpanStat1.Size = new System.Drawing.Size(173, 20);
			lblSpanStat1.TabIndex = 544;
			lblSpanStat1.Text = "";
			tbSpanStat1.EditValue = "0";
			tbSpanStat1.Location = new System.Drawing.Point(189, 166);
			tbSpanStat1.Name = "tbSpanStat1";
			tbSpanStat1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			tbSpanStat1.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			tbSpanStat1.Properties.Appearance.Options.UseBackColor = true;
			tbSpanStat1.Properties.Appearance.Options.UseForeColor = true;
			tbSpanStat1.Size = new System.Drawing.Size(140, 20);
			tbSpanStat1.TabIndex = 4;
			tbSpanStat2.EditValue = "0";
			tbSpanStat2.Location = new System.Drawing.Point(189, 140);
			tbSpanStat2.Name = "tbSpanStat2";
			tbSpanStat2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			tbSpanStat2.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			tbSpanStat2.Properties.Appearance.Options.UseBackColor = true;
			tbSpanStat2.Properties.Appearance.Options.UseForeColor = true;
			tbSpanStat2.Size = new System.Drawing.Size(140, 20);
			tbSpanStat2.TabIndex = 3;
			lblSpanStation.AutoEllipsis = true;
			lblSpanStation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblSpanStation.Location = new System.Drawing.Point(10, 165);
			lblSpanStation.Name = "lblCircuitSpanStat1";
			lblSpanStation.Size = new System.Drawing.Size(173, 20);
			lblSpanStation.TabIndex = 541;
			lblSpanStation.Text = "";
			lblSpanStat2.AutoEllipsis = true;
			lblSpanStat2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblSpanStat2.Location = new System.Drawing.Point(10, 139);
			lblSpanStat2.Name = "lblCircuitSpanStat2";
			lblSpanStat2.Size = new System.Drawing.Size(173, 20);
			lblSpanStat2.TabIndex = 540;
			lblSpanStat2.Text = "";
			lblSpanStat.AutoEllipsis = true;
			lblSpanStat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblSpanStat.Location = new System.Drawing.Point(10, 9);
			lblSpanStat.Name = "lblSpanStat";
			lblSpanStat.Size = new System.Drawing.Size(145, 20);
			lblSpanStat.TabIndex = 539;
			lblSpanStat.Text = "";
			lblOnSpanPage.AutoEllipsis = true;
			lblOnSpanPage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblOnSpanPage.Location = new System.Drawing.Point(10, 35);
			lblOnSpanPage.Name = "lblOnSpanPage";
			lblOnSpanPage.Size = new System.Drawing.Size(173, 20);
			lblOnSpanPage.TabIndex = 538;
			lblOnSpanPage.Text = "* (Only set on Span page, ignored on End page)";
			tbCircuitSpanStat2.EditValue = "0";
			tbCircuitSpanStat2.Location = new System.Drawing.Point(189, 88);
			tbCircuitSpanStat2.Name = "tbCircuitSpanStat2";
			tbCircuitSpanStat2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			tbCircuitSpanStat2.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			tbCircuitSpanStat2.Properties.Appearance.Options.UseBackColor = true;
			tbCircuitSpanStat2.Properties.Appearance.Options.UseForeColor = true;
			tbCircuitSpanStat2.Size = new System.Drawing.Size(140, 20);
			tbCircuitSpanStat2.TabIndex = 2;
			tbCircuitSpanStat2.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(TbCircuitSpanStat2_InvalidValue);
			tbCircuitSpanStat2.Validating += new System.ComponentModel.CancelEventHandler(TextEdit_Validating);
			tbCircuitSpanStat1.EditValue = "0";
			tbCircuitSpanStat1.Location = new System.Drawing.Point(189, 62);
			tbCircuitSpanStat1.Name = "tbCircuitSpanStat1";
			tbCircuitSpanStat1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			tbCircuitSpanStat1.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			tbCircuitSpanStat1.Properties.Appearance.Options.UseBackColor = true;
			tbCircuitSpanStat1.Properties.Appearance.Options.UseForeColor = true;
			tbCircuitSpanStat1.Size = new System.Drawing.Size(140, 20);
			tbCircuitSpanStat1.TabIndex = 1;
			tbCircuitSpanStat1.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(TbCircuitSpanStat1_InvalidValue);
			tbCircuitSpanStat1.Validating += new System.ComponentModel.CancelEventHandler(TextEdit_Validating);
			lblCircuitSpanStat2.AutoEllipsis = true;
			lblCircuitSpanStat2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblCircuitSpanStat2.Location = new System.Drawing.Point(10, 87);
			lblCircuitSpanStat2.Name = "lblCircuitSpanStat2";
			lblCircuitSpanStat2.Size = new System.Drawing.Size(173, 20);
			lblCircuitSpanStat2.TabIndex = 535;
			lblCircuitSpanStat2.Text = "";
			lblCircuitSpanStat1.AutoEllipsis = true;
			lblCircuitSpanStat1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblCircuitSpanStat1.Location = new System.Drawing.Point(10, 61);
			lblCircuitSpanStat1.Name = "lblCircuitSpanStat1";
			lblCircuitSpanStat1.Size = new System.Drawing.Size(173, 20);
			lblCircuitSpanStat1.TabIndex = 534;
			lblCircuitSpanStat1.Text = "";
			tbCircuitSpanAngle.EditValue = "0";
			tbCircuitSpanAngle.Location = new System.Drawing.Point(189, 253);
			tbCircuitSpanAngle.Name = "tbCircuitSpanAngle";
			tbCircuitSpanAngle.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			tbCircuitSpanAngle.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			tbCircuitSpanAngle.Properties.Appearance.Options.UseBackColor = true;
			tbCircuitSpanAngle.Properties.Appearance.Options.UseForeColor = true;
			tbCircuitSpanAngle.Size = new System.Drawing.Size(140, 20);
			tbCircuitSpanAngle.TabIndex = 7;
			tbCircuitSpanAngle.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(TbCircuitSpanAngle_InvalidValue);
			tbCircuitSpanAngle.Validating += new System.ComponentModel.CancelEventHandler(TextEdit_Validating);
			lblCircuitSpanAngle.AutoEllipsis = true;
			lblCircuitSpanAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblCircuitSpanAngle.Location = new System.Drawing.Point(10, 252);
			lblCircuitSpanAngle.Name = "lblCircuitSpanAngle";
			lblCircuitSpanAngle.Size = new System.Drawing.Size(173, 20);
			lblCircuitSpanAngle.TabIndex = 532;
			lblCircuitSpanAngle.Text = "";
			btnGeneratePath.Appearance.Options.UseTextOptions = true;
			btnGeneratePath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			btnGeneratePath.ImageOptions.Image = (System.Drawing.Image)componentResourceManager.GetObject("GenButton.Image");
			btnGeneratePath.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			btnGeneratePath.Location = new System.Drawing.Point(189, 280);
			btnGeneratePath.Name = "btnGeneratePath";
			btnGeneratePath.Size = new System.Drawing.Size(140, 23);
			btnGeneratePath.TabIndex = 8;
			btnGeneratePath.Click += new System.EventHandler(BtnGeneratePath_Click);
			cboxSpanCircuit.Location = new System.Drawing.Point(189, 227);
			cboxSpanCircuit.Name = "cboxSpanCircuit";
			cboxSpanCircuit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			cboxSpanCircuit.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			cboxSpanCircuit.Properties.Appearance.Options.UseBackColor = true;
			cboxSpanCircuit.Properties.Appearance.Options.UseForeColor = true;
			cboxSpanCircuit.Properties.AppearanceDropDown.BackColor = System.Drawing.SystemColors.Control;
			cboxSpanCircuit.Properties.AppearanceDropDown.ForeColor = System.Drawing.SystemColors.ControlText;
			cboxSpanCircuit.Properties.AppearanceDropDown.Options.UseBackColor = true;
			cboxSpanCircuit.Properties.AppearanceDropDown.Options.UseForeColor = true;
			cboxSpanCircuit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			cboxSpanCircuit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboxSpanCircuit.Size = new System.Drawing.Size(140, 20);
			cboxSpanCircuit.TabIndex = 6;
			tbENtoGenPath.Location = new System.Drawing.Point(189, 310);
			tbENtoGenPath.Name = "tbENtoGenPath";
			tbENtoGenPath.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			tbENtoGenPath.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			tbENtoGenPath.Properties.Appearance.Options.UseBackColor = true;
			tbENtoGenPath.Properties.Appearance.Options.UseForeColor = true;
			tbENtoGenPath.Size = new System.Drawing.Size(140, 20);
			tbENtoGenPath.TabIndex = 9;
			lblENtoGenPath.AutoEllipsis = true;
			lblENtoGenPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblENtoGenPath.Location = new System.Drawing.Point(10, 310);
			lblENtoGenPath.Name = "lblENtoGenPath";
			lblENtoGenPath.Size = new System.Drawing.Size(173, 20);
			lblENtoGenPath.TabIndex = 525;
			lblENtoGenPath.Text = "Circuit path";
			btnSave.Location = new System.Drawing.Point(189, 336);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(140, 23);
			btnSave.TabIndex = 10;
			btnSave.Text = "Save";
			btnSave.Click += new System.EventHandler(BtnSave_Click);
			lblSpanCircuit.AutoEllipsis = true;
			lblSpanCircuit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblSpanCircuit.Location = new System.Drawing.Point(10, 226);
			lblSpanCircuit.Name = "lblSpanCircuit";
			lblSpanCircuit.Size = new System.Drawing.Size(173, 20);
			lblSpanCircuit.TabIndex = 516;
			lblSpanCircuit.Text = "Span connects to Circuit";
			base.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(343, 368);
			base.Controls.Add(panelControlMain);
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("QW.IconOptions.Icon");
			base.MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(353, 403);
			base.MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(345, 400);
			base.Name = "frmChainBLines";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Renew/Create Chain";
			Load += new System.EventHandler(OnFormLoad);
			((System.ComponentModel.ISupportInitialize)panelControlMain).EndInit();
			panelControlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)rbgrpSpanCircuit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbSpanStat1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbSpanStat2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbCircuitSpanStat2.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbCircuitSpanStat1.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbCircuitSpanAngle.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cboxSpanCircuit.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tbENtoGenPath.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
