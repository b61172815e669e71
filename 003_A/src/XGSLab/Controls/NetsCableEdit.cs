/*
 * A DevExpress grid control for editing cable rows and for deriving, in mlCablePorts, the ports
 * those cables have. The caller sets DataSource to a List of VWN and then calls Initialize.
 * Initialize loads the library tables, sets captions and the description lookup, and caches the
 * list. An edit to a row's IDItem rebuilds the whole port list from all rows, reusing ports stored
 * in the project context; X and Z edits change existing ports in place. Navigator buttons, wired
 * at Load, dispatch to virtual record actions. Remove and duplicate work on the cached list
 * through the focused row handle, and several actions raise OnClickGrid.
 */
using A;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;
using System.ComponentModel;
using PRIROBEXLibrary;
using XGSLabData.db;
using XGSLabGlobals;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using ValvoZa;

namespace XGSLab.Controls
{
    public partial class NetsCableEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Supplies the translator, language, settings and project context the other methods use.
        /// It is set only by Initialize, so it stays null until then.
        /// </summary>
        IApplication moApp;

        /// <summary>
        /// Ports derived from every row by UpdatePorts, and readable by callers after edits. An
        /// IDItem edit clears and refills it; an X or Z edit changes its entries in place.
        /// </summary>
        public List<SP> mlCablePorts = new List<SP>();

        /// <summary>
        /// CustomAction calls this for every custom navigator button, after its own handling,
        /// including buttons this control does not handle itself.
        /// </summary>
        public NavigatorButtonClickEventHandler OnCustomButton;
        
        /// <summary>
        /// Becomes true after a cell edit or a duplicate. Initialize sets it back to false.
        /// </summary>
        public bool ValueChanged
        {
            get { return bValueChanged; }
        }
       
        PRIROBEXLibrary.Enums.ProjectUnits mUnit;
        int miNCables = 0;

        /// <summary>
        /// The public field behind ValueChanged, so callers can also reset it directly.
        /// </summary>
        public bool bValueChanged = false;
        private object _dataSource;
        [AttributeProvider(typeof(IListSource))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Indicates the source of data for the control.")]
        [System.ComponentModel.Category("Data")]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // The value goes straight to the grid, so it takes the place of the designer's
                // bsCableConfig binding. PropertyChanged is then raised for DataSource.
                _dataSource = value;
                gcCables.DataSource = _dataSource;
                gcCables.RefreshDataSource();
                this.OnPropertyChanged("DataSource");
            }
        }

        /// <summary>
        /// Raised after cell edits, focus changes, removals and duplicates. The sender is the grid
        /// view for grid events and this control for navigator actions.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public EventHandler OnClickGrid;
        /// <summary>
        /// After Initialize this is the same list object as DataSource. Changes made here by
        /// RemoveRecord and DuplicateRecord therefore show in the grid once it refreshes.
        /// </summary>
        private List<VWN> mlCableConfig = new List<VWN>();

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        public NetsCableEdit()
        {
            InitializeComponent();
            gvCables.OptionsBehavior.AutoPopulateColumns = true;
        }
        
        /// <summary>
        /// DataSource must already hold a List of VWN. It is cached here for the
        /// remove and duplicate actions.
        /// </summary>
        public void Initialize(IApplication aoApp, bool bCableDescrFav = false)
        {
            // The Units setting text must name a ProjectUnits member, because Enum.Parse throws
            // otherwise. RefreshColumn reads mUnit to pick the unit for the X and Z columns.
            mUnit = (PRIROBEXLibrary.Enums.ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), aoApp.Settings.Units);

            moApp = aoApp;
            if (moApp == null) return;
            moApp.Translator.Translate(this);
            // Fills the Local collections of these library tables. UpdatePorts looks cables up in
            // LibCables.Local, so this must run before any description edit.
            moApp.Project.ctx.LibConductors.Load();
            moApp.Project.ctx.LibCables.Load();
            moApp.Project.ctx.LibLines.Load();

            // Needs moApp and mUnit, which are set above. It finds the Code, IDItem, X and Z
            // columns by field name.
            RefreshColumn();
          
            DevExpress.XtraGrid.Columns.GridColumn column = null;
            column = A.VR.O(gvCables, "IDItem");
            // If no column is found, the IDItem column keeps the editor set in the designer.
            if (column != null)
            {
                // With bCableDescrFav, only library cables marked Favorite are offered. Either way
                // the cell shows the Description and stores the cable ID.
                if (bCableDescrFav)
                    column.ColumnEdit = getRepositoryLookupCombo<LibCables>(
                        aoApp.Project.ctx.LibCables.Where(x => x.Favorite == true).ToList(), "Description", "ID", moApp);
                else
                    column.ColumnEdit = getRepositoryLookupCombo<LibCables>(
                        aoApp.Project.ctx.LibCables.ToList(), "Description", "ID", moApp);
            }
            // The cast throws unless DataSource holds a List of VWN, so DataSource has to be set
            // before this call.
            mlCableConfig = (List<VWN>)DataSource;

            // The loading and column setup above do not count as a user change.
            bValueChanged = false;
        }

        private void gvCables_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Set before the row check, so any edit marks the control as changed.
            bValueChanged = true;
            VWN row = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetRow(e.RowHandle) as VWN;
            if (row == null) return;
            
            // Only IDItem, X and Z edits change the ports; other field names pass through
            // UpdatePorts with no effect.
            UpdatePorts(row, e.Column.FieldName);
            OnClickGrid?.Invoke(sender, e);
        }

        private void gvCables_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            OnClickGrid?.Invoke(sender, e);
        }

        /// <summary>
        /// Keeps mlCablePorts in step with the rows. A description change rebuilds the list from
        /// every row in DataSource; a position change moves the matching ports.
        /// </summary>
        private void UpdatePorts(VWN row, string sFieldname)
        {
            try
            {
                // iPort is shared across all rows, and each new port takes the next number. A
                // row's ports therefore follow the previous row's, which is why the whole list is
                // rebuilt.
                int iPort = 0;
                string sCode = "";
                LibCables lib;
                List<NetsCablePorts> mlCablePort = new List<NetsCablePorts>();
                bool bFoundCable = false;
                if (sFieldname == "IDItem")
                {
                    if (row != null)
                    {
                        mlCablePorts.Clear();

                        foreach (var item in DataSource as List<VWN>)
                        {
                            bFoundCable = false;
                            //find the library cable for the row
                            lib = moApp.Project.ctx.LibCables.Local.SingleOrDefault(x => x.ID == item.IDItem);
                            if (lib != null)
                            {
                                sCode = lib.Description;
                            }
                            //retrieve the ports for that cell
                            mlCablePort = moApp.Project.ctx.NetsCablePorts.Local
                                .Where(x => x.NetsCable.IDCell == item.IDCell && x.Cable == item.IDCable).ToList();
                            // Stored ports are reused only if the first one still refers to the
                            // row's library cable. Otherwise the row is treated as a changed cable
                            // type and gets new ports.
                            if (mlCablePort.Count() > 0)
                            {
                                bFoundCable = (mlCablePort.First().IDItem == item.IDItem);
                            }

                            if (mlCablePort.Count() > 0 && bFoundCable)
                            {
                                //the ports has been changed
                                foreach (var port in mlCablePort)
                                {
                                    iPort++;
                                    SP cableport = new SP();
                                    // Stored ports keep their stored order but are renumbered from
                                    // the running count.
                                    cableport.CopyFrom(port, iPort);

                                    mlCablePorts.Add(cableport);
                                }
                            }
                            else
                            {
                                //the cable type is changed
                                int nCables = lib != null ? lib.cndr_n : 1;
                                // The first port of this row; a port's slot in the stored list is
                                // its number less this one.
                                int iFirstPort = iPort + 1;
                                // A row with no library cable gets one conductor. Example: a cable
                                // with two conductors, a screen and an armour, after three earlier
                                // ports, gives iFirstPort 4. Its ports are then 4 Cable, 5 Screen,
                                // 6 Cable, 7 Screen and 8 Armour, in slots 0 to 4.
                                for (int i = 0; i < nCables; i++)
                                {
                                    //Add Cable port
                                    iPort++;

                                    SP port = new SP()
                                    {
                                        Code = sCode,
                                        Cable = item.IDCable,
                                        IDItem = item.IDItem,
                                        x = item.X,
                                        z = item.Z,
                                        Port = iPort,
                                        Part = XGSLabGlobals.Enums.CablePart.Cable.ToString(),
                                    };

                                    // A stored port lends PhaseIn, PhaseOut and Tag only when its
                                    // slot exists and holds the same part. Otherwise these are
                                    // left unset here.
                                    if (mlCablePort.Count() > iPort - iFirstPort)
                                    {
                                        //copy info
                                        if (mlCablePort[iPort - iFirstPort].Part == port.Part)
                                        {
                                            port.PhaseIn = mlCablePort[iPort - iFirstPort].PhaseIn;
                                            port.PhaseOut = mlCablePort[iPort - iFirstPort].PhaseOut;
                                            port.Tag = mlCablePort[iPort - iFirstPort].Tag;
                                        }
                                    }
                                    // Each cable port is added before its screen, so every screen
                                    // follows its own conductor. A screen is added when the
                                    // library cable has a non-zero screen material, insulation, R,
                                    // L or C.
                                    mlCablePorts.Add(port);

                                    //Add Screen port if screen is defined
                                    if (lib != null && 
                                        !((lib.scrn_material == null || lib.scrn_material == 0) && lib.scrn_insulation == 0 &&
                                        (lib.scrn_r == 0 && lib.scrn_l == 0 && lib.scrn_c == 0)))
                                    {
                                        //Add Screen
                                        iPort++;

                                        port = new SP()
                                        {
                                            Code = sCode,
                                            Cable = item.IDCable,
                                            IDItem = item.IDItem,
                                            x = item.X,
                                            z = item.Z,
                                            Port = iPort,
                                            Part = XGSLabGlobals.Enums.CablePart.Screen.ToString(),
                                        };

                                        // Each screen takes its settings from the stored port in its
                                        // own slot, as the cable ports do.
                                        if (mlCablePort.Count() > iPort - iFirstPort)
                                        {
                                            //copy info
                                            if (mlCablePort[iPort - iFirstPort].Part == port.Part)
                                            {
                                                port.PhaseIn = mlCablePort[iPort - iFirstPort].PhaseIn;
                                                port.PhaseOut = mlCablePort[iPort - iFirstPort].PhaseOut;
                                                port.Tag = mlCablePort[iPort - iFirstPort].Tag;
                                            }
                                        }
                                        mlCablePorts.Add(port);
                                    }
                                }

                                //Add Armour port if armour is defined
                                if (lib != null && !((lib.armr_material == null || lib.armr_material == 0) && lib.armr_insulation == 0 &&
                                  (lib.armr_r == 0 && lib.armr_l == 0 && lib.armr_c == 0)))
                                {
                                    //Add Armour
                                    iPort++;
                                    // Each row gets at most one armour port, placed after all
                                    // conductors and screens. It is added when the library cable
                                    // has a non-zero armour material, insulation, R, L or C. Rows
                                    // without a library cable get neither screens nor armour.
                                    SP port = new SP()
                                    {
                                        Code = sCode,
                                        Cable = item.IDCable,
                                        IDItem = item.IDItem,
                                        x = item.X,
                                        z = item.Z,
                                        Port = iPort,
                                        Part = XGSLabGlobals.Enums.CablePart.Armour.ToString(),
                                    };
                                    // The armour takes its settings from the stored port in its own
                                    // slot, after every cable and screen port.
                                    if (mlCablePort.Count() > iPort - iFirstPort)
                                    {
                                        //copy info
                                        if (mlCablePort[iPort - iFirstPort].Part == port.Part)
                                        {
                                            port.PhaseIn = mlCablePort[iPort - iFirstPort].PhaseIn;
                                            port.PhaseOut = mlCablePort[iPort - iFirstPort].PhaseOut;
                                            port.Tag = mlCablePort[iPort - iFirstPort].Tag;
                                        }
                                    }
                                    mlCablePorts.Add(port);
                                }
                            }
                        }
                    }
                }
                else if (sFieldname == "X")
                {
                    // Ports are matched only by their Cable number against the edited row's
                    // IDCable, and each match takes the new X.
                    foreach (var port in mlCablePorts)
                    {
                        if (port.Cable == row.IDCable) port.x = row.X;
                    }
                }
                else if (sFieldname == "Z")
                {
                    foreach (var port in mlCablePorts)
                    {
                        // As for X, every port with the row's cable number takes the new Z.
                        if (port.Cable == row.IDCable) port.z = row.Z;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. mlCablePorts then keeps whatever had been
                // added before the failure.
                A.VL.O("Cannot update ports changing cable", ex, null);
            }
        }

        private void navData_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The designer hides the standard navigator buttons, so most clicks arrive here as
            // Custom and go to CustomAction.
            if (e.Button.ButtonType == NavigatorButtonType.Remove)
            {
                RemoveRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                AddRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.CancelEdit)
            {
                CancelRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.EndEdit)
            {
                SaveRecord(e);
            }
            if (e.Button.ButtonType == NavigatorButtonType.Custom)
            {
                CustomAction(e);
            }

        }
        public virtual void RefreshData()
        {
            gcCables.RefreshDataSource();
        }
        public virtual void RefreshData(NavigatorButtonClickEventArgs e)
        {
            // Only re-reads the grid's data source; mlCablePorts is not rebuilt.
            gcCables.RefreshDataSource();

        }
        /// <summary>
        /// Does nothing unless overridden. Both the Append button and the AddRecord tag lead here.
        /// </summary>
        public virtual void AddRecord(NavigatorButtonClickEventArgs e)
        {
        }

        public virtual void RemoveRecord(NavigatorButtonClickEventArgs e)
        {
            // The focused handle is taken as the row's index in mlCableConfig. A negative handle,
            // such as when no row is focused, does nothing.
            int iHandle = gvCables.FocusedRowHandle;
            if (iHandle >= 0)
            {
                VWN row = new VWN();
                row = mlCableConfig[iHandle];
                if (row != null)
                {
                    mlCableConfig.Remove(row);
                }

                gcCables.RefreshDataSource();
                OnClickGrid?.Invoke(this, e);
            }
        }
        public virtual void CancelRecord(NavigatorButtonClickEventArgs e)
        {
        }
        public virtual void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            // Reached from the EndEdit button.
            SaveChanges();
        }
        public virtual void DuplicateRecord(NavigatorButtonClickEventArgs e)
        {
            // Copies the focused row's fields into the row below it rather than inserting a new
            // row. Example: a focused row at handle 0 with IDCable 2 makes row 1 take IDCable 3
            // and the same item, X, Z and Zshown. On the last row nothing is copied.
            int iHandle = gvCables.FocusedRowHandle;
            if (iHandle >= 0)
            {
                VWN row = new VWN();
                VWN dupl = new VWN();
                row = mlCableConfig[iHandle];
                if (row != null)
                {
                    if (iHandle + 1 < mlCableConfig.Count())
                    {
                        dupl = mlCableConfig[iHandle + 1];
                        // A row with an empty Code is not copied, and the method returns before
                        // the refresh and OnClickGrid.
                        if (row.Code == "") return;
                        dupl.IDCable = row.IDCable + 1;
                        dupl.Code = row.Code;
                        dupl.IDItem = row.IDItem;
                        dupl.X = row.X;
                        dupl.Z = row.Z;
                        dupl.Zshown = row.Zshown;
                        // Focus moves to the copy, and the ports are then rebuilt just as after a
                        // description edit.
                        gvCables.FocusedRowHandle = iHandle + 1;

                        bValueChanged = true;
                        UpdatePorts(dupl, "IDItem");
                    }
                }
                gcCables.RefreshDataSource();
                OnClickGrid?.Invoke(this, e);
            }
        }
        private void AddButton()
        {
        }

        public void SaveChanges()
        {
            try
            {
                // Any exception from this call ends in a message box showing its text.
                A.YB.O(moApp, false);
            }
            catch (Exception ex)
            {
                // Errors from the database update are shown to the user.
                XtraMessageBox.Show(ex.Message);
            }
        }
        public void ShowErrorDb(Exception ex)
        {
        }
        public virtual void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // Custom buttons are told apart by their Tag text. The designer also sets Save and
            // Check, which are handled only through OnCustomButton.
            if (e.Button.Tag.ToString() == "Refresh")
            {
                RefreshData(e);
            }
            if (e.Button.Tag.ToString() == "Duplicate")
            {
                DuplicateRecord(e);
            }
            if (e.Button.Tag.ToString() == "AddRecord")
            {
                AddRecord(e);
            }
            if (e.Button.Tag.ToString() == "RemoveRecord")
            {
                RemoveRecord(e);
            }
            // Raised for every custom button, after any built-in action has run.
            if (OnCustomButton != null) OnCustomButton(this, e);

        }
        private void NetsCableEdit_Load(object sender, EventArgs e)
        {
            AddButton();
            // Subscribed here rather than in the designer, so navigator clicks are dispatched only
            // once the control has loaded.
            navData.ButtonClick += navData_ButtonClick;

        }


        private void gvPorts_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            (sender as DevExpress.XtraGrid.Views.Grid.GridView).ClearColumnErrors();
        }

        private void gvPorts_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // Ignore turns off the grid's own error handling for an invalid row.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }


        public void SetNCables(int iNCables)
        {
            miNCables = iNCables;
        }
        /// <summary>
        /// A drop-down editor over the given rows: shows their displayMember column and stores their
        /// valueMember in the cell.
        /// </summary>
        private static DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit getRepositoryLookupCombo<T>(List<T> rows, string displayMember, string valueMember, IApplication app)
        {
            // A new editor is built on each call, over the list passed in.
            var editor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            editor.DataSource = rows;
            // The drop-down shows only the display column, with its header text translated.
            editor.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(displayMember, app.Translator.Translate(displayMember)));
            editor.DisplayMember = displayMember;
            editor.ValueMember = valueMember;
            return editor;
        }

        private void RefreshColumn()
        {
            // Captions come from the language table; the Code column uses the "Cell" entry.
            gvCables.Columns.ColumnByFieldName("Code").Caption = moApp.Language.GetValue("Cell");
            gvCables.Columns.ColumnByFieldName("IDItem").Caption = moApp.Language.GetValue("Description");

            DevExpress.XtraGrid.Columns.GridColumn colX = gvCables.Columns.ColumnByFieldName("X");
            // The unit passed depends on whether the project units are mm. X and Z differ only in
            // the last argument.
            A.VR.O(colX, mUnit == PRIROBEXLibrary.Enums.ProjectUnits.mm ? A.EJ.meters : A.EJ.Length, 0d, 1d);
            colX.ToolTip = moApp.Language.GetValue("Distance from parent line");

            DevExpress.XtraGrid.Columns.GridColumn colZ = gvCables.Columns.ColumnByFieldName("Z");
            A.VR.O(colZ, mUnit == PRIROBEXLibrary.Enums.ProjectUnits.mm ? A.EJ.meters : A.EJ.Length, 0d, -1d);
            colZ.ToolTip = moApp.Language.GetValue("Distance from parent to the left");

            // Repaints the headers so the new captions and tooltips show.
            gvCables.InvalidateColumnHeaders();


        }
    }
}
