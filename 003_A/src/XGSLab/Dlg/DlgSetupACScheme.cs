/*
 * Edits a project's list of AcPicVariable entries in a grid dialog. The constructor binds the grid
 * directly to the project's own AcPics list, builds localized columns and keeps a cloned snapshot
 * of the entries. On Load the navigator gains two custom buttons: one imports an entry from a
 * chosen file through a calculation region, and the other validates names and closes as saved.
 * Closing without that saved flag asks for confirmation when the list differs from the snapshot,
 * then refills the list in place from fresh clones, which also reverts the project's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;
using XGSLab.Controls;
using XGSLab.Classes;
using XGSLab.Classes.Support;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Classes;
using XGSLabData;
using XGSLabData.Classes;

namespace XGSLab.Dlg
{
    public class DlgSetupACScheme : DlgBase
    {
        #region Propiedades

        /// <summary>
        /// Project whose input path is read when importing an entry from a file.
        /// </summary>
        private ProjectsItem _data;

        /// <summary>
        /// Same list instance as the project's AcPics, so grid edits and imports change the project
        /// directly; Form_Closing restores it in place rather than reassigning it.
        /// </summary>
        private List<AcPicVariable> _dataWrk;
        /// <summary>
        /// Clones taken in the constructor; the reference for WasModified and the source for
        /// restoring on an unsaved close.
        /// </summary>
        private List<AcPicVariable> _dataOriginal;

        /// <summary>
        /// Set only by AddScheme after validation; when true, Form_Closing skips both the prompt
        /// and the restore.
        /// </summary>
        private bool _wasSave;

        private IContainer components;
        private StandardGrid stGrid;

        #endregion

        #region Constructores

        public DlgSetupACScheme(MainForm mainForm, ProjectsItem data)
            : base(mainForm)
        {           
            InitializeComponent();            
            _data = data;
            // No copy is made here; the binding source edits the project's list itself.
            _dataWrk = data.AcPics;
            stGrid.bsData.DataSource = _dataWrk;
            stGrid.gvData.RefreshData();
            // Builds the columns now; the Load handler later adds click routing and the custom
            // buttons.
            Config(mainForm, stGrid);
            stGrid.navData.Buttons.EndEdit.Visible = false;
            // Snapshot taken after binding, so it holds the list as it stood when the dialog
            // opened.
            _dataOriginal = _dataWrk.Select(x => x.Clone()).ToList();

            // Runs each time the context menu opens and drops the item named
            // removeToolStripMenuItem, so rows cannot be removed from there. The loop breaks right
            // after removing because changing Items while enumerating it would throw on the next
            // step.
            stGrid.gvData.GridControl.ContextMenuStrip.Opening += (sender, e) =>
            {
                ContextMenuStrip cMenu = (ContextMenuStrip)sender;

                foreach (ToolStripItem item in cMenu.Items)
                {
                    if (item.Name == "removeToolStripMenuItem")
                    {
                        cMenu.Items.Remove(item);

                        break;
                    }
                }
            };
        }

        /// <summary>
        /// Builds only the layout; the data fields stay unset and no columns are configured.
        /// </summary>
        public DlgSetupACScheme()
        {
            InitializeComponent();
        }

        #endregion

        #region Utilidades 

        /// <summary>
        /// Load handler wired in InitializeComponent. It repeats the add-row settings, routes
        /// navigator clicks to gridData_ButtonClick and adds the custom buttons; Load fires once
        /// per form, so the handler and buttons are added once.
        /// </summary>
        private void Config(object sender, EventArgs e)
        {            
            stGrid.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            stGrid.gvData.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            stGrid.navData.ButtonClick += gridData_ButtonClick;
            stGrid.VisibleChechedChange(false);
            ConfigCustomButton();
        }

        /// <summary>
        /// Builds the column definition string, one Col element per bound property with a localized
        /// header, width, visibility, order and number format, then lets the grid create the
        /// columns and applies the shared ordering and colouring.
        /// </summary>
        public void Config(MainForm mainForm, StandardGrid sGrid)
        {
            string nome = mainForm.LanData.Localize(Variables.Nome);
            string xo = mainForm.LanData.Localize(Variables.Xo);
            string yo = mainForm.LanData.Localize(Variables.Yo);
            string zo = mainForm.LanData.Localize(Variables.Zo);
            string len = mainForm.LanData.Localize(Variables.Len);
            string alfa = mainForm.LanData.Localize(Variables.Alfa);
            string beta = mainForm.LanData.Localize(Variables.Beta);
            string w = mainForm.LanData.Localize(Variables.W);
            string stepL = mainForm.LanData.Localize(Variables.StepL);
            string tipo = mainForm.LanData.Localize(Variables.Type);

            // Key keeps the raw Variables.Key header, is read-only and has zero width;
            // Type_DisplayName is the editable type column that receives the combo box in the
            // static Config.
            string stringCols = "" +
                                      "<Col FieldName=\"Key\" Header=\"" + Variables.Key + "\" ReadOnly=\"True\" Width=\"0\" Visible=\"True\" Order=\"-2\" ShowInEditForm=\"False\" DisplayFormat=\"N0\" />" +
                                      "<Col FieldName=\"Name\" Header=\"" + nome + "\" ReadOnly=\"False\" Width=\"150\" Visible=\"True\" Order=\"-1\" ShowInEditForm=\"True\" DisplayFormat=\"\" /> " +                                      
                                      "<Col FieldName=\"Alfa\" Header=\"" + alfa + "\" ReadOnly=\"False\" Width=\"80\" Visible=\"True\" Order=\"1\" ShowInEditForm=\"True\" DisplayFormat=\"N2\" />" +
                                      "<Col FieldName=\"Beta\" Header=\"" + beta + "\" ReadOnly=\"False\" Width=\"80\" Visible=\"True\" Order=\"2\" ShowInEditForm=\"True\" DisplayFormat=\"N2\" />" +
                                      "<Col FieldName=\"Xo\" Header=\"" + xo + "\" ReadOnly=\"False\" Width=\"100\" Visible=\"True\" Order=\"3\" ShowInEditForm=\"True\" DisplayFormat=\"N3\" />" +
                                      "<Col FieldName=\"Yo\" Header=\"" + yo + "\" ReadOnly=\"False\" Width=\"100\" Visible=\"True\" Order=\"4\" ShowInEditForm=\"True\" DisplayFormat=\"N3\" />" +
                                      "<Col FieldName=\"Zo\" Header=\"" + zo + "\" ReadOnly=\"False\" Width=\"100\" Visible=\"True\" Order=\"5\" ShowInEditForm=\"True\" DisplayFormat=\"N3\" />" +
                                      "<Col FieldName=\"Len\" Header=\"" + len + "\" ReadOnly=\"False\" Width=\"100\" Visible=\"True\" Order=\"6\" ShowInEditForm=\"True\" DisplayFormat=\"N3\" />" +
                                      "<Col FieldName=\"Width\" Header=\"" + w + "\" ReadOnly=\"False\" Width=\"100\" Visible=\"True\" Order=\"7\" ShowInEditForm=\"True\" DisplayFormat=\"N3\" />" +
                                      "<Col FieldName=\"StepL\" Header=\"" + stepL + "\" ReadOnly=\"False\" Width=\"100\" Visible=\"True\" Order=\"8\" ShowInEditForm=\"True\" DisplayFormat=\"N3\" />" +
                                      "<Col FieldName=\"Type_DisplayName\" Header=\"" + tipo + "\" ReadOnly=\"False\" Width=\"60\" Visible=\"True\" Order=\"9\" ShowInEditForm=\"True\" DisplayFormat=\"\" />";

            sGrid.Initialize(mainForm, stringCols);

            Config(mainForm, sGrid.gvData);

            sGrid.gvData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            sGrid.gvData.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }

        /// <summary>
        /// Static, so any GridView with these field names can share the layout. Visible indexes are
        /// handed out in a fixed order, counting only columns that exist: if Type_DisplayName is
        /// missing, Alfa gets 0, Beta 1 and so on, leaving no gaps.
        /// </summary>
        public static void Config(MainForm mainForm, GridView gridView)
        {
            List<CustomVariable> _edit = new List<CustomVariable>();
            CustomVariable customVariable = new CustomVariable();

            // Three combo choices, each pairing a localized label with a field type value:
            // positive, negative, or both.
            customVariable = new CustomVariable(mainForm.LanData.Localize(Variables.Positive),
                EnumACParamsType.FieldPositive);
            _edit.Add(customVariable);

            customVariable = new CustomVariable(mainForm.LanData.Localize(Variables.Negative),
                EnumACParamsType.FieldNegative);
            _edit.Add(customVariable);

            customVariable = new CustomVariable(mainForm.LanData.Localize(Variables.PositiveAndNegative),
                EnumACParamsType.FieldPositiveAndNegative);
            _edit.Add(customVariable);

            int index = 0;

            // Type comes first at index 0 and gets a combo editor built from the three choices
            // above.
            GridColumn column = gridView.Columns.ColumnByFieldName("Type_DisplayName");
            if (column != null)
            {
                column.VisibleIndex = index;

                // The same light yellow background is set on every column this method places.
                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                column.ColumnEdit = _edit.GetRepositoryItemComboBox("Type", Variables.Type);
                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Alfa");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Beta");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Xo");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Yo");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Zo");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Len");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                index++;
            }

            column = gridView.Columns.ColumnByFieldName("Width");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            column = gridView.Columns.ColumnByFieldName("StepL");
            if (column != null)
            {
                column.VisibleIndex = index;

                column.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            // User and ModifiedBy are placed last when the grid has them; Key and Name get no
            // index here.
            var gridColumn = gridView.Columns.ColumnByFieldName("User");
            if (gridColumn != null)
            {
                gridColumn.VisibleIndex = index;

                gridColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                index++;
            }

            var modifiedBy = gridView.Columns.ColumnByFieldName("ModifiedBy");
            if (modifiedBy != null)
            {
                modifiedBy.VisibleIndex = index;

                modifiedBy.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                index++;
            }

            // Repaints the view so the new order, colours and editor show at once.
            gridView.Invalidate();
        }

        /// <summary>
        /// Adds two navigator buttons identified by their Tag, which gridView_ButtonClick compares
        /// against Variables values. The first is tagged AddFile with image 11 and a raw hint; the
        /// second is tagged Copy with image 19 and a localized hint.
        /// </summary>
        private void ConfigCustomButton()
        {
            NavigatorCustomButton nb = stGrid.navData.Buttons.CustomButtons.Add();

            nb.ImageIndex = 11;
            nb.Hint = Variables.AddFile;
            nb.Tag = Variables.AddFile;

            NavigatorCustomButton nb1 = stGrid.navData.Buttons.CustomButtons.Add();

            nb1.ImageIndex = 19;
            nb1.Hint = mainForm.LanData.Localize(Variables.Copy);
            nb1.Tag = Variables.Copy;
        }

        /// <summary>
        /// Only custom buttons are forwarded; built-in navigator buttons keep their default grid
        /// behavior.
        /// </summary>
        private void gridData_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                gridView_ButtonClick(e);
            }
        }

        /// <summary>
        /// Dispatches on the button Tag: the Copy-tagged button runs the file import in AddFile,
        /// and the AddFile-tagged button runs AddScheme, which validates and closes. A null Tag
        /// matches neither and does nothing.
        /// </summary>
        public void gridView_ButtonClick(NavigatorButtonClickEventArgs e)
        {
            string teg = e.Button.Tag?.ToString();

            if (teg == Variables.Copy)
            {
                AddFile();
                return;
            }

            if (teg == Variables.AddFile)
            {
                AddScheme();
            }
        }

        private void AddFile()
        {
            // This instance is the one wrapped by the using block below, which disposes it on
            // every return path.
            OpenFileDialog dlf = new OpenFileDialog();

            dlf.Filter = Variables.BinaryFile;
            dlf.FilterIndex = 1;
            dlf.RestoreDirectory = true;

            using (OpenFileDialog dlg = dlf)
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                // The project's input file must exist, since the connection string and the size
                // check both come from it; otherwise the import stops without a message after a
                // file was picked.
                if (!File.Exists(_data.InPath))
                    return;

                string connectionString = XGSLabData.Utilities.DbUtils.GetConnectionString(_data.InPath);
                // Files over 10,000,000 bytes count as heavy: a 12,000,000-byte input shows the
                // loading indicator for a fixed five-second pause before the region is built.
                bool isHeavyCicle = new FileInfo(_data.InPath).Length > 10000000;

                GsDataEntities oConn = new GsDataEntities(connectionString, false);

                using (oConn)
                {
                    if (isHeavyCicle)
                    {
                        GrillaLoadingState.ShowLoadingGif();

                        Thread.Sleep(5000);

                        GrillaLoadingState.CloseLoadingGif();
                    }

                    CalcRegion region = ReporteBase.CreateRegionFromPathSelectFile(dlg.FileName, mainForm, true);

                    // Supplies TranslationX and TranslationY, which are passed to DevolverVariable
                    // when building the new entry.
                    ProjectInfo pInfo = oConn.GetProjectInfo("", 1);

                    // A null region means the chosen file yielded nothing usable; an error is
                    // shown and the list is left unchanged.
                    if (region != null)
                    {
                        AcPicVariable acp = region.DevolverVariable(pInfo.TranslationX, pInfo.TranslationY);

                        // Appended to the shared list, so WasModified sees it as a change and an
                        // unsaved close drops it again.
                        _dataWrk.Add(acp);
                    }
                    else
                    {
                        mainForm.MessageError(mainForm.LanData.Localize(Variables.Noexistenregisted));
                    }

                    // List<T> raises no change notifications, so the view is refreshed explicitly
                    // to show the new row.
                    stGrid.gvData.RefreshData();
                }

                return;
            }
        }

        private void AddScheme()
        {
            try
            {
                // Blank names block saving and the dialog stays open.
                if (!ValidationRows())
                    return;

                // Commits any pending cell edit into the bound object before the close handler
                // runs.
                stGrid.bsData.EndEdit();

                // Must be set before Close, because Form_Closing reads it to skip the prompt and
                // the restore.
                _wasSave = true;

                Close();
            }
            catch (Exception ex)
            {
                // The exception text is appended to the localized message and the dialog stays
                // open.
                mainForm.MessageError(mainForm.LanData.Localize(Variables.Errorsaving) + ex.Message);
            }
        }

        /// <summary>
        /// An empty list is valid. Otherwise the first row whose Name is null, empty or whitespace
        /// shows one error and fails; later rows are not checked.
        /// </summary>
        private bool ValidationRows()
        {
            if (stGrid.bsData.List.Count == 0)
                return true;

            foreach (AcPicVariable parametro in stGrid.bsData.List)
            {
                if (string.IsNullOrWhiteSpace(parametro.Name))
                {
                    mainForm.MessageError(mainForm.LanData.Localize(Variables.FullName));

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs for every close, including the one from AddScheme. When unsaved and modified,
        /// answering No cancels the close and Yes lets it continue.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (!_wasSave)
            {
                if (WasModified())
                {
                    if (XtraMessageBox.Show(this, mainForm.LanData.Localize(Variables.DataHasBeenModifiedEditCancel), mainForm.LanData.Localize(Variables.Attention), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Any unsaved close clears the shared list and refills it with new clones, so the
            // project's AcPics reverts and the snapshot objects are never themselves bound to the
            // grid.
            if (!_wasSave)
            {
                _dataWrk.Clear();
                _dataWrk.AddRange(_dataOriginal.Select(x => x.Clone()));
            }

            // Shows the restored contents before the form goes away.
            stGrid.gvData.RefreshData();
        }

        /// <summary>
        /// A different count means a change; with equal counts, entries are compared pairwise by
        /// position, e.g. three rows against three snapshot entries compare index 0 with 0, 1 with
        /// 1 and 2 with 2.
        /// </summary>
        private bool WasModified()
{
    // 1) Si cambia la cantidad de elementos, hubo modificación
    if (_dataWrk.Count != _dataOriginal.Count)
        return true;

    // 2) Comparar cada par de objetos (por índice)
    //    Aquí buscamos diferencias usando el método helper
    return _dataWrk.Where((wrk, i) => !ComparePropertyVariables(wrk, _dataOriginal[i])).Any();
}

/// <summary>
/// Returns true only when Key, Name, Xo, Yo, Zo, Alfa, Beta, Len, Width and StepL all match; the
/// parameter named original receives the working item, which makes no difference since each test is
/// a plain inequality.
/// </summary>
private bool ComparePropertyVariables(AcPicVariable original, AcPicVariable working)
        {
            if (original.Key != working.Key) return false;
            if (original.Name != working.Name) return false;
            if (original.Xo != working.Xo) return false;
            if (original.Yo != working.Yo) return false;
            if (original.Zo != working.Zo) return false;
            if (original.Alfa != working.Alfa) return false;
            if (original.Beta != working.Beta) return false;
            if (original.Len != working.Len) return false;
            if (original.Width != working.Width) return false;
            if (original.StepL != working.StepL) return false;
            
            return true;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container before the base form.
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
        /// Besides layout, wires FormClosing to Form_Closing and Load to the Config overload that
        /// adds the custom buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSetupACScheme));
            this.stGrid = new StandardGrid();
            this.SuspendLayout();
            // 
            // stGrid
            // 
            resources.ApplyResources(this.stGrid, "stGrid");
            this.stGrid.Name = "stGrid";
            this.stGrid.ShowCancelEditButton = false;
            this.stGrid.ShowEditButtons = true;
            this.stGrid.ShowMoveButtons = false;
            this.stGrid.ShowOtherButtons = false;
            // 
            // DlgSetupACScheme
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.stGrid);
            this.IconOptions.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "DlgSetupACScheme";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.FormClosing += new FormClosingEventHandler(this.Form_Closing);
            this.Load += new EventHandler(this.Config);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
