// DH's designer part is not in the sources (DH.cs lists its fields under readable names, but no
// file builds them, and DH.RecordAndHandlers/DH.ForcesAndDrawing use the controls under their obfuscated names). This is its
// plainest working form: one field per name the code uses that no file declares, of the type
// whose members the code calls, created in GN(), the build method DH's constructor calls, and
// laid out one row after another. No captions: the code names none.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace A
{
    public partial class DH : CD
    {
        // The unit edits. DH.cs lists unitLabel1..unitLabel25 right before `cal`, the picture box
        // that kept its name, so they are bzm..cak; the quantities DH.RecordAndHandlers/DH.ForcesAndDrawing write into them are of
        // the kinds InitializeUnitControls gives those labels (bzv, bzx, caa distances: Length; bzy
        // a mass: Mass; cai..cak the support versor, converted as a length: Length). bzr, which
        // that order makes unitLabel6, is disposed by DH.RecordAndHandlers as the components container (below).
        private UnitTextEdit bzt => unitLabel8;
        private UnitTextEdit bzu => unitLabel9;
        private UnitTextEdit bzv => unitLabel10;
        private UnitTextEdit bzw => unitLabel11;
        private UnitTextEdit bzx => unitLabel12;
        private UnitTextEdit bzy => unitLabel13;
        private UnitTextEdit bzz => unitLabel14;
        private UnitTextEdit caa => unitLabel15;
        private UnitTextEdit cab => unitLabel16;
        private UnitTextEdit cac => unitLabel17;
        private UnitTextEdit cad => unitLabel18;
        private UnitTextEdit cae => unitLabel19;
        private UnitTextEdit caf => unitLabel20;
        private UnitTextEdit cag => unitLabel21;
        private UnitTextEdit cah => unitLabel22;
        private UnitTextEdit cai => unitLabel23;
        private UnitTextEdit caj => unitLabel24;
        private UnitTextEdit cak => unitLabel25;

        // DH.RecordAndHandlers's Dispose disposes bzr the way a designer disposes its components.
        private IContainer bzr => components;

        // DH.cs's last three fields are values3, intValue and largeFont; DH.ForcesAndDrawing uses the last three
        // names, cja (a two-element direction), cjb (an int) and cjc (the drawing font).
        private double[] cja => values3;
        private int cjb { get => intValue; set => intValue = value; }
        private System.Drawing.Font cjc => largeFont;

        // comboBoxEdit6_TextChanged (DH.RecordAndHandlers) checks the text of cdz against cdz's own items.
        private ComboBoxEdit cdz => comboBoxEdit6;

        private TextEdit cge;
        private TextEdit cdg;
        private TextEdit cdl;
        private TextEdit cdx;
        private TextEdit cfh;
        private TextEdit cfk;
        private TextEdit chg;
        private TextEdit cdm;
        private TextEdit cdt;
        private TextEdit cat;
        private TextEdit cas;
        private TextEdit cgh;
        private ComboBoxEdit cdh;
        private ComboBoxEdit cdp;
        private ComboBoxEdit cdr;
        private ComboBoxEdit cfm;
        private ComboBoxEdit chi;
        private ComboBoxEdit ceg;
        private ComboBoxEdit ceh;
        private CheckedComboBoxEdit cei;
        private CheckEdit cdi;
        private CheckEdit cgf;
        private CheckEdit ceu;
        private CheckEdit cev;
        private CheckEdit cfa;
        private CheckEdit cfb;
        private SimpleButton cem;
        private LabelControl caq;
        private LabelControl car;
        private LabelControl cau;
        private LabelControl cav;
        private LabelControl caw;
        private LabelControl cax;
        private LabelControl cbq;
        private LabelControl cbu;
        private LabelControl cbv;
        private LabelControl cbw;
        private LabelControl ccw;
        private LabelControl ccy;
        private LabelControl cda;
        private LabelControl cdc;
        private LabelControl cde;
        private LabelControl cdj;
        private LabelControl cdk;
        private LabelControl cdo;
        private LabelControl cdq;
        private LabelControl cds;
        private LabelControl cdu;
        private LabelControl cdv;
        private LabelControl cdw;
        private LabelControl cdy;
        private LabelControl cea;
        private LabelControl ceb;
        private LabelControl cec;
        private LabelControl ced;
        private LabelControl cee;
        private LabelControl cej;
        private LabelControl cek;
        private LabelControl cen;
        private LabelControl ceo;
        private LabelControl cep;
        private LabelControl cfg;
        private LabelControl cfl;
        private LabelControl cfn;
        private LabelControl cfp;
        private LabelControl cfs;
        private LabelControl cfx;
        private LabelControl cfy;
        private LabelControl cfz;
        private LabelControl cgc;
        private LabelControl cgd;
        private LabelControl cgi;
        private LabelControl chh;
        private UnitTextEdit FN;
        private UnitTextEdit EN;
        private UnitTextEdit CN;
        private UnitTextEdit AN;
        private UnitTextEdit XN;
        private UnitTextEdit NN;
        private UnitTextEdit UN;
        private EmptySpaceItem cfi;
        private EmptySpaceItem cft;
        private EmptySpaceItem cfu;
        private EmptySpaceItem cfv;
        private EmptySpaceItem cgj;
        private EmptySpaceItem cgk;
        private EmptySpaceItem cgl;
        private EmptySpaceItem cgn;
        private EmptySpaceItem cgo;
        private EmptySpaceItem cgp;
        private EmptySpaceItem cgq;
        private EmptySpaceItem cgr;
        private EmptySpaceItem cgs;
        private EmptySpaceItem cgt;
        private EmptySpaceItem cgu;
        private EmptySpaceItem cgv;
        private EmptySpaceItem cgw;
        private EmptySpaceItem cgx;
        private EmptySpaceItem cgy;
        private EmptySpaceItem cgz;
        private EmptySpaceItem cha;
        private EmptySpaceItem chb;
        private EmptySpaceItem chc;
        private EmptySpaceItem chd;
        private EmptySpaceItem che;
        private EmptySpaceItem chf;
        private LayoutControlItem cew;
        private LayoutControlItem cex;
        private LayoutControlItem cey;
        private LayoutControlItem cfc;
        private LayoutControlItem RJ;
        private LayoutControlItem VJ;
        private LayoutControlItem QJ;
        private LayoutControlItem BJ;
        private LayoutControlItem cef;
        private LayoutControlItem cfe;
        private LayoutControlItem cff;
        private LayoutControlItem cfr;
        private LayoutControlItem cfw;

        private void GN()
        {
            components = new Container();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlGroup4 = new LayoutControlGroup();
            layoutControlGroup5 = new LayoutControlGroup();
            layoutControlGroup7 = new LayoutControlGroup();
            unitLabel1 = new UnitTextEdit();
            unitLabel2 = new UnitTextEdit();
            unitLabel3 = new UnitTextEdit();
            unitLabel4 = new UnitTextEdit();
            unitLabel5 = new UnitTextEdit();
            unitLabel6 = new UnitTextEdit();
            unitLabel7 = new UnitTextEdit();
            unitLabel8 = new UnitTextEdit();
            unitLabel9 = new UnitTextEdit();
            unitLabel10 = new UnitTextEdit();
            unitLabel11 = new UnitTextEdit();
            unitLabel12 = new UnitTextEdit();
            unitLabel13 = new UnitTextEdit();
            unitLabel14 = new UnitTextEdit();
            unitLabel15 = new UnitTextEdit();
            unitLabel16 = new UnitTextEdit();
            unitLabel17 = new UnitTextEdit();
            unitLabel18 = new UnitTextEdit();
            unitLabel19 = new UnitTextEdit();
            unitLabel20 = new UnitTextEdit();
            unitLabel21 = new UnitTextEdit();
            unitLabel22 = new UnitTextEdit();
            unitLabel23 = new UnitTextEdit();
            unitLabel24 = new UnitTextEdit();
            unitLabel25 = new UnitTextEdit();
            comboBoxEdit6 = new ComboBoxEdit();
            cge = new TextEdit();
            cdg = new TextEdit();
            cdl = new TextEdit();
            cdx = new TextEdit();
            cfh = new TextEdit();
            cfk = new TextEdit();
            chg = new TextEdit();
            cdm = new TextEdit();
            cdt = new TextEdit();
            cat = new TextEdit();
            cas = new TextEdit();
            cgh = new TextEdit();
            cdh = new ComboBoxEdit();
            cdp = new ComboBoxEdit();
            cdr = new ComboBoxEdit();
            cfm = new ComboBoxEdit();
            chi = new ComboBoxEdit();
            ceg = new ComboBoxEdit();
            ceh = new ComboBoxEdit();
            cei = new CheckedComboBoxEdit();
            cdi = new CheckEdit();
            cgf = new CheckEdit();
            ceu = new CheckEdit();
            cev = new CheckEdit();
            cfa = new CheckEdit();
            cfb = new CheckEdit();
            cem = new SimpleButton();
            caq = new LabelControl();
            car = new LabelControl();
            cau = new LabelControl();
            cav = new LabelControl();
            caw = new LabelControl();
            cax = new LabelControl();
            cbq = new LabelControl();
            cbu = new LabelControl();
            cbv = new LabelControl();
            cbw = new LabelControl();
            ccw = new LabelControl();
            ccy = new LabelControl();
            cda = new LabelControl();
            cdc = new LabelControl();
            cde = new LabelControl();
            cdj = new LabelControl();
            cdk = new LabelControl();
            cdo = new LabelControl();
            cdq = new LabelControl();
            cds = new LabelControl();
            cdu = new LabelControl();
            cdv = new LabelControl();
            cdw = new LabelControl();
            cdy = new LabelControl();
            cea = new LabelControl();
            ceb = new LabelControl();
            cec = new LabelControl();
            ced = new LabelControl();
            cee = new LabelControl();
            cej = new LabelControl();
            cek = new LabelControl();
            cen = new LabelControl();
            ceo = new LabelControl();
            cep = new LabelControl();
            cfg = new LabelControl();
            cfl = new LabelControl();
            cfn = new LabelControl();
            cfp = new LabelControl();
            cfs = new LabelControl();
            cfx = new LabelControl();
            cfy = new LabelControl();
            cfz = new LabelControl();
            cgc = new LabelControl();
            cgd = new LabelControl();
            cgi = new LabelControl();
            chh = new LabelControl();
            FN = new UnitTextEdit();
            EN = new UnitTextEdit();
            CN = new UnitTextEdit();
            AN = new UnitTextEdit();
            XN = new UnitTextEdit();
            NN = new UnitTextEdit();
            UN = new UnitTextEdit();
            cfi = new EmptySpaceItem();
            cft = new EmptySpaceItem();
            cfu = new EmptySpaceItem();
            cfv = new EmptySpaceItem();
            cgj = new EmptySpaceItem();
            cgk = new EmptySpaceItem();
            cgl = new EmptySpaceItem();
            cgn = new EmptySpaceItem();
            cgo = new EmptySpaceItem();
            cgp = new EmptySpaceItem();
            cgq = new EmptySpaceItem();
            cgr = new EmptySpaceItem();
            cgs = new EmptySpaceItem();
            cgt = new EmptySpaceItem();
            cgu = new EmptySpaceItem();
            cgv = new EmptySpaceItem();
            cgw = new EmptySpaceItem();
            cgx = new EmptySpaceItem();
            cgy = new EmptySpaceItem();
            cgz = new EmptySpaceItem();
            cha = new EmptySpaceItem();
            chb = new EmptySpaceItem();
            chc = new EmptySpaceItem();
            chd = new EmptySpaceItem();
            che = new EmptySpaceItem();
            chf = new EmptySpaceItem();
            cew = new LayoutControlItem();
            cex = new LayoutControlItem();
            cey = new LayoutControlItem();
            cfc = new LayoutControlItem();
            RJ = new LayoutControlItem();
            VJ = new LayoutControlItem();
            QJ = new LayoutControlItem();
            BJ = new LayoutControlItem();
            cef = new LayoutControlItem();
            cfe = new LayoutControlItem();
            cff = new LayoutControlItem();
            cfr = new LayoutControlItem();
            cfw = new LayoutControlItem();
            panel1 = new Panel();
            cal = new PictureBox();
            SuspendLayout();
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Root = layoutControlGroup1;
            // The unit edits sit in the groups InitializeUnitControls registers them under.
            layoutControlGroup1.Items.Add(layoutControlGroup3);
            foreach (UnitTextEdit unit in new[] { unitLabel23, unitLabel25, unitLabel24, unitLabel14, unitLabel19, unitLabel20, unitLabel10, unitLabel11, unitLabel15, unitLabel12, unitLabel13 })
            {
                layoutControl1.Controls.Add(unit);
                layoutControlGroup3.AddItem("", unit);
            }
            layoutControlGroup1.Items.Add(layoutControlGroup2);
            foreach (UnitTextEdit unit in new[] { unitLabel7, unitLabel6, unitLabel5 })
            {
                layoutControl1.Controls.Add(unit);
                layoutControlGroup2.AddItem("", unit);
            }
            layoutControlGroup1.Items.Add(layoutControlGroup7);
            foreach (UnitTextEdit unit in new[] { unitLabel8, unitLabel21, unitLabel22 })
            {
                layoutControl1.Controls.Add(unit);
                layoutControlGroup7.AddItem("", unit);
            }
            layoutControlGroup1.Items.Add(layoutControlGroup4);
            foreach (UnitTextEdit unit in new[] { unitLabel16, unitLabel2, unitLabel1, unitLabel4 })
            {
                layoutControl1.Controls.Add(unit);
                layoutControlGroup4.AddItem("", unit);
            }
            layoutControlGroup1.Items.Add(layoutControlGroup5);
            foreach (UnitTextEdit unit in new[] { unitLabel3, unitLabel17, unitLabel9, unitLabel18 })
            {
                layoutControl1.Controls.Add(unit);
                layoutControlGroup5.AddItem("", unit);
            }
            foreach (Control control in new Control[] {
                cge, cdg, cdl, cdx, cfh, cfk, chg, cdm, cdt, cat, cas, cgh,
                cdh, cdp, cdr, cfm, chi, ceg, ceh, cei, comboBoxEdit6, cdi, cgf, ceu,
                cev, cfa, cfb, cem, caq, car, cau, cav, caw, cax, cbq, cbu,
                cbv, cbw, ccw, ccy, cda, cdc, cde, cdj, cdk, cdo, cdq, cds,
                cdu, cdv, cdw, cdy, cea, ceb, cec, ced, cee, cej, cek, cen,
                ceo, cep, cfg, cfl, cfn, cfp, cfs, cfx, cfy, cfz, cgc, cgd,
                cgi, chh, FN, EN, CN, AN, XN, NN, UN,
            })
            {
                layoutControl1.Controls.Add(control);
                layoutControlGroup1.AddItem("", control);
            }
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                cfi, cft, cfu, cfv, cgj, cgk, cgl, cgn, cgo, cgp, cgq, cgr,
                cgs, cgt, cgu, cgv, cgw, cgx, cgy, cgz, cha, chb, chc, chd,
                che, chf, cew, cex, cey, cfc, RJ, VJ, QJ, BJ, cef, cfe,
                cff, cfr, cfw,
            });
            cal.Dock = DockStyle.Fill;
            cal.SizeMode = PictureBoxSizeMode.Zoom;
            panel1.Controls.Add(cal);
            panel1.Dock = DockStyle.Right;
            panel1.Width = 400;
            Controls.Add(layoutControl1);
            Controls.Add(panel1);
            comboBoxEdit6.CloseUp += comboBoxEdit6_TextChanged;
            ResumeLayout(false);
        }
    }
}
