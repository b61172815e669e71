/*
 * Edits the single project information record through the binding source that each designer field
 * is bound to. On load it reads the first record, or creates a default project first when the
 * table is empty. It then points the binding source at that record and previews any logo files
 * that exist on disk. The logo picture boxes open a file dialog, write the chosen path into the
 * bound text box and preview it. The save button commits pending edits, checks the entity's
 * validation result, logs the outcome, runs the base save and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.IO;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraReports.UI;

using System.Data.Entity;
using VeldaVik;

using System.Data.Entity.Infrastructure;
using ValvoZa;
using System.Linq.Expressions;
using System.Reflection.Emit;
using UnitType = A.EJ;


namespace A
{
    public partial class ProjectInfoForm : CD
	{
		//******************************************<< RECORD >>******************************************//
		public override void SaveRecord()
		{
			// Nothing is bound when loading stopped early, for example because the project or its
			// context was null.
			if (dataBindingRecord.Current == null) return;

			// Pushes pending control edits into the entity so the validation check below sees the
			// values the user typed.
			dataBindingRecord.EndEdit();
			XGSLabData.db.ProjectInfo record = dataBindingRecord.Current as XGSLabData.db.ProjectInfo;
			// The validation result is only logged; the base save runs in both branches.
			if (this.Project.ctx.Entry(record).GetValidationResult().IsValid == true)
			{
				Console.WriteLine(_ML.Text("Database saved."));
			}
			else
			{
				Console.WriteLine(_ML.Text("The database has validation error(s)."));
			}
			base.SaveRecord();
		}

		private void cusLogoButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.FileName = "";
			// The pattern "*.*g" matches any extension ending in g, such as .png or .jpg.
			dialog.Filter = "Report logo file (*.*g)|*.*g";
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				cusLogoTextEdit.Text = dialog.FileName;
				loadPicture(ref cusPictureBox, cusLogoTextEdit.Text);

				// An overlong path only raises a status hint; the path stays in the text box.
				if (cusLogoTextEdit.Text.Length > 250) VL.StsErrorHint(_ML.Text("The logo location path is too long."));
			}

			ES.Modify(isModified: false);
		}

		private void desLogoButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();

			dialog.FileName = "";
			dialog.Filter = "Report logo file (*.png)|*.png";
			dialog.FilterIndex = 2;
			dialog.RestoreDirectory = true;

			//Here attach the name of the file to the dialog box.

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				desLogoTextEdit.Text = dialog.FileName;
				loadPicture(ref desPictureBox, desLogoTextEdit.Text);
				if (desLogoTextEdit.Text.Length > 250) VL.StsErrorHint(_ML.Text("The logo location path is too long."));
			}

			ES.Modify(isModified: false);
		}

		/// <summary>
		/// An empty name or a missing file leaves the current image unchanged.
		/// </summary>
		private void loadPicture(ref PictureBox box, string filename)
		{
			if (filename == "") return;
			if (!System.IO.File.Exists(filename)) return;
			box.Load(filename);
		}

		//******************************************<< FORM >>******************************************//
		public ProjectInfoForm(IApplication MainWindow) : base(MainWindow)
		{
			InitializeComponent();
		}

		private void FormStudy_Load(object sender, EventArgs e)
		{
			try
			{
				//=====<< 畫面一律切換到第一頁 >>=====//
				_UI.SwitchTab((Form)this);
				if (this.Project == null)
				{
					return;
				}
				if (this.Project.ctx == null) return;

				XGSLabData.db.ProjectInfo record = null;

				// An empty table takes the else branch, which creates the default project before
				// reading it.
				if (this.Project.ctx.ProjectInfo.Any() ==true)
				{
					record = ES.FirstRecordDefault(this.App);
					dataBindingRecord.DataSource = record ;
					// A null record also skips the label copying and enabling at the end of the
					// method.
					if (record == null) return;

					if (record.CusLogo !=null)
					{
						if (File.Exists(record.CusLogo))
						{
							cusPictureBox.Image = System.Drawing.Image.FromFile(record.CusLogo);
						}
					}
					if(record.DesLogo != null)
					{
						if (File.Exists(record.DesLogo))
						{
							desPictureBox.Image = System.Drawing.Image.FromFile(record.DesLogo);
						}

					}
					uucTranslationX.Unit = UnitType.None;
					uucTranslationY.Unit = UnitType.None;

					uucTranslationX.DoubleValue = record.TranslationX;
					uucTranslationY.DoubleValue = record.TranslationY;

					
				}
				else
				{
					// The default project is created first, so the record read is the new one.
					BOL.CreateDefaultProject(this.App);
					record = ES.FirstRecordDefault(this.App);
					dataBindingRecord.DataSource = record;
				}

				// The customer and designer tabs reuse the caption of the site tab's project name
				// label.
				lblProjectName2.Text = lblProjectName.Text;
				lblProjectNameCommon.Text = lblProjectName.Text;

				_UI.ctlEnable(xgspBrandNameView, lblBrandName, true);
				_UI.ctlEnable(xgspProjectNameView, lblProjectNameView, true);

			}
			catch (Exception ex) { HandleException(ex); }
		}

		private void repository_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _ML.Text("Not allowed more than {0} words.", 20);
		}

		/// <summary>
		/// Cancelling keeps the editor from accepting the text, so 21 characters are rejected and
		/// 20 pass; the matching InvalidValue handler supplies the 20-character message.
		/// </summary>
		private void QTBrandName_Validating(object sender, CancelEventArgs e)
		{
			if (xgspQTBrandName.Text.Length > 20) e.Cancel = true;

		}
		private void BrandName_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			e.ErrorText = _ML.Text("Not allowed more than {0} words.", 50);
		}
		/// <summary>
		/// Same rule as the brand name, with a 50-character limit paired with
		/// BrandName_InvalidValue.
		/// </summary>
		private void ProjectName_Validating(object sender, CancelEventArgs e)
		{
			if (xgspQProjectName.Text.Length > 50) e.Cancel = true;
		}


		private void planButton_Click(object sender, EventArgs e)
		{
			VL.ShowPlan(ApplicationHost.App.Project.Plan);
		}

		private void btnGetName_Click(object sender, EventArgs e)
		{
			this.MainWindow.UpdateProjectName("");
			// The name is read back from the project after the main window call, so the editor
			// shows whatever that call left there.
			xgspQProjectName.Text = this.Project.ProjectName;
		}

		//******************************************<< SWITCH >>******************************************//
		private void setData_Click(object sender, EventArgs e)
		{

			// Saving first commits and validates the bound edits before the form closes.
			SaveRecord();
			this.Close();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void openFileDialog_FileOk(object sender, CancelEventArgs e)
		{
		}
	}
}
