/*
 * Shows the links of a hybrid net as rows in a grid bound to a List of A.HybridLineLink, and
 * builds from those rows the list of ports in mlHybridPorts. Initialize must run after DataSource
 * is set: it translates the control, fills the type combo, formats columns, loads the cable, line
 * and conductor libraries into the context, and keeps the bound list for the navigator actions.
 * Grid events record the current row and its library type. A cell change or a library pick passes
 * the row to UpdatePorts, which either rebuilds every port from saved NetsHybridPorts or library
 * data, or moves the x and z of one link's ports. Navigator buttons go to the refresh, duplicate
 * and cancel actions and are then handed to OnCustomButton, and OnClickGrid tells the host about
 * each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using XGSLabData;
using XGSLabData.db;
using DevExpress.XtraEditors;
using XGSLab;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using PRIROBEXLibrary;
using PRIROBEXLibrary.Enums;
using DevExpress.XtraGrid.Views.Grid;

namespace XGSLab.Controls
{
    public partial class NetsHybridEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Application context for library lookups, translation, saving and the picker dialog.
        /// Members that use it need Initialize to have run with a non-null application.
        /// </summary>
        A.IApplication moApp;
        /// <summary>
        /// Public delegate field, not an event. CustomAction invokes it after its own handling for
        /// every custom navigator button, including buttons whose tag it does not handle.
        /// </summary>
        public NavigatorButtonClickEventHandler OnCustomButton;
        /// <summary>
        /// Ports built from all bound rows. UpdatePorts clears and rebuilds it when an item
        /// changes, and edits x or z in place when a coordinate changes.
        /// </summary>
        public List < A.ZP > mlHybridPorts = new List<A.ZP>();
        ProjectUnits mUnit;
        /// <summary>
        /// Row last clicked, focused or edited. f_OnApplyLibEdit writes the picked item into this
        /// object.
        /// </summary>
        A.HybridLineLink mHybridConfig;
        /// <summary>
        /// After Initialize this is the same list object as DataSource, so removing from it also
        /// removes the row from what the grid shows.
        /// </summary>
        List<A.HybridLineLink> mlHybridConfig = new List<A.HybridLineLink>();
        /// <summary>
        /// Library type of the current row, or None when no row is found. It is handed to the
        /// picker dialog.
        /// </summary>
        public XGSLabGlobals.Enums.CondLib mLibType;
        private int miNLinks;
        /// <summary>
        /// Source for the type combo. The key is the Type value stored in a row and the value is
        /// the translated caption.
        /// </summary>
        List<KeyValuePair<int, string>> mlType = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Flag passed to the picker dialog and, from f_OnApplyLibEdit, to UpdatePorts.
        /// </summary>
        public bool mbHybridDescrFav;
        /// <summary>
        /// Set by any committed cell edit and by DuplicateRecord. Cleared at the end of Initialize.
        /// </summary>
        public bool bValueChanged;

           public NetsHybridEdit()
            {
                InitializeComponent();
                // The grid creates columns from the data source only while the view has none, and
                // the designer already adds eight.
                gvHybrid.OptionsBehavior.AutoPopulateColumns = true;
            }

        /// <summary>
        /// Read-only view of bValueChanged, so a host can tell whether the user has edited since
        /// Initialize.
        /// </summary>
        public bool ValueChanged
        { get { return bValueChanged; } }


        private object _dataSource;

        [
        Category("Data"),
        Description("Indicates the source of data for the control."),
        RefreshProperties(RefreshProperties.Repaint),
        AttributeProvider(typeof(System.ComponentModel.IListSource))
        ]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // The given object is bound to the grid directly, in place of the designer's
                // bsHybridConfig. Initialize later casts it to a List of A.HybridLineLink, so any
                // other type leaves that list null.
                _dataSource = value;
                gcHybrid.DataSource = _dataSource;
                gcHybrid.RefreshDataSource();
                // Raised with a fixed property key only after the grid shows the new data.
                OnPropertyChanged(A.GDN.O(231758));
            }
        }

        #region ---- Properties ---- 

        #region ---- DataSource ----

        #endregion

        #endregion


        #region ---- Events ----
        protected void OnPropertyChanged(string name)
        {
            // The handler is copied to a local first, so a subscriber that leaves between the null
            // check and the call cannot cause a call on null.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region ---- Methods ---- 

        public void Initialize(A.IApplication aoApp,  bool bHybridDescrFav=false)
        {
            // The unit name in settings must match a ProjectUnits member exactly, or Enum.Parse
            // throws. This line reads aoApp before the null check below, so aoApp must be
            // non-null.
            mUnit = (ProjectUnits)Enum.Parse(typeof(PRIROBEXLibrary.Enums.ProjectUnits), aoApp.Settings.FN);

            moApp = aoApp;
            mbHybridDescrFav = bHybridDescrFav;

            if (moApp == null)
                return;

            // Translation runs before PopulateCombo and RefreshColumn, which both read captions
            // from the translator.
            moApp.Translator.Translate(this);
            PopulateCombo();
            RefreshColumn();


            // Load brings each library table into the context's Local view. UpdatePorts searches
            // those Local views without querying again.
            moApp.Project.ctx.LibCables.Load();
            moApp.Project.ctx.LibLines.Load();
            moApp.Project.ctx.LibConductors.Load();
            // The row list is cast from DataSource, so DataSource has to be set to a List of A.HybridLineLink
            // before Initialize is called. Otherwise the list is null here.
            mlHybridConfig = (List<A.HybridLineLink>)DataSource;
            // Cleared last so that the setup above is not counted as a user change.
            bValueChanged = false;

        }

        /// <summary>
        /// Chooses its work from sFieldname: an item change rebuilds all ports, and an X or Z
        /// change updates coordinates. Any other field name does nothing.
        /// </summary>
        private void UpdatePorts(A.HybridLineLink row, string sFieldname, bool bHybridDescrFav = false)
        {
            try
            {
                var iiCode = 0;
                string sCode = "";
                LibCables LibCable = null;
                LibLines LibLine = null;
                LibConductors LibConductors = null;

                List<NetsHybridPorts> lNHPort = new List<NetsHybridPorts>();
                bool bExist;

                // Only the field name of colIDItem in the designer triggers a rebuild. Here the
                // row only has to be non-null, because every bound row is processed, not just this
                // one.
                if (sFieldname == A.GDN.O(231779))
                {
                    #region ---- Insert Port ----
                    if (row != null)
                    {
                        mlHybridPorts.Clear();
                        // iiCode is shared across rows, so ports are numbered from 1 across the
                        // whole list in row order. Example: a conductor row followed by a line row
                        // gives ports 1 and 2.
                        foreach (var item in DataSource as List<A.HybridLineLink>)
                        {
                            // Reset for each row, so a match on a previous row never carries over.
                            bExist = false;
                            #region ---- Mod 2013-12-03  LibCable ----

                            if (item.Type == (int)XGSLabGlobals.Enums.CondLib.Cable)
                            {
                                LibCable = moApp.Project.ctx.LibCables.Local.SingleOrDefault(x => x.ID == item.IDItem);
                                if (LibCable != null)
                                    sCode = LibCable.Description;
                                // Saved ports for the same cell and the same link number, taken
                                // from the context's Local view.
                                lNHPort = moApp.Project.ctx.NetsHybridPorts.Local.Where(x => x.NetsHybrid.IDCell == item.IDCell && x.Link == item.IDLink).ToList();
                                if (lNHPort.Count() > 0)
                                    bExist = lNHPort.First().IDItem == item.IDItem;

                                if ((lNHPort.Count() > 0) & (bExist))
                                {
                                    foreach (var NHport in lNHPort)
                                    {
                                        // Reused ports are renumbered from the running counter,
                                        // not kept at their saved numbers.
                                        iiCode++;
                                        var Code = new A.ZP();
                                        Code.CopyFrom(NHport, moApp.VN, iiCode);
                                        mlHybridPorts.Add(Code);
                                    }
                                }
                                else
                                {
                                    // When no saved ports match this link and item, one conductor
                                    // port is built per cable core, and a missing library cable
                                    // still yields one port. Each core is followed by its own
                                    // screen port when the cable has one, so with three cores and
                                    // a screen the ports run 1 conductor, 2 screen, 3 conductor, 4
                                    // screen, 5 conductor, 6 screen. A port's slot in the saved
                                    // list is its number less the link's first, iiFirst.
                                    var iiFirst = iiCode + 1;
                                    // One pass per cable core from the library, or a single pass
                                    // when the cable is not found.
                                    for (int ii = 0; ii < (LibCable != null ? LibCable.cndr_n : 1); ii++)
                                    {
                                        iiCode++;
                                        var Code = new A.ZP();
                                        Code.Code = sCode;
                                        Code.IDItem = item.IDItem;
                                        Code.Type = item.Type;
                                        Code.Link = item.IDLink;
                                        Code.x = item.X;
                                        Code.z = item.Z;
                                        Code.Port = iiCode;
                                        Code.Part = XGSLabGlobals.Enums.CablePart.ConductorBraid.ToString();
                                        if (lNHPort.Count() > iiCode - iiFirst)
                                        {
                                            // Phases and tag are copied from the saved port in the
                                            // same slot only if it is the same part type. With a
                                            // changed cable the copy is best effort and gives up
                                            // when the part order differs.
                                            if (lNHPort[iiCode - iiFirst].Part == Code.Part)
                                            {
                                                Code.PhaseIn = lNHPort[iiCode - iiFirst].PhaseIn;
                                                Code.PhaseOut = lNHPort[iiCode - iiFirst].PhaseOut;
                                                Code.Tag = lNHPort[iiCode - iiFirst].Tag;
                                            }
                                        }
                                        mlHybridPorts.Add(Code);
                                        if (LibCable != null)
                                        {
                                            // A screen port follows a core when the screen
                                            // material is set or any of the screen's insulation,
                                            // r, l or c values is non-zero.
                                            if ((LibCable.scrn_material == null || LibCable.scrn_material == 0) && (LibCable.scrn_insulation == 0 && LibCable.scrn_r == 0 && LibCable.scrn_l == 0 && LibCable.scrn_c == 0))
                                            { }
                                            else
                                            {
                                                iiCode++;
                                                var Codescrn = new A.ZP();
                                                Codescrn.IDItem = item.IDItem;
                                                Codescrn.Type = item.Type;
                                                Codescrn.Code = sCode;
                                                Codescrn.Link = item.IDLink;
                                                Codescrn.x = item.X;
                                                Codescrn.z = item.Z;
                                                Codescrn.Port = iiCode;
                                                Codescrn.Part = XGSLabGlobals.Enums.CablePart.LongitudinalScreen.ToString();
                                                // The screen takes its saved values from the saved
                                                // port in its slot, and only when that port is a
                                                // longitudinal screen.
                                                if (lNHPort.Count() > iiCode - iiFirst)
                                                {
                                                    if (lNHPort[iiCode - iiFirst].Part == Codescrn.Part)
                                                    {
                                                        Codescrn.PhaseIn = lNHPort[iiCode - iiFirst].PhaseIn;
                                                        Codescrn.PhaseOut = lNHPort[iiCode - iiFirst].PhaseOut;
                                                        Codescrn.Tag = lNHPort[iiCode - iiFirst].Tag;
                                                    }
                                                }
                                                mlHybridPorts.Add(Codescrn);
                                            }

                                        };

                                    }
                                    // One armour port follows all cores, under the same rule on
                                    // the armour values. Example: three cores with screens use
                                    // slots 0 to 5, so the armour takes slot 6 of the saved list.
                                    if (LibCable == null || (LibCable.armr_material == null || LibCable.armr_material == 0) && (LibCable.armr_insulation == 0 && LibCable.armr_r == 0 && LibCable.armr_l == 0 && LibCable.armr_c == 0))
                                    { }
                                    else
                                    {
                                        iiCode++;
                                        var CodeArmr = new A.ZP();
                                        CodeArmr.IDItem = item.IDItem;
                                        CodeArmr.Type = item.Type;
                                        CodeArmr.Code = sCode;
                                        CodeArmr.Link = item.IDLink;
                                        CodeArmr.x = item.X;
                                        CodeArmr.z = item.Z;
                                        CodeArmr.Port = iiCode;
                                        CodeArmr.Part = XGSLabGlobals.Enums.CablePart.TransversalScreen.ToString();
                                        // The armour takes its saved values from the saved port in
                                        // its slot, and only when that port is a transversal screen.
                                        if (lNHPort.Count() > iiCode - iiFirst)
                                        {
                                            if (lNHPort[iiCode - iiFirst].Part == CodeArmr.Part)
                                            {
                                                CodeArmr.PhaseIn = lNHPort[iiCode - iiFirst].PhaseIn;
                                                CodeArmr.PhaseOut = lNHPort[iiCode - iiFirst].PhaseOut;
                                                CodeArmr.Tag = lNHPort[iiCode - iiFirst].Tag;
                                            }
                                        }
                                        mlHybridPorts.Add(CodeArmr);
                                    }
                                }
                            }

                        #endregion
                            #region ---- Mod 2013-12-03  LibWire ----

                            else if (item.Type == (int)XGSLabGlobals.Enums.CondLib.Conductor)
                            {
                                LibConductors = moApp.Project.ctx.LibConductors.Local.SingleOrDefault(x => x.ID == item.IDItem);
                                // A conductor always takes exactly one port, and its number is
                                // counted before the library lookup.
                                iiCode++;
                                if (LibConductors != null)
                                    sCode = LibConductors.Description;
                                lNHPort = moApp.Project.ctx.NetsHybridPorts.Local.Where(x => x.NetsHybrid.IDCell == item.IDCell && x.Link == item.IDLink).ToList();
                                if (lNHPort.Count() > 0)
                                    bExist = lNHPort.First().IDItem == item.IDItem;

                                if ((lNHPort.Count() > 0) & (bExist))
                                {
                                    var Code = new A.ZP();
                                    Code.CopyFrom(lNHPort.First(), moApp.VN, iiCode);
                                    mlHybridPorts.Add(Code);
                                }
                                else
                                {
                                    var Code = new A.ZP
                                    {
                                        IDItem = item.IDItem,
                                        Type = item.Type,
                                        Code = sCode,
                                        Link = item.IDLink,
                                        x = item.X,
                                        z = item.Z,
                                        Port = iiCode,
                                        Part = ""
                                    };
                                    // Even when the item has changed, the phases and tag of the
                                    // first saved port on this link are kept.
                                    if (lNHPort.Count() > 0)
                                    {
                                        Code.PhaseIn = lNHPort[0].PhaseIn;
                                        Code.PhaseOut = lNHPort[0].PhaseOut;
                                        Code.Tag = lNHPort[0].Tag;
                                    }
                                    mlHybridPorts.Add(Code);
                                }
                            }

                        #endregion

                            #region ---- Mod 2013-12-03  LibLine ----

                            else if (item.Type == (int)XGSLabGlobals.Enums.CondLib.Line)
                            {
                                LibLine = moApp.Project.ctx.LibLines.Local.SingleOrDefault(x => x.ID == item.IDItem);
                                // Lines follow the same one-port rules as conductors.
                                iiCode++;
                                if (LibLine != null)
                                    sCode = LibLine.Description;
                                lNHPort = moApp.Project.ctx.NetsHybridPorts.Local.Where(x => x.NetsHybrid.IDCell == item.IDCell && x.Link == item.IDLink).ToList();
                                if (lNHPort.Count() > 0)
                                    bExist = lNHPort.First().IDItem == item.IDItem;

                                if ((lNHPort.Count() > 0) & (bExist))
                                {
                                    var Code = new A.ZP();
                                    Code.CopyFrom(lNHPort.First(), moApp.VN, iiCode);
                                    mlHybridPorts.Add(Code);
                                }
                                else
                                {
                                    var Code = new A.ZP
                                    {
                                        IDItem = item.IDItem,
                                        Type = item.Type,
                                        Code = sCode,
                                        Link = item.IDLink,
                                        x = item.X,
                                        z = item.Z,
                                        Port = iiCode,
                                        Part = ""
                                    };
                                    if (lNHPort.Count() > 0)
                                    {
                                        Code.PhaseIn = lNHPort[0].PhaseIn;
                                        Code.PhaseOut = lNHPort[0].PhaseOut;
                                        Code.Tag = lNHPort[0].Tag;
                                    }
                                    mlHybridPorts.Add(Code);
                                }
                            }
                        }

                        #endregion
                    }

                    #endregion

                }
              
                // An X edit (colX's field name) moves only the ports of the edited row's link.
                // Ports are not rebuilt, so their numbering, phases and tags stay as they are.
                if (sFieldname == A.GDN.O(61376))
                {
                    #region ---- X ----
                    foreach (XGSLabData.db.NetsHybridPorts nhp in mlHybridPorts)
                    {
                        if (nhp.Link == row.IDLink)
                        {
                            nhp.x = row.X;
                        }
                    }
                    #endregion
                }

                // A Z edit (colZ's field name) works the same way on z.
                if (sFieldname == A.GDN.O(71285))
                {
                    #region ---- Z ----

                    foreach (XGSLabData.db.NetsHybridPorts nhp in mlHybridPorts)
                    {
                        if (nhp.Link == row.IDLink)
                        {
                            nhp.z = row.Z;
                        }
                    }
                    
                    #endregion
                }

            }
            catch (Exception ex)
            {
                // Any error is passed to A.VL.O with a fixed key and is not rethrown, so
                // mlHybridPorts can be left partly rebuilt.
                A.VL.O(A.GDN.O(231792), ex);
            }
        }

        /// <summary>
        /// Subscribed in NetsCableEdit_Load. The designer hides every standard navigator button, so
        /// clicks arrive through the Custom branch.
        /// </summary>
        private void navData_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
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
        public virtual void RefreshData()
        {
            gcHybrid.RefreshDataSource();
        }
        public virtual void RefreshData(NavigatorButtonClickEventArgs e)
        {
            gcHybrid.RefreshDataSource();
        }
        /// <summary>
        /// Does nothing unless a derived control overrides it. The AddButton tag leads here.
        /// </summary>
        public virtual void AddRecord(NavigatorButtonClickEventArgs e)
        {
        }
        /// <summary>
        /// Does nothing unless a derived control overrides it.
        /// </summary>
        public virtual void RemoveRecord(NavigatorButtonClickEventArgs e)
        {
        }
        public virtual void CancelRecord(NavigatorButtonClickEventArgs e)
        {
            // The focused row handle is used as an index into the list. This holds only while the
            // grid shows rows in list order, with no sorting or filtering.
            int rw = ((GridView)gvHybrid).FocusedRowHandle;
            // A negative handle, meaning no data row is focused, does nothing.
            if (rw >= 0)
            {
                var mHybridConfig = new A.HybridLineLink();
                mHybridConfig = mlHybridConfig[rw];
                    if (mHybridConfig != null)
                    {
                        // The row is removed from the bound list itself, so it disappears from
                        // DataSource too.
                        var tesourvpo = mlHybridConfig.Remove(mHybridConfig);
                    }
                    gcHybrid.RefreshDataSource();
                    OnClickGrid?.Invoke(this, e);
            }
        }
        public virtual void SaveRecord(NavigatorButtonClickEventArgs e)
        {
            try
            {
                // Any save error is shown in a message box instead of being passed on.
                SaveChanges();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Adds no row. It overwrites the next existing row with the focused row's type, code, item
        /// and coordinates, and gives it the next link number. Example: focus on a row with IDLink
        /// 3 sets the following row's IDLink to 4.
        /// </summary>
        public virtual void DuplicateRecord(NavigatorButtonClickEventArgs e)
        {
            int rw = ((GridView)gvHybrid).FocusedRowHandle;
            if (rw >= 0)
            {
                var mHybridConfig = new A.HybridLineLink();
                var mHybridConfig1 = new A.HybridLineLink();
                mHybridConfig = mlHybridConfig[rw];
                if (mHybridConfig != null)
                {
                    // On the last row nothing is copied, but the grid is still refreshed and
                    // OnClickGrid is still raised.
                    if (rw + 1 < mlHybridConfig.Count())
                    {
                        mHybridConfig1 = mlHybridConfig[rw + 1];
                        // Only an empty Code stops the copy. It returns before the refresh and
                        // before OnClickGrid.
                        if (mHybridConfig.Code == "")
                            return;
                        mHybridConfig1.IDLink = mHybridConfig.IDLink + 1;
                        mHybridConfig1.Type = mHybridConfig.Type;
                        mHybridConfig1.Code = mHybridConfig.Code;
                        mHybridConfig1.IDItem = mHybridConfig.IDItem;
                        mHybridConfig1.X = mHybridConfig.X;
                        mHybridConfig1.Z = mHybridConfig.Z;
                        // Focus moves to the overwritten row, which raises
                        // gvHybrid_FocusedRowChanged.
                        gvHybrid.FocusedRowHandle++;
                        bValueChanged = true;
                        // Ports are rebuilt for all rows, as after an item change.
                        UpdatePorts(mHybridConfig1, A.GDN.O(231779),false);
                    }
               }
                gcHybrid.RefreshDataSource();
                OnClickGrid?.Invoke(this, e);
            }
        }
        /// <summary>
        /// Called from NetsCableEdit_Load and does nothing.
        /// </summary>
        private void AddButton()
        {
        }

        /// <summary>
        /// Save errors are passed on to the caller.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                A.YB.O(moApp, false);
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace for SaveRecord's
                // handler.
                throw;
            }

        }
        public void ShowErrorDb(Exception ex)
        {
        }



        /// <summary>
        /// Tags are compared with the strings set on the custom buttons in the designer. Two
        /// designer buttons carry other tags and reach only OnCustomButton.
        /// </summary>
        public virtual void CustomAction(NavigatorButtonClickEventArgs e)
        {
            // Tag.ToString needs a non-null tag, and every custom button in the designer has one.
            if (e.Button.Tag.ToString() == "RefreshBarButton")
                RefreshData(e);
            if (e.Button.Tag.ToString() == "Duplicate")
                DuplicateRecord(e);
            if (e.Button.Tag.ToString() == "AddButton")
                AddRecord(e);
            if (e.Button.Tag.ToString() == "CancelButton")
                CancelRecord(e);
            OnCustomButton?.Invoke(this, e);
        }
        #endregion

        #region ---- Private Methods ----

        private void NetsCableEdit_Load(object sender, EventArgs e)
        {
            AddButton();
            // Navigator clicks are handled only after Load has run.
            navData.ButtonClick += navData_ButtonClick;
        }


        /// <summary>
        /// The checks use the focused column, so a row committed from another column is not
        /// checked. Example: a line row with Z of 0 or 0.5 is rejected, and a Z of -1 passes.
        /// </summary>
        private void gvPorts_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            GridView View = sender as GridView;
            GridColumn col = (sender as GridView).FocusedColumn;
            A.HybridLineLink row = (A.HybridLineLink)(sender as GridView).GetRow(e.RowHandle); ;
            if (row == null) return;
            // The literal "z" is compared here, while the check below uses colType's field name.
            if (col.FieldName == "z"  && row.Type == (int)XGSLabGlobals.Enums.CondLib.Line)
            {
                if (row.Z >= 0)
                {
                    View.SetColumnError(col, moApp.Translator.O("Introduza o(a) {0} com valor negativo", "z"));
                    e.Valid = false;
                }
            }
            // Switching a row to the line type while its Z is not negative is rejected as well.
            if (col.FieldName == A.GDN.O(4939))
            {
                if (row.Type == (int)XGSLabGlobals.Enums.CondLib.Line)
                {
                    if (row.Z >= 0)
                    {
                        View.SetColumnError(col, moApp.Translator.O("Introduza o(a) {0} com valor negativo", "z"));
                        e.Valid = false;
                    }

                }
            }
        }
        private void gvPorts_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Stops the grid's default error dialog, so only the column error set in ValidateRow
            // is shown.
            e.ExceptionMode = ExceptionMode.NoAction;
        }
        public void SetNLinks(int iNLinks)
        {
            // Only stores the count.
            miNLinks = iNLinks;
        }

        #endregion
        private void btnChooseDescr_Click(object sender, ButtonPressedEventArgs e)
        {
            // The picker gets the current row's library type and the favourites flag. Each click
            // creates a new dialog and attaches the handler to it.
            var frm = new A.WK(moApp, mbHybridDescrFav, mLibType);
            frm.ItemSelected += new EventHandler(f_OnApplyLibEdit);
            frm.ShowDialog(moApp.MainWindow);
        }
        private void gvHybrid_RowClick(object sender, RowClickEventArgs e)
        {
            // Each row event below sets the current row and its library type the same way, then
            // raises OnClickGrid with the grid as sender.
            mHybridConfig = (A.HybridLineLink)((sender as GridView).GetRow(e.RowHandle));
            if (mHybridConfig != null)
                mLibType = (XGSLabGlobals.Enums.CondLib)mHybridConfig.Type;
            else
                mLibType = XGSLabGlobals.Enums.CondLib.None;
            OnClickGrid?.Invoke(sender, e);
        }

        private void gvHybrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Marks the control as edited before the ports are rebuilt.
            bValueChanged = true;
            var ewnRow= (A.HybridLineLink)((sender as GridView).GetRow(e.RowHandle));
            mHybridConfig = ewnRow;
            if (mHybridConfig != null)
                mLibType = (XGSLabGlobals.Enums.CondLib)mHybridConfig.Type;
            else
                mLibType = XGSLabGlobals.Enums.CondLib.None;

            // The column's field name selects the branch in UpdatePorts.
            UpdatePorts((A.HybridLineLink)((sender as GridView).GetRow(e.RowHandle)),e.Column.FieldName);
            OnClickGrid?.Invoke(sender, e);

        }

        private void gvHybrid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

            // Runs while the editor value is still changing, before it is committed to the row.
            mHybridConfig = (A.HybridLineLink)((sender as GridView).GetRow(e.RowHandle));
            if (mHybridConfig != null)
                mLibType = (XGSLabGlobals.Enums.CondLib)mHybridConfig.Type;
            else
                mLibType = XGSLabGlobals.Enums.CondLib.None;
            OnClickGrid?.Invoke(sender, e);
        }

        private void gvHybrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

            mHybridConfig = (A.HybridLineLink)((sender as GridView).GetRow(e.FocusedRowHandle));
            if (mHybridConfig != null)
                mLibType = (XGSLabGlobals.Enums.CondLib)mHybridConfig.Type;
            else
                mLibType = XGSLabGlobals.Enums.CondLib.None;
            OnClickGrid?.Invoke(sender, e);
        }

        #region Events

        /// <summary>
        /// Raised after row clicks, focus changes, cell edits, a picker selection and the navigator
        /// cancel and duplicate actions. The sender is the grid, the dialog or this control,
        /// depending on where it comes from.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public EventHandler OnClickGrid;
        #endregion Events

        public void f_OnApplyLibEdit(object sender, EventArgs e)
        {
            A.WK frm = null;
            frm = (A.WK)sender;
            // Needs mHybridConfig to have been set by an earlier row event. The item is written
            // straight to the row object, so the port rebuild is requested directly below.
            mHybridConfig.IDItem = frm.IDItem;
            // The Tab key moves focus out of the button cell that opened the picker.
            System.Windows.Forms.SendKeys.Send("{Tab}");
            UpdatePorts( mHybridConfig, A.GDN.O(231779),mbHybridDescrFav);
            OnClickGrid?.Invoke(sender, e);
        }

        /// <summary>
        /// Returns the library description for a type and ID. It gives "" when there is no
        /// application, no match, or a type that is not conductor, cable or line.
        /// </summary>
        private string GetDescription(XGSLabGlobals.Enums.CondLib libType ,int iDItem)
        {
            if (moApp == null)
                return "";
            var Description = "";

            switch (libType)
            {
                case XGSLabGlobals.Enums.CondLib.Conductor:
                    moApp.Project.ctx.LibConductors.Load();
                    // SingleOrDefault on the set, not on Local, queries again each time this
                    // method runs.
                    LibConductors libConductor = moApp.Project.ctx.LibConductors.SingleOrDefault(x => x.ID == iDItem);
                    if (libConductor != null)
                        Description = libConductor.Description;
                    break;
                case XGSLabGlobals.Enums.CondLib.Cable:
                    moApp.Project.ctx.LibCables.Load();
                    LibCables librCable = moApp.Project.ctx.LibCables.SingleOrDefault(x => x.ID == iDItem);
                    if (librCable != null)
                        Description = librCable.Description;
                    break;
                case XGSLabGlobals.Enums.CondLib.Line:
                    moApp.Project.ctx.LibLines.Load();
                    LibLines libLine = moApp.Project.ctx.LibLines.SingleOrDefault(x => x.ID == iDItem);
                    if (libLine != null)
                        Description = libLine.Description;
                    break;
                case XGSLabGlobals.Enums.CondLib.NotImplemented:
                    break;
                default:
                    break;
            }
            return Description;
        }


        private void RefreshColumn()
        {
            // Captions and tooltips come from the translator, so Initialize must have set moApp.
            colIDLink.Caption = moApp.Translator.GetValue(A.GDN.O(114593));
            colType.Caption = moApp.Translator.GetValue(A.GDN.O(8431));
            colBtnChooseDescr.Caption = moApp.Translator.GetValue(A.GDN.O(13359));
            colX.Caption = moApp.Translator.GetValue(A.GDN.O(72796));
            A.VR.O(colX, ((mUnit == ProjectUnits.Metric) ? A.EJ.Number : A.EJ.Number), 0, 1);
            colX.ToolTip = moApp.Translator.GetValue(A.GDN.O(113840));
            colZ.Caption = moApp.Translator.GetValue(A.GDN.O(72818));
            A.VR.O(colZ, (mUnit == ProjectUnits.Metric) ? A.EJ.Number : A.EJ.Number, 0, -1);
            colZ.ToolTip = moApp.Translator.GetValue(A.GDN.O(231930));
            // Repaints the view so the new captions and formats appear.
            gvHybrid.Invalidate();
        }

        private void PopulateCombo()
        {
            // Cleared first, so a repeated Initialize does not add the three entries twice.
            mlType.Clear();
            mlType.Add(new KeyValuePair<int, string>(1, moApp.Translator.GetValue(A.GDN.O(95074))));
            mlType.Add(new KeyValuePair<int, string>(2, moApp.Translator.GetValue(A.GDN.O(95097))));
            mlType.Add(new KeyValuePair<int, string>(3, moApp.Translator.GetValue(A.GDN.O(95120))));
            // Replaces the designer's bsType source with this list.
            cmbType.DataSource = mlType;
        }

        private void gvHybrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Type and item ID are read from the list row by the field names of colType and
            // colIDItem.
            XGSLabGlobals.Enums.CondLib libType = (XGSLabGlobals.Enums.CondLib)gvHybrid.GetListSourceRowCellValue(e.ListSourceRowIndex, A.GDN.O(4939));
            int iDItem= (int)gvHybrid.GetListSourceRowCellValue(e.ListSourceRowIndex, A.GDN.O(231779));
            // Only the unbound description column is filled. Values the grid tries to set are
            // ignored, so the description always follows the row's type and item.
            if (e.Column.FieldName == A.GDN.O(14406))
            {
                if (e.IsGetData)
                {
                    e.Value = GetDescription(libType, iDItem);
                }
            }
        }

    }

}
