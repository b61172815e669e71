/*
 * An editor for one network cell, built on CD and DevExpress layout groups. ShowCellTypeGroup
 * hides every cell-type group and then shows and expands the one that matches the chosen type. For
 * the Source and Transmission_Line types it first creates a new element and copies its Ze_Re, Le
 * and Ce values into an RlcEdit. KeepCellElement walks the ten element sets in diy.Project.ctx: it
 * removes each element tied to the cell whose kind differs from the chosen CellType and stores the
 * one that matches in that kind's field. SetCellTypeNames renames the context's NetsCellType
 * records by position and then calls CN, and SetupRequiredFields fills requiredChecks and
 * checkedGroups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Numerics;
using XGSLabGlobals;
using XGSLabGlobals.Enums;
using XGSLab;
using XGSLab.Controls;
using XGSLabData.db;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.Classes.Support;

namespace A
{
    public partial class OH : CD
    {
        private int spacing = 17;
        private float[] dashPattern =
        { 10f, 10f };
        private System.Drawing.Bitmap bitmap1;
        private Graphics graphics1;
        private System.Drawing.Bitmap bitmap2;
        private Graphics graphics2;
        private System.Drawing.Bitmap bitmap3;
        private Graphics graphics3;
        /// <summary>
        /// An 11-point font, since the Font(string, float) constructor measures emSize in points;
        /// the family name is the string GDN.O returns for its argument.
        /// </summary>
        private System.Drawing.Font drawFont =
            new System.Drawing.Font(GDN.O(7319), 11F);
        private GridView currentGridView;
        /// <summary>
        /// The three index arrays start with length zero, so code that reads them must treat an
        /// empty array as the starting state rather than assume at least one index.
        /// </summary>
        private int[] indexes1 =
        {
        };
        private int[] indexes2 =
        {
        };
        private int[] indexes3 =
        {
        };
        /// <summary>
        /// cells1 starts null while cells2 and cells3 start as empty lists, so cells1 must be
        /// assigned before anything enumerates it or calls Count on it.
        /// </summary>
        private List<NetsCell> cells1;
        private List<NetsCell> cells2 = new List<NetsCell>();
        private List<NetsCell> cells3 = new List<NetsCell>();
        /// <summary>
        /// Each per-kind item list starts empty and is never null, so iterating one before it is
        /// filled simply does nothing.
        /// </summary>
        private List<MP> mpItems = new List<MP>();
        private List<WP> wpItems = new List<WP>();
        private List<KP> kpItems = new List<KP>();
        private List<AG> agItems = new List<AG>();
        private List<HP> hpItems = new List<HP>();
        private List<YP> ypItems = new List<YP>();
        private List<SP> spItems = new List<SP>();
        private List<ZP> zpItems = new List<ZP>();
        private List<DP> dpItems = new List<DP>();
        private List<TP> tpItems = new List<TP>();
        private List<VWN> vwnItems = new List<VWN>();
        private List<HybridLineLink> ewnItems = new List<HybridLineLink>();
        private XGSLabGlobals.Enums.XGSLabModule module;
        /// <summary>
        /// One field per element kind. KeepCellElement sets the field whose kind matches the
        /// CellType it is given, and ShowCellTypeGroup overwrites sourceElement and transImpElement
        /// with new instances. No shown code clears these fields, so a value can outlive the cell
        /// it came from.
        /// </summary>
        private NetsSource sourceElement;
        private NetsICS icsElement;
        private NetsIVS ivsElement;
        private NetsLine lineElement;
        private NetsTransformer transformerElement;
        private NetsTransformer3W transformer3WElement;
        private NetsLongImp longImpElement;
        private NetsTransImp transImpElement;
        private NetsCable cableElement;
        private NetsHybrid hybridElement;
        private List<int> numbers = new List<int>();
        /// <summary>
        /// Starts as the two values 2 and 4, while numbers starts empty.
        /// </summary>
        private List<int> defaultNumbers = new List<int>
        {
            2,4
        };
        /// <summary>
        /// Filled by SetupRequiredFields with one entry per editor that must have a value; Add does
        /// not check for duplicates, so each extra call repeats all five entries.
        /// </summary>
        private List<UnitControlEntry> requiredChecks = new List<UnitControlEntry>();
        private int counter;
        private bool flag1;
        private bool flag2;
        private bool flag3;
        private bool flag4;
        private bool flag5;
        private bool flag6;
        private bool newTagOrName;
        private bool modifiedPort;
        private ElementEx elNewRef;
        /// <summary>
        /// Holds the layout groups whose editors appear in requiredChecks; SetupRequiredFields adds
        /// netsTransformerGroup and cableGroup to it.
        /// </summary>
        private List<DevExpress.XtraLayout.LayoutControlGroup> checkedGroups =
            new List<DevExpress.XtraLayout.LayoutControlGroup>();
        private NetsMatrixRLC matrixRlc = new NetsMatrixRLC();
        /// <summary>
        /// The fields from here down to the constructor hold the editor's layout groups, editors,
        /// grids, buttons and picture boxes. The group fields (sourceGroup, lineGroup, cableGroup
        /// and the others) are the ones ShowCellTypeGroup toggles.
        /// </summary>
        private IContainer components;
        private LabelControl labelControl1;
        private SimpleButton simpleButton1;
        private LabelControl labelControl2;
        private XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup sourceGroup;
        private DevExpress.XtraLayout.LayoutControlGroup netsTransformerGroup;
        private Label label1;
        private Label label2;
        private DevExpress.XtraLayout.LayoutControlGroup lineGroup;
        private DevExpress.XtraLayout.LayoutControlGroup longImpGroup;
        private DevExpress.XtraLayout.LayoutControlGroup transImpGroup;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup cableGroup;
        private DevExpress.XtraLayout.LayoutControlGroup hvdcGroup;
        private DevExpress.XtraLayout.LayoutControlGroup transformerGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private BindingSource bindingSource1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private HF hfEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private NetsPortEdit netsPortEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private JJ jjEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private KF kfEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private NetsPortEdit netsPortEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private NetsPortEdit netsPortEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private NetsPortEdit netsPortEdit4;
        private NetsPortEdit netsPortEdit5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private JJ jjEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private IJ ijEdit1;
        private IJ ijEdit2;
        private IJ ijEdit3;
        private IJ ijEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private JJ jjEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private JJ jjEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private NetsPortEdit netsPortEdit6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private NetsPortEdit netsPortEdit7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private IJ ijEdit5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private IJ ijEdit6;
        private IJ ijEdit7;
        private IJ ijEdit8;
        private IJ ijEdit9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private NetsPortEdit netsPortEdit8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private NetsCableEdit netsCableEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private HF hfEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private SpinEdit spinEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private SimpleButton simpleButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private RlcEdit rjEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private RlcEdit rjEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private IJ ijEdit10;
        private IJ ijEdit11;
        private IJ ijEdit12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private RadioGroup radioGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private Panel panel1;
        public PictureBox bwz;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private CheckEdit checkEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private CheckEdit checkEdit3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private CheckEdit checkEdit4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private NetsPortEdit netsPortEdit9;
        private JJ jjEdit5;
        private CheckEdit checkEdit5;
        private DevExpress.XtraLayout.LayoutControlGroup instrumentationGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private GridView gridView3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem23;
        private DevExpress.XtraLayout.LayoutControlGroup hybridGroup;
        private IJ ijEdit13;
        private IJ ijEdit14;
        private IJ ijEdit15;
        private IJ ijEdit16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private CheckEdit checkEdit6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem24;
        private IJ ijEdit17;
        private IJ ijEdit18;
        private IJ ijEdit19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem25;
        private CheckEdit checkEdit7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem26;
        private NetsHybridEdit netsHybridEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem27;
        private NetsPortEdit netsPortEdit10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private Panel panel2;
        public PictureBox bzb;
        private SimpleButton simpleButton5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem28;
        private Panel panel3;
        private PictureBox pictureBox3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem29;

        public OH()
        {
            PX();
        }

        /// <summary>
        /// Plain wrapper around newTagOrName with no checks; setting it does not raise DataChanged
        /// or change any other state.
        /// </summary>
        public bool NewTagOrName
        {
            get { return newTagOrName; }
            set { newTagOrName = value; }
        }

        /// <summary>
        /// Plain wrapper around modifiedPort; like NewTagOrName, it only stores the flag.
        /// </summary>
        public bool ModifiedPort
        {
            get { return modifiedPort; }
            set { modifiedPort = value; }
        }

        public ElementEx ElNewRef
        {
            get { return elNewRef; }
            set { elNewRef = value; }
        }

        public event EventHandler DataChanged;

        /// <summary>
        /// Registers ijEdit4 in the transformer group and ijEdit9 to ijEdit12 in the cable group,
        /// each with EJ.Required: five entries in all. Both groups are then added to checkedGroups.
        /// Nothing is cleared first, so calling it again duplicates the entries in both lists.
        /// </summary>
        private void SetupRequiredFields()
        {
            requiredChecks.Add(new UnitControlEntry(netsTransformerGroup, ijEdit4, EJ.Required));
            requiredChecks.Add(new UnitControlEntry(cableGroup, ijEdit9, EJ.Required));
            requiredChecks.Add(new UnitControlEntry(cableGroup, ijEdit12, EJ.Required));
            requiredChecks.Add(new UnitControlEntry(cableGroup, ijEdit11, EJ.Required));
            requiredChecks.Add(new UnitControlEntry(cableGroup, ijEdit10, EJ.Required));
            checkedGroups.Add(netsTransformerGroup);
            checkedGroups.Add(cableGroup);
        }

        /// <summary>
        /// Hides all ten cell-type groups first, so at most one stays visible after the call. If
        /// cellType matches no case, layoutControlGroup stays null and every group remains hidden.
        /// </summary>
        private void ShowCellTypeGroup(NetsCellTypeMap cellType)
        {
            cableGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            sourceGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            netsTransformerGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            hvdcGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            transformerGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            instrumentationGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            transImpGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            longImpGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lineGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            hybridGroup.Visibility =
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup = null;
            switch (cellType)
            {
                // Every Source selection builds a new NetsSource(true) and replaces sourceElement.
                // Its Ze_Re, Le and Ce values are written into rjEdit1's NN, XN and FN as strings,
                // so the editor shows that element's values rather than whatever it held before.
                case NetsCellTypeMap.Source:
                    layoutControlGroup = sourceGroup;
                    sourceElement = new NetsSource(true);
                    rjEdit1.NN = sourceElement.Ze_Re.ToString();
                    rjEdit1.XN = sourceElement.Le.ToString();
                    rjEdit1.FN = sourceElement.Ce.ToString();
                    break;
                case NetsCellTypeMap.Line:
                    layoutControlGroup = lineGroup;
                    break;
                case NetsCellTypeMap.Longitudinal_Impedance:
                    layoutControlGroup = longImpGroup;
                    break;
                // Works like the Source case, but for transImpElement and rjEdit2; a new
                // NetsTransImp(true) replaces the field on each selection.
                case NetsCellTypeMap.Transmission_Line:
                    layoutControlGroup = transImpGroup;
                    transImpElement = new NetsTransImp(true);
                    rjEdit2.NN = transImpElement.Ze_Re.ToString();
                    rjEdit2.XN = transImpElement.Le.ToString();
                    rjEdit2.FN = transImpElement.Ce.ToString();
                    break;
                case NetsCellTypeMap.NetsTransformer:
                    layoutControlGroup = netsTransformerGroup;
                    break;
                case NetsCellTypeMap.NetsCable:
                    layoutControlGroup = cableGroup;
                    break;
                case NetsCellTypeMap.Transformer:
                    layoutControlGroup = transformerGroup;
                    break;
                case NetsCellTypeMap.Active_Instrumentation:
                    layoutControlGroup = instrumentationGroup;
                    break;
                case NetsCellTypeMap.HVDC:
                    layoutControlGroup = hvdcGroup;
                    break;
                case NetsCellTypeMap.Hybrid:
                    layoutControlGroup = hybridGroup;
                    break;
            }
            // The visibility change is wrapped in BeginInit/EndInit on the outer group, so the
            // layout is recalculated once after the change rather than piecemeal. The empty-space
            // items are invalidated around EndInit so they redraw with the new layout.
            if (layoutControlGroup != null)
            {
                layoutControlGroup1.BeginInit();
                layoutControlGroup.Visibility =
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                emptySpaceItem11.Invalidate();
                layoutControlGroup1.EndInit();
                emptySpaceItem11.Invalidate();
                emptySpaceItem9.Invalidate();
                // Expanding the group makes the newly shown group open with its contents visible,
                // even if it had been collapsed earlier.
                layoutControlGroup.Expanded = true;
            }
        }

        /// <summary>
        /// Index 0 of list is an empty placeholder that the loop never reads, so list holds ten
        /// usable names at indexes 1 to 10.
        /// </summary>
        private void SetCellTypeNames()
        {
            List<string> list = new List<string>();
            list.Add("");
            list.Add(((MainApplication)diy).O.O(GDN.O(110313)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110336)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110359)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110382)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110405)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110428)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110451)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110474)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110497)));
            list.Add(((MainApplication)diy).O.O(GDN.O(110520)));
            // Local holds only the NetsCellType entities the context already tracks, so records
            // that are not loaded keep their names.
            List<NetsCellType> list2 = diy.Project.ctx.NetsCellType.Local.ToList<NetsCellType>();
            int num = list2.Count;
            // Record i-1 receives list[i]; for example, the third record (i = 3) gets list[3], the
            // third non-empty name. If Local holds more than ten records, list[11] is out of range
            // and throws ArgumentOutOfRangeException. With no tracked records the loop does not
            // run, and CN is still called.
            for (int i = 1; i <= num; i++)
            {
                list2[i - 1].Name = list[i];
            }
            CN();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void DoNothing()
        {
        }

        /// <summary>
        /// Acts only when the check edit's Name equals the string GDN.O returns for its argument;
        /// it then passes spinEdit1 and the box's Checked state to VL.O. Any other check edit is
        /// ignored.
        /// </summary>
        private void ApplyCheckEdit(CheckEdit checkEdit)
        {
            if (checkEdit.Name == GDN.O(110612))
            {
                VL.O(spinEdit1, checkEdit.Checked);
            }
        }

        /// <summary>
        /// Calls Clear on nine of the cell's element collections, from NetsSource through
        /// NetsCable, one after another.
        /// </summary>
        private void ClearCellElements(NetsCell cell)
        {
            cell.NetsSource.Clear();
            cell.NetsICS.Clear();
            cell.NetsIVS.Clear();
            cell.NetsLine.Clear();
            cell.NetsLongImp.Clear();
            cell.NetsTransformer.Clear();
            cell.NetsTransformer3W.Clear();
            cell.NetsTransImp.Clear();
            cell.NetsCable.Clear();
        }

        /// <summary>
        /// Returns true only when the cell already has an element of the kind cellType names. Every
        /// other element tied to the cell is removed from its context set, so a cell ends up linked
        /// to at most one kind. Example: cellType Line on a cell with a NetsSource and a NetsLine
        /// removes the source, stores the line in lineElement and returns true. If the cell had
        /// only the source, the source is removed and the method returns false.
        /// </summary>
        private bool KeepCellElement(NetsCell cell, CellType cellType)
        {
            bool result = false;
            NetsTransImp netsTransImp = null;
            NetsLongImp netsLongImp = null;
            NetsTransformer netsTransformer = null;
            NetsTransformer3W netsTransformer3W = null;
            NetsLine netsLine = null;
            NetsSource netsSource = null;
            NetsICS ics = null;
            NetsIVS ivs = null;
            NetsCable netsCable = null;
            NetsHybrid hybrid = null;
            // SingleOrDefault throws InvalidOperationException if more than one tracked NetsSource
            // points at the same cell, so each set must hold at most one element per cell. Because
            // only Local is searched, elements that are not loaded are neither found nor removed.
            netsSource = this.diy.Project.ctx.NetsSource.Local.SingleOrDefault((NetsSource e) => e.NetsCell == cell);
            // CellType.DC is the kind that keeps a NetsSource. For any other type the source is
            // removed from the set; for DC it is stored in sourceElement. When nothing is found,
            // sourceElement keeps its earlier value.
            if (netsSource != null && cellType != CellType.DC)
            {
                this.diy.Project.ctx.NetsSource.Remove(netsSource);
            }
            else if (cellType == CellType.DC && netsSource != null)
            {
                this.sourceElement = netsSource;
                result = true;
            }
            // The same keep-or-remove step, pairing CellType.CS with NetsICS and icsElement.
            ics = this.diy.Project.ctx.NetsICS.Local.SingleOrDefault((NetsICS e) => e.NetsCell == cell);
            if (ics != null && cellType != CellType.CS)
            {
                this.diy.Project.ctx.NetsICS.Remove(ics);
            }
            else if (cellType == CellType.CS && ics != null)
            {
                this.icsElement = ics;
                result = true;
            }
            // CellType.VS pairs with NetsIVS and ivsElement; an IVS on a cell of any other type is
            // removed.
            ivs = this.diy.Project.ctx.NetsIVS.Local.SingleOrDefault((NetsIVS e) => e.NetsCell == cell);
            if (ivs != null && cellType != CellType.VS)
            {
                this.diy.Project.ctx.NetsIVS.Remove(ivs);
            }
            else if (cellType == CellType.VS && ivs != null)
            {
                this.ivsElement = ivs;
                result = true;
            }
            // CellType.Line pairs with NetsLine and lineElement.
            netsLine = this.diy.Project.ctx.NetsLine.Local.SingleOrDefault((NetsLine e) => e.NetsCell == cell);
            if (netsLine != null && cellType != CellType.Line)
            {
                this.diy.Project.ctx.NetsLine.Remove(netsLine);
            }
            else if (cellType == CellType.Line && netsLine != null)
            {
                this.lineElement = netsLine;
                result = true;
            }
            // CellType.LongImp pairs with NetsLongImp and longImpElement.
            netsLongImp = this.diy.Project.ctx.NetsLongImp.Local.SingleOrDefault((NetsLongImp e) => e.NetsCell == cell);
            if (netsLongImp != null && cellType != CellType.LongImp)
            {
                this.diy.Project.ctx.NetsLongImp.Remove(netsLongImp);
            }
            else if (cellType == CellType.LongImp && netsLongImp != null)
            {
                this.longImpElement = netsLongImp;
                result = true;
            }
            // CellType.Transformer pairs with the two-winding NetsTransformer; a three-winding
            // transformer is handled separately below with CellType.Transformer3W.
            netsTransformer = this.diy.Project.ctx.NetsTransformer.Local.SingleOrDefault((NetsTransformer e) => e.NetsCell == cell);
            if (netsTransformer != null && cellType != CellType.Transformer)
            {
                this.diy.Project.ctx.NetsTransformer.Remove(netsTransformer);
            }
            else if (cellType == CellType.Transformer && netsTransformer != null)
            {
                this.transformerElement = netsTransformer;
                result = true;
            }
            // CellType.Transmission_Line pairs with NetsTransImp, and the element is kept in
            // transImpElement, the same field ShowCellTypeGroup replaces.
            netsTransImp = this.diy.Project.ctx.NetsTransImp.Local.SingleOrDefault((NetsTransImp e) => e.NetsCell == cell);
            if (netsTransImp != null && cellType != CellType.Transmission_Line)
            {
                this.diy.Project.ctx.NetsTransImp.Remove(netsTransImp);
            }
            else if (cellType == CellType.Transmission_Line && netsTransImp != null)
            {
                this.transImpElement = netsTransImp;
                result = true;
            }
            // CellType.NetsCable pairs with NetsCable and cableElement.
            netsCable = this.diy.Project.ctx.NetsCable.Local.SingleOrDefault((NetsCable e) => e.NetsCell == cell);
            if (netsCable != null && cellType != CellType.NetsCable)
            {
                this.diy.Project.ctx.NetsCable.Remove(netsCable);
            }
            else if (cellType == CellType.NetsCable && netsCable != null)
            {
                this.cableElement = netsCable;
                result = true;
            }
            // CellType.Transformer3W pairs with NetsTransformer3W and transformer3WElement.
            netsTransformer3W = this.diy.Project.ctx.NetsTransformer3W.Local.SingleOrDefault((NetsTransformer3W e) => e.NetsCell == cell);
            if (netsTransformer3W != null && cellType != CellType.Transformer3W)
            {
                this.diy.Project.ctx.NetsTransformer3W.Remove(netsTransformer3W);
            }
            else if (cellType == CellType.Transformer3W && netsTransformer3W != null)
            {
                this.transformer3WElement = netsTransformer3W;
                result = true;
            }
            // CellType.Hybrid pairs with NetsHybrid and hybridElement; this is the tenth and last
            // set checked.
            hybrid = this.diy.Project.ctx.NetsHybrid.Local.SingleOrDefault((NetsHybrid e) => e.NetsCell == cell);
            if (hybrid != null && cellType != CellType.Hybrid)
            {
                this.diy.Project.ctx.NetsHybrid.Remove(hybrid);
            }
            else if (cellType == CellType.Hybrid && hybrid != null)
            {
                this.hybridElement = hybrid;
                result = true;
            }
            // result is only ever set to true, never back to false, so a single matching element
            // anywhere among the ten sets is enough for the method to return true.
            return result;
        }
    }
}
