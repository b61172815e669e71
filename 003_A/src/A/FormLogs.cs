/*
 * Shows the current project's log entries in a grid and colours each row by its log type. The Load
 * handler calls LoadLogs and then sets the title. LoadLogs binds a fresh list taken from
 * diy.Project.ctx.Log, bracketed by the base form's RN and VN calls. The navigator override O
 * stops when the log is empty or VL.O returns false. Otherwise it hands the log set to UFX.O,
 * calls CN and reloads the grid.
 */
using System.Linq;

namespace A
{
	public class FormLogs : DataEntryForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;

		public FormLogs()
		{
			this.InitializeComponent();
		}

		public FormLogs(IApplication owner) : base(owner)
		{
			this.InitializeComponent();
			this.VN(false);
			this.QN(true);
		}

		private void FormLogs_Load(object sender, System.EventArgs e)
		{
			this.LoadLogs();
			this.Text = GDN.O(212266);
		}

		/// <summary>
		/// Builds one (numeric value, member name) pair for each LogType member, so Warning becomes
		/// (its int value, "Warning"). The pairs go to VR.O together with djj and three GDN
		/// strings.
		/// </summary>
		private void FillTypeLookup()
		{
			System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> dictionary = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
			foreach (XGSLabGlobals.Enums.LogType logType in System.Enum.GetValues(typeof(XGSLabGlobals.Enums.LogType)))
			{
				dictionary.Add(new System.Collections.Generic.KeyValuePair<int, string>((int)logType, logType.ToString()));
			}
			VR.O(this.djj, GDN.O(4939), dictionary, GDN.O(74074), GDN.O(70863));
		}

		/// <summary>
		/// Returns early when there is no project or no context. That early return skips the
		/// base.VN call at the end, which runs only after a normal load or a caught exception.
		/// </summary>
		public void LoadLogs()
		{
			try
			{
				if (diy.Project == null)
				{
					return;
				}
				if (diy.Project.ctx == null)
				{
					return;
				}
				base.RN();
				this.djd.DataSource = null;
				// ToList binds a copy of the log set, so later changes show only after LoadLogs
				// runs again.
				this.djd.DataSource = diy.Project.ctx.Log.ToList();
			}
			catch (System.Exception ex)
			{
				base.RN(ex);
			}
			base.VN();
		}

		/// <summary>
		/// Calls VR.O, then VR.XN, then fills the type lookup.
		/// </summary>
		public void InitGrid()
		{
			VR.O(this.djj);
			VR.XN(this.djj, GDN.O(212289));
			this.FillTypeLookup();
		}

		/// <summary>
		/// A null row ends the handler. None keeps the even and odd row colours set in
		/// InitializeComponent, and any value outside the known members is drawn gray. Exceptions
		/// are swallowed, so a bad Type value cannot stop painting.
		/// </summary>
		private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			XGSLabData.db.Log log = (XGSLabData.db.Log)(sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle);
			if (log == null)
			{
				return;
			}
			try
			{
				switch ((XGSLabGlobals.Enums.LogType)log.Type)
				{
				case XGSLabGlobals.Enums.LogType.Ok:
					e.Appearance.BackColor = System.Drawing.Color.White;
					e.Appearance.ForeColor = System.Drawing.Color.Black;
					break;
				case XGSLabGlobals.Enums.LogType.Warning:
					e.Appearance.BackColor = System.Drawing.Color.Yellow;
					e.Appearance.ForeColor = System.Drawing.Color.Black;
					break;
				case XGSLabGlobals.Enums.LogType.Error:
					e.Appearance.BackColor = System.Drawing.Color.Red;
					e.Appearance.ForeColor = System.Drawing.Color.White;
					break;
				case XGSLabGlobals.Enums.LogType.None:
					break;
				default:
					e.Appearance.BackColor = System.Drawing.Color.Gray;
					e.Appearance.ForeColor = System.Drawing.Color.Black;
					break;
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// After UFX.O runs, the grid is refreshed through LoadLogs, because the bound list is only
		/// a copy.
		/// </summary>
		public override void O(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if (!diy.Project.ctx.Log.Any())
			{
				return;
			}
			if (!VL.O(GDN.O(212328), ""))
			{
				return;
			}
			UFX.O(diy.Project.ctx.Log);
			this.CN();
			this.LoadLogs();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up controls that this class uses but does not create. It hides every navigator
		/// button of dji and enables multiselect. It also wires FormLogs_Load and
		/// gridView_RowCellStyle.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormLogs));
			this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.djd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dji)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.djj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.djk)).BeginInit();
			this.djk.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.djn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
			this.SuspendLayout();
			this.dji.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.First.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.dji.EmbeddedNavigator.Buttons.Remove.Visible = false;
			gridLevelNode.RelationName = GDN.O(69214);
			this.dji.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[]
			{
				gridLevelNode
			});
			this.dji.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemButtonEdit
			});
			this.djj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.djj.Appearance.EvenRow.Options.UseBackColor = true;
			this.djj.Appearance.OddRow.BackColor = System.Drawing.Color.LemonChiffon;
			this.djj.Appearance.OddRow.Options.UseBackColor = true;
			this.djj.Appearance.Row.ForeColor = System.Drawing.SystemColors.ControlText;
			this.djj.Appearance.Row.Options.UseForeColor = true;
			this.djj.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.djj.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.djj.OptionsNavigation.AutoFocusNewRow = true;
			this.djj.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.djj.OptionsSelection.MultiSelect = true;
			this.djj.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.djj.OptionsView.ShowGroupPanel = false;
			this.djj.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
			this.djn.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(GDN.O(69280));
			this.djn.Images.SetKeyName(0, GDN.O(69337));
			this.djn.Images.SetKeyName(1, GDN.O(69368));
			this.djn.Images.SetKeyName(2, GDN.O(69397));
			this.djn.Images.SetKeyName(3, GDN.O(69426));
			this.djn.Images.SetKeyName(4, GDN.O(69455));
			this.djn.Images.SetKeyName(5, GDN.O(69482));
			this.djn.Images.SetKeyName(6, GDN.O(69515));
			this.djn.Images.SetKeyName(7, GDN.O(69544));
			this.djn.Images.SetKeyName(8, GDN.O(69579));
			this.djn.Images.SetKeyName(9, GDN.O(69608));
			this.djn.Images.SetKeyName(10, GDN.O(69643));
			this.djn.Images.SetKeyName(11, GDN.O(69708));
			this.djn.Images.SetKeyName(12, GDN.O(69739));
			this.djn.Images.SetKeyName(13, GDN.O(69784));
			this.djn.Images.SetKeyName(14, GDN.O(69813));
			this.djn.Images.SetKeyName(15, GDN.O(69866));
			this.djn.Images.SetKeyName(16, GDN.O(69915));
			this.djn.Images.SetKeyName(17, GDN.O(69950));
			this.djn.Images.SetKeyName(18, GDN.O(69981));
			this.djn.Images.SetKeyName(19, GDN.O(70014));
			this.djn.Images.SetKeyName(20, GDN.O(41903));
			this.djn.Images.SetKeyName(21, GDN.O(70047));
			this.djp.Buttons.Append.ImageIndex = 4;
			this.djp.Buttons.CancelEdit.ImageIndex = 8;
			this.djp.Buttons.CancelEdit.Visible = false;
			this.djp.Buttons.EndEdit.ImageIndex = 11;
			this.djp.Buttons.First.ImageIndex = 0;
			this.djp.Buttons.ImageList = this.djn;
			this.djp.Buttons.Last.ImageIndex = 3;
			this.djp.Buttons.Next.ImageIndex = 1;
			this.djp.Buttons.NextPage.Visible = false;
			this.djp.Buttons.Prev.ImageIndex = 2;
			this.djp.Buttons.PrevPage.Visible = false;
			this.djp.Buttons.Remove.ImageIndex = 5;
			this.repositoryItemButtonEdit.AutoHeight = false;
			this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.repositoryItemButtonEdit.Name = GDN.O(70339);
			base.ClientSize = new System.Drawing.Size(513, 390);
			base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(GDN.O(212460));
			this.Name = GDN.O(212509);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = GDN.O(212266);
			this.Load += new System.EventHandler(this.FormLogs_Load);
			base.Controls.SetChildIndex(this.djk, 0);
			base.Controls.SetChildIndex(this.dji, 0);
			((System.ComponentModel.ISupportInitialize)(this.djd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dji)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.djj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.djk)).EndInit();
			this.djk.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.djn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
