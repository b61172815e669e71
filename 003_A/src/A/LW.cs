/*
 * A dialog that shows one conductor's site, id, side and tag, and edits the site name and one
 * complex value for either its start or its end. The constructor picks the side, fills the
 * read-only edits and splits the stored value into two text fields. Those fields hold either the
 * real and imaginary parts or the magnitude and a converted phase, depending on diy.Settings.BN.
 * The OK handler parses the fields back, rebuilds the complex value the same way, writes it and
 * the site into the held conductor, then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace A
{
	public class LW : CD
	{
		/// <summary>
		/// True selects the SiteS and el_Jes_* fields; false selects SiteE and el_Jee_*.
		/// </summary>
		private bool isStartSide;

		private XGSLabData.db.Conductors conductor;

		private IContainer components;

		private PanelControl panelMain;

		private SimpleButton btnOk;

		private LabelControl lbId;

		private TextEdit edId;

		private TextEdit edTag;

		private LabelControl lbTag;


		private LabelControl lbValue;

		private LabelControl lbHeader;

		private TextEdit edSecondComponent;

		private TextEdit edFirstComponent;

		private LabelControl lbSecondComponent;

		private LabelControl lbFirstComponent;

		private LabelControl lbSite;

		private TextEdit edSite;

		private LabelControl lbSide;

		private TextEdit edSide;

		public LW(IApplication owner, XGSLabData.db.Conductors conductor, bool isStart) : base(owner)
		{
			// These defaults are set before the try block, so both fields hold values even if
			// initialization throws before the real conductor is assigned.
			this.isStartSide = true;
			this.conductor = new XGSLabData.db.Conductors();
			try
			{
				WaitCursor.AN();
				InitializeComponent();
				this.conductor = conductor;
				// A conductor with dv_N equal to 1 always uses the start side, whatever isStart
				// says.
				this.isStartSide = ((isStart) || conductor.dv_N == 1);
				// When the chosen side has no stored name, the site text is the index plus a
				// suffix, e.g. idx 7 gives "7" followed by GDN.O(5338).
				string siteName = conductor.idx.ToString();
				if (this.isStartSide)
				{
					if (conductor.SiteS != "" && conductor.SiteS != null)
					{
						siteName = conductor.SiteS;
					}
					else
					{
						siteName += GDN.O(5338);
					}
				}
				else if (conductor.SiteE != "" && conductor.SiteE != null)
				{
					siteName = conductor.SiteE;
				}
				else
				{
					siteName += GDN.O(5341);
				}
				// The labels and tooltips follow the same BN setting that picks how the value is
				// shown below.
				if (this.diy.Settings.BN == 1)
				{
					this.lbFirstComponent.Text = GDN.O(63675);
					this.lbFirstComponent.ToolTip = ((MainApplication)owner).O.O(GDN.O(63692));
					this.lbSecondComponent.Text = GDN.O(63727);
					this.lbSecondComponent.ToolTip = ((MainApplication)owner).O.O(GDN.O(63746));
				}
				else
				{
					this.lbFirstComponent.Text = GDN.O(63526);
					this.lbFirstComponent.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(63787)) + GDN.O(36408) + ((MainApplication)this.diy).O.O(GDN.O(63273));
					this.lbSecondComponent.Text = GDN.O(63494);
					this.lbSecondComponent.ToolTip = ((MainApplication)this.diy).O.O(GDN.O(63787)) + GDN.O(36408) + ((MainApplication)this.diy).O.O(GDN.O(63296));
				}
				this.edSite.Text = siteName;
				this.edId.Text = conductor.idx.ToString();
				if (this.isStartSide)
				{
					this.edSide.Text = ((MainApplication)this.diy).O.O(GDN.O(63319));
				}
				else
				{
					this.edSide.Text = ((MainApplication)this.diy).O.O(GDN.O(63342));
				}
				this.edTag.Text = conductor.Tag.ToString();
				Complex value;
				if (this.isStartSide)
				{
					value = new Complex(conductor.el_Jes_Re, conductor.el_Jes_Im);
				}
				else
				{
					value = new Complex(conductor.el_Jee_Re, conductor.el_Jee_Im);
				}
				// For BN 0, 3+4i shows as 3 and 4; otherwise it shows as 5 and XL.O applied to the
				// phase of 0.9273 radians.
				if (this.diy.Settings.BN == 0)
				{
					this.edFirstComponent.Text = value.Real.ToString(HFX.CJ);
					this.edSecondComponent.Text = value.Imaginary.ToString(HFX.CJ);
				}
				else
				{
					this.edFirstComponent.Text = value.Magnitude.ToString(HFX.CJ);
					this.edSecondComponent.Text = XL.O(value.Phase).ToString(HFX.CJ);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged through VL.O and not rethrown.
				VL.O(GDN.O(63810), ex);
			}
		}


		/// <summary>
		/// Exposes the side actually used, which can differ from the isStart argument.
		/// </summary>
		public bool RN
		{
			get
			{
				return this.isStartSide;
			}
		}

		public event EventHandler Changed;

		private void OnFormLoad(object sender, EventArgs e)
		{
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Returns without closing or setting a result when BVN.kwu is false.
				if (!BVN.kwu(this.diy))
				{
					return;
				}
				double first = 0.0;
				double second = 0.0;
				Complex complex = new Complex(0.0, 0.0);
				// The conductor changes only when both fields parse. When BN is nonzero, the
				// second number goes through XL.AN before FromPolarCoordinates.
				if (double.TryParse(this.edFirstComponent.Text, out first))
				{
					if (double.TryParse(this.edSecondComponent.Text, out second))
					{
						if (this.diy.Settings.BN == 0)
						{
							complex = new Complex(first, second);
						}
						else
						{
							complex = Complex.FromPolarCoordinates(first, XL.AN(second));
						}
						if (this.isStartSide)
						{
							this.conductor.SiteS = this.edSite.Text;
							this.conductor.el_Jes_Re = complex.Real;
							this.conductor.el_Jes_Im = complex.Imaginary;
						}
						else
						{
							this.conductor.SiteE = this.edSite.Text;
							this.conductor.el_Jee_Re = complex.Real;
							this.conductor.el_Jee_Im = complex.Imaginary;
						}
					}
				}
				// A failed TryParse leaves its number at 0, so unparsable input counts as zero
				// here.
				if (first == 0.0 && second == 0.0)
				{
					base.DialogResult = DialogResult.Cancel;
				}
				else
				{
					base.DialogResult = DialogResult.OK;
				}
				YB.O(this.diy, false);
				base.Close();
			}
			catch (Exception ex)
			{
				VL.O(GDN.O(63394), ex);
			}
		}

		/// <summary>
		/// One handler serves several edits and tells them apart by control Name. With BN 0, both
		/// value fields must parse. Otherwise the second must parse, and the first is rejected only
		/// when it parses to a negative number.
		/// </summary>
		private void edValue_Validating(object sender, CancelEventArgs e)
		{
			if (sender is TextEdit)
			{
				TextEdit textEdit = (TextEdit)sender;
				if (textEdit.Name == GDN.O(63453) && this.diy.Settings.BN == 0)
				{
					e.Cancel = !double.TryParse(textEdit.Text, out double num);
				}
				if (textEdit.Name == GDN.O(63466) && this.diy.Settings.BN == 0)
				{
					e.Cancel = !double.TryParse(textEdit.Text, out double num);
				}
				if (textEdit.Name == GDN.O(63453) && this.diy.Settings.BN == 1 && double.TryParse(textEdit.Text, out double num2))
				{
					e.Cancel = (num2 < 0.0);
				}
				if (textEdit.Name == GDN.O(63466) && this.diy.Settings.BN == 1)
				{
					e.Cancel = !double.TryParse(textEdit.Text, out double num);
				}
			}
		}

		private void edSite_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
		}

		/// <summary>
		/// Sets the message shown when Validating cancels for this field.
		/// </summary>
		private void edFirstComponent_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
		}

		private void edSecondComponent_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = ((MainApplication)this.diy).O.O(GDN.O(62640));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only edSite and the two value edits accept input; edId, edSide and edTag are read-only,
		/// and the Tab order runs from the site edit to the OK button.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(A.LW));
			this.panelMain = new DevExpress.XtraEditors.PanelControl();
			this.edSide = new DevExpress.XtraEditors.TextEdit();
			this.lbSite = new DevExpress.XtraEditors.LabelControl();
			this.edSite = new DevExpress.XtraEditors.TextEdit();
			this.lbSecondComponent = new DevExpress.XtraEditors.LabelControl();
			this.lbFirstComponent = new DevExpress.XtraEditors.LabelControl();
			this.lbValue = new DevExpress.XtraEditors.LabelControl();
			this.lbHeader = new DevExpress.XtraEditors.LabelControl();
			this.edSecondComponent = new DevExpress.XtraEditors.TextEdit();
			this.edFirstComponent = new DevExpress.XtraEditors.TextEdit();
			this.edTag = new DevExpress.XtraEditors.TextEdit();
			this.lbTag = new DevExpress.XtraEditors.LabelControl();
			this.edId = new DevExpress.XtraEditors.TextEdit();
			this.lbSide = new DevExpress.XtraEditors.LabelControl();
			this.lbId = new DevExpress.XtraEditors.LabelControl();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)this.panelMain).BeginInit();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.edSide.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edSite.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edSecondComponent.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edFirstComponent.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edTag.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edId.Properties).BeginInit();
			base.SuspendLayout();
			this.panelMain.AutoSize = true;
			this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelMain.Controls.Add(this.edSide);
			this.panelMain.Controls.Add(this.lbSite);
			this.panelMain.Controls.Add(this.edSite);
			this.panelMain.Controls.Add(this.lbSecondComponent);
			this.panelMain.Controls.Add(this.lbFirstComponent);
			this.panelMain.Controls.Add(this.lbValue);
			this.panelMain.Controls.Add(this.lbHeader);
			this.panelMain.Controls.Add(this.edSecondComponent);
			this.panelMain.Controls.Add(this.edFirstComponent);
			this.panelMain.Controls.Add(this.edTag);
			this.panelMain.Controls.Add(this.lbTag);
			this.panelMain.Controls.Add(this.edId);
			this.panelMain.Controls.Add(this.lbSide);
			this.panelMain.Controls.Add(this.lbId);
			this.panelMain.Controls.Add(this.btnOk);
			this.panelMain.Location = new System.Drawing.Point(2, 3);
			this.panelMain.MinimumSize = new System.Drawing.Size(200, 70);
			this.panelMain.Name = GDN.O(62663);
			this.panelMain.Size = new System.Drawing.Size(313, 268);
			this.panelMain.TabIndex = 518;
			this.edSide.Location = new System.Drawing.Point(184, 91);
			this.edSide.Name = GDN.O(62872);
			this.edSide.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.edSide.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.edSide.Properties.Appearance.Options.UseBackColor = true;
			this.edSide.Properties.Appearance.Options.UseForeColor = true;
			this.edSide.Properties.ReadOnly = true;
			this.edSide.Size = new System.Drawing.Size(120, 20);
			this.edSide.TabIndex = 592;
			this.lbSite.AutoEllipsis = true;
			this.lbSite.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbSite.Location = new System.Drawing.Point(10, 35);
			this.lbSite.Name = GDN.O(62670);
			this.lbSite.Size = new System.Drawing.Size(168, 26);
			this.lbSite.TabIndex = 591;
			this.lbSite.Text = GDN.O(62685);
			this.edSite.Location = new System.Drawing.Point(184, 39);
			this.edSite.Name = GDN.O(62694);
			this.edSite.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.edSite.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.edSite.Properties.Appearance.Options.UseBackColor = true;
			this.edSite.Properties.Appearance.Options.UseForeColor = true;
			this.edSite.Size = new System.Drawing.Size(120, 20);
			this.edSite.TabIndex = 1;
			this.edSite.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edSite_InvalidValue);
			this.edSite.Validating += new System.ComponentModel.CancelEventHandler(this.edValue_Validating);
			this.lbSecondComponent.AutoEllipsis = true;
			this.lbSecondComponent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbSecondComponent.Location = new System.Drawing.Point(10, 208);
			this.lbSecondComponent.Name = GDN.O(63479);
			this.lbSecondComponent.Size = new System.Drawing.Size(168, 26);
			this.lbSecondComponent.TabIndex = 589;
			this.lbSecondComponent.Text = GDN.O(63494);
			this.lbFirstComponent.AutoEllipsis = true;
			this.lbFirstComponent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbFirstComponent.Location = new System.Drawing.Point(10, 182);
			this.lbFirstComponent.Name = GDN.O(63511);
			this.lbFirstComponent.Size = new System.Drawing.Size(168, 26);
			this.lbFirstComponent.TabIndex = 588;
			this.lbFirstComponent.Text = GDN.O(63526);
			this.lbValue.AutoEllipsis = true;
			this.lbValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbValue.Location = new System.Drawing.Point(10, 150);
			this.lbValue.Name = GDN.O(63543);
			this.lbValue.Size = new System.Drawing.Size(168, 26);
			this.lbValue.TabIndex = 584;
			this.lbValue.Text = GDN.O(62798);
			this.lbHeader.AutoEllipsis = true;
			this.lbHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbHeader.Location = new System.Drawing.Point(10, 3);
			this.lbHeader.Name = GDN.O(62819);
			this.lbHeader.Size = new System.Drawing.Size(168, 26);
			this.lbHeader.TabIndex = 583;
			this.lbHeader.Text = GDN.O(62842);
			this.edSecondComponent.Location = new System.Drawing.Point(184, 210);
			this.edSecondComponent.Name = GDN.O(63466);
			this.edSecondComponent.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.edSecondComponent.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.edSecondComponent.Properties.Appearance.Options.UseBackColor = true;
			this.edSecondComponent.Properties.Appearance.Options.UseForeColor = true;
			this.edSecondComponent.Size = new System.Drawing.Size(120, 20);
			this.edSecondComponent.TabIndex = 6;
			this.edSecondComponent.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edSecondComponent_InvalidValue);
			this.edSecondComponent.Validating += new System.ComponentModel.CancelEventHandler(this.edValue_Validating);
			this.edFirstComponent.Location = new System.Drawing.Point(184, 184);
			this.edFirstComponent.Name = GDN.O(63453);
			this.edFirstComponent.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.edFirstComponent.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.edFirstComponent.Properties.Appearance.Options.UseBackColor = true;
			this.edFirstComponent.Properties.Appearance.Options.UseForeColor = true;
			this.edFirstComponent.Size = new System.Drawing.Size(120, 20);
			this.edFirstComponent.TabIndex = 5;
			this.edFirstComponent.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.edFirstComponent_InvalidValue);
			this.edFirstComponent.Validating += new System.ComponentModel.CancelEventHandler(this.edValue_Validating);
			this.edTag.Location = new System.Drawing.Point(184, 117);
			this.edTag.Name = GDN.O(62859);
			this.edTag.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.edTag.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.edTag.Properties.Appearance.Options.UseBackColor = true;
			this.edTag.Properties.Appearance.Options.UseForeColor = true;
			this.edTag.Properties.ReadOnly = true;
			this.edTag.Size = new System.Drawing.Size(120, 20);
			this.edTag.TabIndex = 4;
			this.lbTag.AutoEllipsis = true;
			this.lbTag.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbTag.Location = new System.Drawing.Point(10, 113);
			this.lbTag.Name = GDN.O(14429);
			this.lbTag.Size = new System.Drawing.Size(168, 26);
			this.lbTag.TabIndex = 578;
			this.lbTag.Text = GDN.O(14442);
			this.edId.Location = new System.Drawing.Point(184, 65);
			this.edId.Name = GDN.O(62887);
			this.edId.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.edId.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.edId.Properties.Appearance.Options.UseBackColor = true;
			this.edId.Properties.Appearance.Options.UseForeColor = true;
			this.edId.Properties.ReadOnly = true;
			this.edId.Size = new System.Drawing.Size(120, 20);
			this.edId.TabIndex = 2;
			this.lbSide.AutoEllipsis = true;
			this.lbSide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbSide.Location = new System.Drawing.Point(10, 87);
			this.lbSide.Name = GDN.O(62908);
			this.lbSide.Size = new System.Drawing.Size(168, 26);
			this.lbSide.TabIndex = 575;
			this.lbSide.Text = GDN.O(62923);
			this.lbId.AutoEllipsis = true;
			this.lbId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lbId.Location = new System.Drawing.Point(10, 63);
			this.lbId.Name = GDN.O(62932);
			this.lbId.Size = new System.Drawing.Size(168, 26);
			this.lbId.TabIndex = 573;
			this.lbId.Text = GDN.O(62953);
			this.btnOk.Location = new System.Drawing.Point(184, 236);
			this.btnOk.Name = GDN.O(62422);
			this.btnOk.Size = new System.Drawing.Size(120, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = GDN.O(4748);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			base.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(318, 276);
			base.Controls.Add(this.panelMain);
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(GDN.O(63562));
			this.MaximumSize = new System.Drawing.Size(328, 308);
			this.MinimumSize = new System.Drawing.Size(328, 300);
			base.Name = GDN.O(63619);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = GDN.O(63642);
			this.Load += new System.EventHandler(this.OnFormLoad);
			((System.ComponentModel.ISupportInitialize)this.panelMain).EndInit();
			this.panelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.edSide.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edSite.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edSecondComponent.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edFirstComponent.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edTag.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edId.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
