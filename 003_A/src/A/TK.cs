/*
 * Lets the user change the six coordinates Xs, Ys, Zs, Xe, Ye and Ze on one or more Background
 * records from a dialog derived from CD. The constructor gathers the records to edit from the
 * selected rows of a GridView, from a passed list, or from both, and sets the caption and count
 * labels. It then registers the six coordinate editors and clears their modified flags. On Apply,
 * only the editors the user changed are written into each record, either as an offset or as a
 * replacement. After a successful apply the dialog calls YB.O, resets the cursor, closes and
 * raises Applied.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using PRIROBEXLibrary.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public partial class TK : CD
    {
        /// <summary>
        /// Raised after every Apply click that throws no exception, even when nothing was changed
        /// and the dialog stayed open.
        /// </summary>
        public event EventHandler Applied;

        private GridView gridView;

        /// <summary>
        /// Row handles read from the grid in the constructor. The field starts as an empty array,
        /// so with no grid and no source list Apply sees a count of 0.
        /// </summary>
        private int[] selectedRows = new int[0];

        /// <summary>
        /// Holds the grid rows themselves, followed by clones of the source items. It is passed to
        /// RN, but Apply never reads it.
        /// </summary>
        private List<Background> backgrounds = new List<Background>();

        /// <summary>
        /// When this is not null, Apply edits these original items by index in place of the grid
        /// rows.
        /// </summary>
        private List<Background> sourceBackgrounds;

        public bool firstFlag;

        /// <summary>
        /// The constructor sets this to false whatever arguments it gets.
        /// </summary>
        public bool secondFlag;

        public int firstIndex;

        public int secondIndex;

        private double storedValue;

        private XGSLabModule module;

        /// <summary>
        /// Holds one entry per coordinate editor, all in layoutGroupCoordinates with
        /// EJ.Modification. The group itself is stored once in groups.
        /// </summary>
        private List<UnitControlEntry> extendedItems = new List<UnitControlEntry>();

        private List<LayoutControlGroup> groups = new List<LayoutControlGroup>();

        private IContainer components;

        private LabelControl lblValue;

        private SimpleButton cmdApply;

        private LabelControl lblCaption;

        private XtraScrollableControl scrollableControl;

        private LayoutControl layoutControl;

        private LayoutControlGroup layoutControlGroupRoot;

        private LayoutControlGroup layoutGroupCoordinates;

        private Label label;

        private IJ txtXs;

        private LayoutControlItem layoutControlItem1;

        private IJ txtZs;

        private IJ txtYs;

        private IJ txtXe;

        private IJ txtYe;

        private IJ txtZe;

        private LayoutControlItem layoutControlItem2;

        private LayoutControlItem layoutControlItem3;

        private LayoutControlItem layoutControlItem4;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem6;

        private LayoutControlItem layoutControlItem7;

        private EmptySpaceItem emptySpaceItem1;

        private EmptySpaceItem emptySpaceItem2;

        /// <summary>
        /// kuy() runs before any label or editor is touched below. The module comes from the
        /// project info that YB.krv returns for the owner.
        /// </summary>
        public TK(IApplication owner, GridView grid, List<Background> source, int first, int second, bool flag = false, bool keepModified = false, bool reserved = false)
            : base(owner)
        {
            ProjectInfo projectInfo = YB.krv(owner);
            module = (XGSLabModule)projectInfo.Module;
            firstIndex = first;
            secondIndex = second;
            firstFlag = flag;
            secondFlag = false;
            kuy();
            sourceBackgrounds = source;
            // With more than one selected row the caption shows the row count, and with one row it
            // shows that record's ID. With no selection the labels are left as they are.
            if (grid != null)
            {
                gridView = grid;
                selectedRows = gridView.GetSelectedRows();
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    Background background = gridView.GetRow(selectedRows[i]) as Background;
                    backgrounds.Add(background);
                }
                if (backgrounds.Count > 1)
                {
                    lblCaption.Text = ((MainApplication)diy).O.O(GDN.O(95914));
                    lblValue.Text = backgrounds.Count.ToString("0");
                }
                else if (backgrounds.Count == 1)
                {
                    lblCaption.Text = ((MainApplication)diy).O.O(GDN.O(95937));
                    lblValue.Text = backgrounds[0].ID.ToString("0");
                }
            }
            // This branch runs after the grid branch, so its caption wins. With 2 grid rows and 3
            // source items, backgrounds holds 5 records but the label reads "3".
            if (source != null)
            {
                if (source.Count > 1)
                {
                    lblCaption.Text = ((MainApplication)diy).O.O(GDN.O(95960));
                    lblValue.Text = source.Count.ToString();
                }
                else if (source.Count == 1)
                {
                    lblCaption.Text = ((MainApplication)diy).O.O(GDN.O(95960)) + ":";
                    lblValue.Text = source[0].ID.ToString();
                }
                // Clones, not the originals, go into backgrounds. Apply later writes to the
                // originals in sourceBackgrounds.
                using (List<Background>.Enumerator enumerator = source.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Background let = enumerator.Current;
                        Background background2 = EntityHelper.Clone<Background>(let);
                        backgrounds.Add(background2);
                    }
                }
            }
            InitExtendedItems();
            VN();
            RN(backgrounds, module, false);
            // With keepModified false every editor is marked unmodified, so Apply does nothing
            // until the user edits a field.
            InitModifiedState(false, keepModified, reserved);
        }

        /// <summary>
        /// Runs only kuy(). No module, editor list or record list is set up, and selectedRows stays
        /// empty.
        /// </summary>
        public TK()
        {
            kuy();
        }

        public List<Background> SourceBackgrounds
        {
            get
            {
                return sourceBackgrounds;
            }
        }

        public bool FirstFlag
        {
            get
            {
                return firstFlag;
            }
        }

        public bool SecondFlag
        {
            get
            {
                return secondFlag;
            }
        }

        public int FirstIndex
        {
            get
            {
                return firstIndex;
            }
        }

        public int SecondIndex
        {
            get
            {
                return secondIndex;
            }
        }

        /// <summary>
        /// Registers the editors in the order Xs, Ys, Zs, Xe, Ye, Ze, all under the one coordinates
        /// group.
        /// </summary>
        private void InitExtendedItems()
        {
            extendedItems.Add(new UnitControlEntry(layoutGroupCoordinates, txtXs, EJ.Modification));
            extendedItems.Add(new UnitControlEntry(layoutGroupCoordinates, txtYs, EJ.Modification));
            extendedItems.Add(new UnitControlEntry(layoutGroupCoordinates, txtZs, EJ.Modification));
            extendedItems.Add(new UnitControlEntry(layoutGroupCoordinates, txtXe, EJ.Modification));
            extendedItems.Add(new UnitControlEntry(layoutGroupCoordinates, txtYe, EJ.Modification));
            extendedItems.Add(new UnitControlEntry(layoutGroupCoordinates, txtZe, EJ.Modification));
            groups.Add(layoutGroupCoordinates);
        }

        /// <summary>
        /// With keepModified true, the editors keep whatever modified state they had after
        /// construction.
        /// </summary>
        private void InitModifiedState(bool modified, bool keepModified = false, bool reserved = false)
        {
            if (!keepModified)
            {
                SetModified(modified, false, true);
            }
        }

        /// <summary>
        /// The count comes from the same list Apply will index: grid selection when there is no
        /// source list, otherwise the source list. An exception, such as a failed number parse,
        /// skips Applied, resets the wait cursor and shows the message through VL.NN.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (sourceBackgrounds == null)
                {
                    Apply(selectedRows.Length);
                }
                else
                {
                    Apply(sourceBackgrounds.Count);
                }
                if (Applied != null)
                {
                    Applied(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                WaitCursor.AN();
                VL.NN("RangeConverter->cmdApply_Click() : " + ex.Message);
            }
        }

        /// <summary>
        /// Edits records in place and closes only when at least one record exists and at least one
        /// editor is modified.
        /// </summary>
        private void Apply(int count)
        {
            ProjectVariable projectVariable = YB.krx(diy);
            // With nothing to edit, a message is shown and the dialog stays open.
            if (count == 0)
            {
                VL.AN(((MainApplication)diy).O.O(GDN.O(95524)));
                return;
            }
            // If no editor was changed, the method returns without notice and the dialog stays
            // open.
            if (!NothingModified())
            {
                for (int i = 0; i < count; i++)
                {
                    Background background;
                    // The same test as in cmdApply_Click picks the source, so i stays below that
                    // list's length.
                    if (sourceBackgrounds == null)
                    {
                        background = (gridView.GetRow(selectedRows[i]) as Background);
                    }
                    else
                    {
                        background = sourceBackgrounds[i];
                    }
                    ApplyTransform(background);
                }
                // This step runs once, after every record has been edited, and only on this path.
                YB.O(diy, false);
                WaitCursor.AN();
                Close();
            }
        }

        /// <summary>
        /// Passes the form and its root layout group to O, then sets the title from a lookup string
        /// with every "..." removed.
        /// </summary>
        private void TK_Load(object sender, EventArgs e)
        {
            ((MainApplication)diy).O.O(this);
            ((MainApplication)diy).O.O(layoutControlGroupRoot);
            Text = ((MainApplication)diy).O.O(GDN.O(95547)).Replace("...", string.Empty);
        }

        /// <summary>
        /// The module step of the load over the edited backgrounds, as FNN's RN(module, bool) over its
        /// conductors; what it does is in no file.
        /// </summary>
        private void RN(List<Background> items, XGSLabModule currentModule, bool value) => throw new NotSupportedException("TK.RN(items, module, bool): the module step of the load is in no file.");

        private void EmptyHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true only when all six editors are unmodified. A single changed field is enough
        /// to let Apply proceed.
        /// </summary>
        private bool NothingModified()
        {
            return !txtXs.Modified && !txtYs.Modified && !txtZs.Modified && !txtXe.Modified && !txtYe.Modified && !txtZe.Modified;
        }

        /// <summary>
        /// Sets the same flag on all six editors at once.
        /// </summary>
        private void SetModified(bool modified, bool first = true, bool second = true)
        {
            txtXs.Modified = modified;
            txtYs.Modified = modified;
            txtZs.Modified = modified;
            txtXe.Modified = modified;
            txtYe.Modified = modified;
            txtZe.Modified = modified;
        }

        /// <summary>
        /// A coordinate changes only if its editor is marked modified and its NN text is not empty.
        /// The editor's flag (Flag, set through O) chooses between adding an offset and replacing the value. With Xs at
        /// 10 and an entry of 2.5, offset mode gives 12.5 and replace mode gives 2.5.
        /// </summary>
        private void ApplyTransform(Background background)
        {
            // Value is turned into text and parsed back with double.Parse under the current
            // culture. Text that does not parse throws, and the exception goes up to
            // cmdApply_Click.
            if (txtXs.Modified && txtXs.NN != "")
            {
                if (txtXs.Flag)
                {
                    background.Xs += double.Parse(txtXs.Value.ToString());
                }
                else
                {
                    background.Xs = double.Parse(txtXs.Value.ToString());
                }
            }
            if (txtYs.Modified && txtYs.NN != "")
            {
                if (txtYs.Flag)
                {
                    background.Ys += double.Parse(txtYs.Value.ToString());
                }
                else
                {
                    background.Ys = double.Parse(txtYs.Value.ToString());
                }
            }
            if (txtZs.Modified && txtZs.NN != "")
            {
                if (txtZs.Flag)
                {
                    background.Zs += double.Parse(txtZs.Value.ToString());
                }
                else
                {
                    background.Zs = double.Parse(txtZs.Value.ToString());
                }
            }
            if (txtXe.Modified && txtXe.NN != "")
            {
                if (txtXe.Flag)
                {
                    background.Xe += double.Parse(txtXe.Value.ToString());
                }
                else
                {
                    background.Xe = double.Parse(txtXe.Value.ToString());
                }
            }
            if (txtYe.Modified && txtYe.NN != "")
            {
                if (txtYe.Flag)
                {
                    background.Ye += double.Parse(txtYe.Value.ToString());
                }
                else
                {
                    background.Ye = double.Parse(txtYe.Value.ToString());
                }
            }
            // The six checks run one after another, so with every editor modified a record gets
            // all six changes, each on its own Flag setting.
            if (txtZe.Modified && txtZe.NN != "")
            {
                if (txtZe.Flag)
                {
                    background.Ze += double.Parse(txtZe.Value.ToString());
                    return;
                }
                background.Ze = double.Parse(txtZe.Value.ToString());
            }
        }

        /// <summary>
        /// Escape closes the dialog without applying any change and without raising Applied.
        /// </summary>
        private void TK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
