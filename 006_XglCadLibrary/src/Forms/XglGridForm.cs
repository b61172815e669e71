/*
 * Hosts a DevExpress grid and data navigator over the binding source and turns user actions into
 * virtual hooks for derived forms to fill in. Navigator clicks and Ctrl shortcuts both go through
 * nav_ButtonClick, which picks AddRecord, RemoveRecord, CancelRecord, SaveRecord or CustomAction
 * by button type; here those hooks do nothing. On load the form applies the draw box's language,
 * refreshes and sizes the columns. The context menu's delete asks for confirmation, then deletes
 * the selected DataRows. Helper methods let callers show, hide, add and caption columns by field
 * name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Data;
using System.Reflection;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Extensions;
using System.Linq;
using XglCadLibrary.Controls;

namespace XglCadLibrary.Forms
{
    public partial class XglGridForm : DevExpress.XtraEditors.XtraForm
    {
        #region attributes
        private string fsName = "";
        /// <summary>
        /// Supplies the language table for captions and the delete prompt; stays null with the
        /// parameterless constructor, and then both are skipped.
        /// </summary>
        protected XglDrawBox _drawbox = null;
        #endregion

        #region Construction & Destruction
        public XglGridForm()
        {
            InitializeComponent();
        }
        public XglGridForm(XglDrawBox drawbox)
        {
            InitializeComponent();

            _drawbox = drawbox;
        }
        #endregion

        #region eventos
        /// <summary>
        /// Hides the inherited Name, so code using an XglGridForm reference, InitializeComponent
        /// included, reads and writes fsName, while code using a Control reference sees the base
        /// value.
        /// </summary>
        public string Name
		{
            get
            {
                return fsName;
            }
            set
            {
                fsName= value;
            }
        }

        public GridView View
        {
            get
            {
                return gvData;
            }
        }

        public GridControl Grid
        {
            get
            {
                return gcData;
            }
        }
        
        private void onLoad(object sender, EventArgs e)
        {
            LoadFormInit();
        }

        /// <summary>
        /// Parameterless hook run at load; unlike RefreshData(e), which the refresh button calls,
        /// it repaints by default.
        /// </summary>
        protected virtual void RefreshData()
        {
            Refresh();
        }

        protected virtual void LoadFormInit()
        {
            if (_drawbox != null)
            {
                // Runs before RefreshData so language-driven captions are in place before the data
                // is shown.
                _drawbox.Language?.SelectLanguage(this);
            }
            RefreshData();

            // Drops the designer's Control back colour on the navigator so it takes the skin's
            // look.
            navData.Appearance.Options.UseBackColor = false;
            // Sized after RefreshData so the column widths fit the loaded values.
            gvData.BestFitColumns();
        }

        /// <summary>
        /// Wired to both the grid control and its view; Ctrl+A selects every row, which works
        /// because the view allows multi-select.
        /// </summary>
        private void gcData_keyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A)
            {
                if (e.Control)
                {
                    ((GridView)(((GridControl)(gcData)).MainView)).SelectAll();
                }
            }
        }
        /// <summary>
        /// For each visible column whose FieldName matches a property of T of type double, shows
        /// three decimals, so 2.5 displays as 2.500; other columns are left alone. SingleOrDefault
        /// throws if T exposes two properties with the same name.
        /// </summary>
        public void InitializeGrid<T>(GridView gv)
        {
            IList<PropertyInfo> properties = typeof(T).GetProperties();
            foreach (GridColumn column in gv.Columns)
            {
                if (column.Visible)
                {
                    System.Reflection.PropertyInfo pi = properties.SingleOrDefault(p => p.Name == column.FieldName);
                    if (pi != null)
                    {
                        if (pi.PropertyType == typeof(double))
                        {
                            column.DisplayFormat.FormatString = "n3";
                            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            column.AppearanceCell.Options.UseBackColor = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Forces black text in every column, visible or not, overriding the view's row colour.
        /// </summary>
        public void InitColors(GridView gv)
        {
            foreach (GridColumn c in gv.Columns)
            {
                c.AppearanceCell.Options.UseForeColor = true;
                c.AppearanceCell.ForeColor = Color.Black;
            }
        }
		#endregion

		#region Metodos privados
		public void ShowMoveButtons(bool show = true)
		{
			navData.Buttons.First.Visible = show;
			navData.Buttons.Last.Visible = show;
			navData.Buttons.Next.Visible = show;
			navData.Buttons.Prev.Visible = show;
		}
        /// <summary>
        /// Hides or shows the add, save and remove buttons; EnableEditButtons leaves them visible
        /// but greyed out.
        /// </summary>
        public void ShowEditButtons(bool show = true)
        {
            navData.Buttons.Append.Visible = show;
            navData.Buttons.EndEdit.Visible = show;
            navData.Buttons.Remove.Visible = show;
        }
        public void ShowOtherButtons(bool show = true)
        {
            for (int i = 0; i < navData.Buttons.CustomButtons.Count; i++)
            {
                navData.Buttons.CustomButtons[i].Visible = show;
            }
        }
        /// <summary>
        /// Matches on the Tag given to each custom button in the designer, such as "refresh",
        /// "save" or "zoom".
        /// </summary>
        public void ShowOtherButtons(string name, bool show = true)
        {
            for (int i = 0; i < navData.Buttons.CustomButtons.Count; i++)
            {
                if(navData.Buttons.CustomButtons[i].Tag.ToString() == name)
                {
                    navData.Buttons.CustomButtons[i].Visible = show;
                }
            }
        }
        public void EnableEditButtons(bool enable = true)
		{
			navData.Buttons.Append.Enabled = enable;
			navData.Buttons.EndEdit.Enabled = enable;
			navData.Buttons.Remove.Enabled = enable;
		}
		public void ShowGrid(bool show = true)
		{
			gcData.Visible = show;
		}
		#endregion

		#region Nav events
		/// <summary>
		/// Single dispatch point for navigator clicks and keyboard shortcuts; a button type with no
		/// branch, such as movement, does nothing here and keeps the navigator's own handling.
		/// </summary>
		public void nav_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                RemoveRecord(e);
            }
            else if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                AddRecord(e);
            }
            else if (e.Button.ButtonType == NavigatorButtonType.CancelEdit)
            {
                CancelRecord(e);
            }
            else if (e.Button.ButtonType == NavigatorButtonType.EndEdit)
            {
                SaveRecord(e);
            }
            else if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                CustomAction(e);
            }
        }

        /// <summary>
        /// "refresh" goes to RefreshData(e), not the parameterless overload, and "save" goes to the
        /// same SaveRecord as the end-edit button; other tags, such as "zoom", are left to
        /// overrides.
        /// </summary>
        public virtual void CustomAction(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
            if(e.Button.Tag.ToString() == "refresh")
			{
                RefreshData(e);
            }
            if (e.Button.Tag.ToString() == "save")
            {
                SaveRecord(e);
            }
        }
        
        private void Pset_CreateAreaEvent(object sender, CreateAreaEventArgs e)
        {
        }

        public virtual void RefreshData(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }
		public virtual void AddRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }
        public virtual void RemoveRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }
        public virtual void CancelRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }
        public virtual void SaveRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }
        public virtual void DuplicateRecord(DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }
        #endregion

        #region Form Events
        /// <summary>
        /// Builds click arguments for the navigator's own buttons so Ctrl+S, Ctrl+N, Ctrl+D and
        /// Ctrl+Z take the same path as a click.
        /// </summary>
        private void onFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                    nav_ButtonClick(sender, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(navData.Buttons.EndEdit));   //SaveClick
                }
            }
            if ((e.Control) && (e.KeyCode == Keys.N)) // New
            {
                nav_ButtonClick(sender, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(navData.Buttons.Append));  //OnAddClick           
            }            
            if (e.Control)
            {
                if (e.KeyCode == Keys.D )
                {
                    nav_ButtonClick(sender, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(navData.Buttons.Remove));  //OnDeleteClick                
                }
            }
            if (e.Control && (e.KeyCode == Keys.Z))
            {
                nav_ButtonClick(sender, new DevExpress.XtraEditors.NavigatorButtonClickEventArgs(navData.Buttons.CancelEdit));  //OnCancelClick
            }
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    ((GridView)(gvData)).SelectAll();
                }
            }

            // Called for every key, shortcut or not, after the built-in handling.
            CustomKeyDown(sender, e);
        }

		/// <summary>
		/// Prompt text comes from language entry "127", empty when there is no draw box or
		/// language; nothing is deleted unless the user confirms.
		/// </summary>
		public virtual void DeleteSelection()
		{
			string lsMsg = _drawbox?.Language?.RetString("127") ?? "";
			if (!XglMessageWin.Confirm(this, lsMsg))
				return;

			removeSelectedRows(this.View);
		}

		/// <summary>
		/// Does nothing with no view or no selection. Rows are gathered first because deleting can
		/// change which handles are selected; with handles 2 and 5 selected the array holds those
		/// two rows before either is deleted.
		/// </summary>
		private void removeSelectedRows(GridView view)
		{
			if (view == null || view.SelectedRowsCount == 0)
				return;
			DataRow[] rows = new DataRow[view.SelectedRowsCount];
			for (int i = 0; i < view.SelectedRowsCount; i++)
			{
				// GetDataRow returns null when the source is not a DataTable, and the
				// null-conditional Delete below then skips that entry.
				rows[i] = view.GetDataRow(view.GetSelectedRows()[i]);
			}
			// Batches view updates while deleting; finally ensures EndSort runs even if a Delete
			// throws.
			view.BeginSort();
			try
			{
				rows.ForEach(row => row?.Delete());
			}
			finally
			{
				view.EndSort();
			}
		}

		public virtual void CustomKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void onGridContextMenu(object sender, CancelEventArgs e)
        {
        }
		#endregion

		#region ContextMenu Options
		private void onDeleteItemClick(object sender, EventArgs e)
        {
            DeleteSelection();
        }      

        /// <summary>
        /// Copies the view's selected rows to the clipboard.
        /// </summary>
        private void onCopyItemClick(object sender, EventArgs e)
        {  
            gvData.CopyToClipboard();
        }
        #endregion
        
        #region GridFied generics
        /// <summary>
        /// Changes visibility only; columns stay in the collection and can be shown again by field
        /// name.
        /// </summary>
        public void HideAllFields()
        {
            View.Columns.ForEach(oColumn => oColumn.Visible = false);
        }
        public void ShowAllFields()
        {
            View.Columns.ForEach(oColumn => oColumn.Visible = true);
        }

        /// <summary>
        /// Looks up by FieldName, not column Name; an unknown field is ignored.
        /// </summary>
        public void HideField(string asFieldName)
        {
            DevExpress.XtraGrid.Columns.GridColumn Lo_GridColumn = View.Columns.FirstOrDefault(x => x.FieldName == asFieldName);
            if (Lo_GridColumn != null)
            {
                Lo_GridColumn.Visible = false;
            }
        }
        /// <summary>
        /// An empty caption keeps the current one and -1 keeps the current position; an unknown
        /// field is ignored.
        /// </summary>
        public void ShowField(string asFieldName, string asCaption = "", int aiVisibleOrder = -1)
        {
            DevExpress.XtraGrid.Columns.GridColumn Lo_GridColumn = View.Columns.FirstOrDefault(x => x.FieldName == asFieldName);
            if (Lo_GridColumn != null)
            {
                Lo_GridColumn.Visible = true;
                if (asCaption != "")
                {
                    Lo_GridColumn.Caption = asCaption;
                }
                if (aiVisibleOrder > -1)
                {
                    Lo_GridColumn.VisibleIndex = aiVisibleOrder;
                }
            }
        }
        /// <summary>
        /// Returns null when no column has that field name; the first match wins if several share
        /// it.
        /// </summary>
        public GridColumn GetColumnByName(string asFieldName)
        {
            return View.Columns.FirstOrDefault(x => x.FieldName == asFieldName);
        }
        /// <summary>
        /// Creates a visible column named after the field if none exists, so repeated calls never
        /// add duplicates; otherwise it re-shows the existing column, applying caption and position
        /// as ShowField does.
        /// </summary>
        public void AddField(string asFieldName, string asCaption = "", int aiVisibleOrder = -1)
        {
            GridColumn Lo_GridColumn = GetColumnByName(asFieldName);
            if (Lo_GridColumn == null)
            {
                Lo_GridColumn = new GridColumn()
                {
                    Name = asFieldName,
                    FieldName = asFieldName,
                    Visible = true
                };
                if (asCaption != "")
                {
                    Lo_GridColumn.Caption = asCaption;
                }
                if (aiVisibleOrder > -1)
                {
                    Lo_GridColumn.VisibleIndex = aiVisibleOrder;
                }
                View.Columns.Add(Lo_GridColumn);
            }
            else
            {
                Lo_GridColumn.Visible = true;
                if (asCaption !="") 
                {
                    Lo_GridColumn.Caption = asCaption;
                }
                if (aiVisibleOrder > -1)
                {
                    Lo_GridColumn.VisibleIndex = aiVisibleOrder;
                }
            }
        }
        /// <summary>
        /// Switches in-cell editing on or off for the whole view; the navigator's edit buttons are
        /// handled separately.
        /// </summary>
        public void EditableGrid(bool abEdit = true)
        {
            this.View.OptionsBehavior.Editable = abEdit;
        }
        #endregion
    }
}
