// OH's designer part is not in the sources: OH.cs lists its fields under readable names and calls
// PX(), which no file declares, while OH.HandlersAndValues, OH.MatrixRLC and dlg_AppMain.Diagram use the controls and
// fields under their obfuscated names. This is its plainest working form: the obfuscated names are
// OH.cs's fields (see below), PX() creates the fields the code uses and lays them out one row
// after another, in the group the code shows each belongs to, else in the root group. No
// captions: the code names none. No handler is wired: none of OH's handlers names its control
// (CloseButton_Click does not say which of the five buttons closes).
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using XGSLab.Controls;
using XGSLabData.db;
using XGSLabData.Classes.Support;

namespace A
{
    public partial class OH : CD
    {
        // OH.cs keeps the original order of its fields in stretches; the two public picture boxes kept
        // their names (bwz, bzb). From layoutControlGroup2 to netsPortEdit9 each field is the name that
        // follows the one before it (rjEdit2 is bwo, 11 before bwz; netsPortEdit1..9 fall on bud, buj,
        // bul, bun, buo, bvf, bvh, bvt, bxs, the names the code calls SetNPorts on; radioGroup1 on bww,
        // read by SelectedIndex). The code's types agree with each: the data lists brs..bsd (MP ... HybridLineLink)
        // and elements bse..bsn (NetsSource ... NetsHybrid) in OH.cs's order; after gridControl1 (byb)
        // OH.cs puts the layout items in between, and without them gridView1..3, ijEdit13..19,
        // checkEdit6 and netsPortEdit10 fall on the names their uses need (byz, two before bzb).
        // brk and bro, before brs, are the only GridView of OH.cs and the first of its three cell
        // lists (one name between cells3 and mpItems has no field in OH.cs).
        private GridView brk => currentGridView;
        private List<NetsCell> bro => cells1;
        private List<MP> brs => mpItems;
        private List<WP> brt => wpItems;
        private List<KP> bru => kpItems;
        private List<AG> brv => agItems;
        private List<HP> brw => hpItems;
        private List<YP> brx => ypItems;
        private List<SP> bry => spItems;
        private List<ZP> brz => zpItems;
        private List<DP> bsa => dpItems;
        private List<TP> bsb => tpItems;
        private List<VWN> bsc => vwnItems;
        private List<HybridLineLink> bsd => ewnItems;
        private NetsSource bse { get => sourceElement; set => sourceElement = value; }
        private NetsICS bsf { get => icsElement; set => icsElement = value; }
        private NetsIVS bsg { get => ivsElement; set => ivsElement = value; }
        private NetsLine bsh { get => lineElement; set => lineElement = value; }
        private NetsTransformer bsi { get => transformerElement; set => transformerElement = value; }
        private NetsTransformer3W bsj { get => transformer3WElement; set => transformer3WElement = value; }
        private NetsLongImp bsk { get => longImpElement; set => longImpElement = value; }
        private NetsTransImp bsl { get => transImpElement; set => transImpElement = value; }
        private NetsCable bsm { get => cableElement; set => cableElement = value; }
        private NetsHybrid bsn { get => hybridElement; set => hybridElement = value; }
        private DevExpress.XtraLayout.LayoutControlGroup btg => layoutControlGroup2;
        private NetsPortEdit bud => netsPortEdit1;
        private JJ buf => jjEdit1;
        private KF buh => kfEdit1;
        private NetsPortEdit buj => netsPortEdit2;
        private NetsPortEdit bul => netsPortEdit3;
        private NetsPortEdit bun => netsPortEdit4;
        private NetsPortEdit buo => netsPortEdit5;
        private IJ but => ijEdit1;
        private IJ buu => ijEdit2;
        private IJ buv => ijEdit3;
        private NetsPortEdit bvf => netsPortEdit6;
        private NetsPortEdit bvh => netsPortEdit7;
        private IJ bvj => ijEdit5;
        private IJ bvl => ijEdit6;
        private IJ bvm => ijEdit7;
        private IJ bvn => ijEdit8;
        private NetsPortEdit bvt => netsPortEdit8;
        private CheckEdit bwg => checkEdit1;
        private RlcEdit bwm => rjEdit1;
        private RlcEdit bwo => rjEdit2;
        private RadioGroup bww => radioGroup1;
        private NetsPortEdit bxs => netsPortEdit9;
        private DevExpress.XtraGrid.GridControl byb => gridControl1;
        private GridView byc => gridView1;
        private DevExpress.XtraGrid.GridControl byd => gridControl2;
        private GridView bye => gridView2;
        private DevExpress.XtraGrid.GridControl byf => gridControl3;
        private GridView byg => gridView3;
        private IJ byl => ijEdit13;
        private IJ bym => ijEdit14;
        private IJ byn => ijEdit15;
        private CheckEdit byp => checkEdit6;
        private IJ byr => ijEdit17;
        private IJ bys => ijEdit18;
        private IJ byt => ijEdit19;
        private NetsPortEdit byz => netsPortEdit10;

        // The only NetsMatrixRLC field of OH.cs; OH.MatrixRLC replaces it with a matrix of the new size.
        private NetsMatrixRLC bst { get => matrixRlc; set => matrixRlc = value; }

        // Compared with 1 in OH.HandlersAndValues (use the stored reactances); nothing sets it, and no field of
        // OH.cs is settled for it.
        private int bso;

        private void PX()
        {
            components = new Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            sourceGroup = new LayoutControlGroup();
            transImpGroup = new LayoutControlGroup();
            longImpGroup = new LayoutControlGroup();
            lineGroup = new LayoutControlGroup();
            cableGroup = new LayoutControlGroup();
            netsTransformerGroup = new LayoutControlGroup();
            hybridGroup = new LayoutControlGroup();
            transformerGroup = new LayoutControlGroup();
            hvdcGroup = new LayoutControlGroup();
            instrumentationGroup = new LayoutControlGroup();
            layoutControlGroup2 = new LayoutControlGroup();
            rjEdit1 = new RlcEdit();
            rjEdit2 = new RlcEdit();
            spinEdit1 = new SpinEdit();
            radioGroup1 = new RadioGroup();
            jjEdit1 = new JJ();
            kfEdit1 = new KF();
            checkEdit1 = new CheckEdit();
            checkEdit6 = new CheckEdit();
            ijEdit1 = new IJ();
            ijEdit2 = new IJ();
            ijEdit3 = new IJ();
            ijEdit4 = new IJ();
            ijEdit5 = new IJ();
            ijEdit6 = new IJ();
            ijEdit7 = new IJ();
            ijEdit8 = new IJ();
            ijEdit9 = new IJ();
            ijEdit10 = new IJ();
            ijEdit11 = new IJ();
            ijEdit12 = new IJ();
            ijEdit13 = new IJ();
            ijEdit14 = new IJ();
            ijEdit15 = new IJ();
            ijEdit17 = new IJ();
            ijEdit18 = new IJ();
            ijEdit19 = new IJ();
            netsPortEdit1 = new NetsPortEdit();
            netsPortEdit2 = new NetsPortEdit();
            netsPortEdit3 = new NetsPortEdit();
            netsPortEdit4 = new NetsPortEdit();
            netsPortEdit5 = new NetsPortEdit();
            netsPortEdit6 = new NetsPortEdit();
            netsPortEdit7 = new NetsPortEdit();
            netsPortEdit8 = new NetsPortEdit();
            netsPortEdit9 = new NetsPortEdit();
            netsPortEdit10 = new NetsPortEdit();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            gridControl3 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new GridView();
            gridView2 = new GridView();
            gridView3 = new GridView();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            SuspendLayout();
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Root = layoutControlGroup1;
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridControl2.MainView = gridView2;
            gridView2.GridControl = gridControl2;
            gridControl3.MainView = gridView3;
            gridView3.GridControl = gridControl3;
            layoutControlGroup1.Items.Add(sourceGroup);
            foreach (Control control in new Control[] { rjEdit1, netsPortEdit5 })
            {
                layoutControl1.Controls.Add(control);
                sourceGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(transImpGroup);
            foreach (Control control in new Control[] { rjEdit2, netsPortEdit1 })
            {
                layoutControl1.Controls.Add(control);
                transImpGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(longImpGroup);
            foreach (Control control in new Control[] { netsPortEdit2 })
            {
                layoutControl1.Controls.Add(control);
                longImpGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(lineGroup);
            foreach (Control control in new Control[] { ijEdit1, ijEdit2, ijEdit3, ijEdit5, checkEdit1, netsPortEdit7 })
            {
                layoutControl1.Controls.Add(control);
                lineGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(cableGroup);
            foreach (Control control in new Control[] { ijEdit6, ijEdit7, ijEdit8, ijEdit9, ijEdit10, ijEdit11, ijEdit12, netsPortEdit8 })
            {
                layoutControl1.Controls.Add(control);
                cableGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(netsTransformerGroup);
            foreach (Control control in new Control[] { ijEdit4 })
            {
                layoutControl1.Controls.Add(control);
                netsTransformerGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(hybridGroup);
            foreach (Control control in new Control[] { ijEdit13, ijEdit14, ijEdit15, ijEdit17, ijEdit18, ijEdit19, checkEdit6, netsPortEdit10 })
            {
                layoutControl1.Controls.Add(control);
                hybridGroup.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(transformerGroup);
            layoutControlGroup1.Items.Add(hvdcGroup);
            layoutControlGroup1.Items.Add(instrumentationGroup);
            layoutControlGroup1.Items.Add(layoutControlGroup2);
            foreach (Control control in new Control[] { radioGroup1, spinEdit1, jjEdit1, kfEdit1, netsPortEdit3, netsPortEdit4,
                netsPortEdit6, netsPortEdit9, gridControl1, gridControl2, gridControl3 })
            {
                layoutControl1.Controls.Add(control);
                layoutControlGroup1.AddItem("", control);
            }
            layoutControlGroup1.Items.Add(emptySpaceItem9);
            layoutControlGroup1.Items.Add(emptySpaceItem11);
            Controls.Add(layoutControl1);
            ResumeLayout(false);
        }
    }
}
