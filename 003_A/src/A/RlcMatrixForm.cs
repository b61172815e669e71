/*
 * Turns a 3x3 impedance matrix into R, X, L and C values and can write them onto three chosen
 * ports of a network cell. The user enters the matrix in either rectangular or polar form, and the
 * two forms are kept in step by converting on each format switch. Calculate checks the frequency
 * and the real parts, passes the rectangular values to PTN.XN and splits each result entry into R
 * and X. It then derives L from a non-negative X or C from a negative X at the entered frequency.
 * Transfer needs a cell and three distinct ports; BuildRlcMatrix puts the diagonal values on the
 * port entities and stores the mutual values as the cell's RLC string. Calculate should run before
 * Transfer, because until then rlcValues holds only its initial zeros and infinite capacitances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Reflection;
using XGSLabData;
using XGSLabData.Classes;
using XGSLabData.Classes.Support;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using PRIROBEXLibrary.Classes;

namespace A {
    public class RlcMatrixForm : CD {
        /// <summary>
        /// Nine LJX items in row-major order (row 1 column 1, row 1 column 2, and so on), bound to
        /// gridImpedance. Grid edits land directly in these objects, so the handlers read user
        /// input from here rather than from the grid.
        /// </summary>
        private List<LJX> impedances = default(List<LJX>);
        /// <summary>
        /// Nine EJX items in the same row-major order, bound to gridRlc. btnCalculate_Click
        /// overwrites their fields in place, and BuildRlcMatrix reads them by position, so the list
        /// must never be reordered or resized.
        /// </summary>
        private List<EJX> rlcValues = default(List<EJX>);
        /// <summary>
        /// The frequency in Hz. Only txtFrequency_Leave assigns it, and it starts at 0, so
        /// Calculate refuses to run until a valid value has been typed and the box has lost focus.
        /// </summary>
        private double frequency = default(double);
        /// <summary>
        /// Fixed at 3. Both grids, the three row labels, the three port combos and the three-entry
        /// port lists in btnTransfer_Click all assume this size.
        /// </summary>
        private int matrixSize = 3;
        private List<int> portNumbers = new List<int>();
        private List<int> selectedPorts = new List<int>();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridImpedance;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewImpedance;
        private DevExpress.XtraGrid.GridControl gridRlc;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRlc;
        private System.Windows.Forms.Button btnCalculate;
        private DevExpress.XtraEditors.TextEdit txtFrequency;
        private DevExpress.XtraEditors.RadioGroup radioFormat;
        private DevExpress.XtraEditors.LabelControl lblRlcMatrix;
        private DevExpress.XtraEditors.LabelControl lblImpedanceMatrix;
        private DevExpress.XtraEditors.LabelControl lblFrequency;
        private DevExpress.XtraEditors.LabelControl lblInputFormat;
        private System.Windows.Forms.Label separator1;
        private DevExpress.XtraEditors.LabelControl lblRow1;
        private DevExpress.XtraEditors.LabelControl lblRow2;
        private DevExpress.XtraEditors.LabelControl lblRow3;
        private DevExpress.XtraEditors.ComboBoxEdit cboPort1;
        private System.Windows.Forms.Button btnTransfer;
        private DevExpress.XtraEditors.LookUpEdit lookUpCell;
        private System.Windows.Forms.BindingSource netsCellBindingSource;
        private System.Windows.Forms.Label separator2;
        private DevExpress.XtraEditors.ComboBoxEdit cboPort2;
        private DevExpress.XtraEditors.ComboBoxEdit cboPort3;
        private DevExpress.XtraEditors.LabelControl lblTransfer;
        private DevExpress.XtraEditors.LabelControl lblPort1;
        private DevExpress.XtraEditors.LabelControl lblCell;
        private DevExpress.XtraEditors.LabelControl lblPortsSequence;
        private DevExpress.XtraEditors.LabelControl lblPort2;
        private DevExpress.XtraEditors.LabelControl lblPort3;

        /// <summary>
        /// Both lists are filled and bound before their column setup runs, so each grid already has
        /// its data fields when its captions and column settings are applied.
        /// </summary>
        public RlcMatrixForm(IApplication O): base(O) {
            InitializeComponent();
            this.impedances = new List<LJX>();

            for (int row = 1; row <= matrixSize; row++) {
                for (int column = 1; column <= matrixSize; column++) {
                    LJX item = new LJX(row, column, 0, 0, 0, 0);
                    this.impedances.Add(item);
                }
            }
            gridImpedance.DataSource = this.impedances;
            SetupImpedanceColumns(gridViewImpedance);

            rlcValues = new List<EJX>();

            for (int row = 1; row <= matrixSize; row++) {
                for (int column = 1; column <= matrixSize; column++) {
                    // The RLC grid starts with C at infinity, the same value written for
                    // non-capacitive entries.
                    EJX item = new EJX(row, column, 0, 0, 0, Double.PositiveInfinity);
                    rlcValues.Add(item);
                }
            }
            gridRlc.DataSource = rlcValues;
            SetupRlcColumns(gridViewRlc);
        }

        public void RN() {
        }

        /// <summary>
        /// The form starts in rectangular mode, with the Zre and Zim columns shown. The port combos
        /// stay empty until a cell is picked.
        /// </summary>
        private void PK_Load(object sender, EventArgs e) {
            SetInputMode(0);
            // Appending "" turns a null translation into an empty string, so the radio item never
            // gets a null description.
            radioFormat.Properties.Items[0].Description = ((MainApplication)diy).O.O("Z labels") + "";
            radioFormat.Properties.Items[1].Description = ((MainApplication)diy).O.O("Module and  Phase") + "";


            List<XGSLabData.db.NetsCell> cells = YB.ksu(diy);
            // Only cells with at least three ports can take a 3x3 matrix, limited to source,
            // transformer-impedance and longitudinal-impedance cells.
            List<XGSLabData.db.NetsCell> multiPortCells = cells.FindAll(cell => (cell.PortsOrCables >= 3));
            // The three filters are disjoint by IDType, so Union removes nothing here. It keeps
            // first-seen order, which lists all sources first, then transformer impedances, then
            // longitudinal impedances.
            List<XGSLabData.db.NetsCell> candidateCells = multiPortCells.FindAll(cell => (cell.IDType == (int)CellType.Source))
                .Union(multiPortCells.FindAll(cell => (cell.IDType == (int)CellType.TransImp)))
                .Union(multiPortCells.FindAll(cell => (cell.IDType == (int)CellType.LongImp))).ToList();

            // ToList never returns null, so only the count matters. With no candidates the data
            // source stays null and the lookup offers nothing.
            if (candidateCells != null) {
                lookUpCell.Properties.DataSource = null;
                if (candidateCells.Count > 0) {
                    lookUpCell.Properties.DataSource = candidateCells;
                }
            }

            portNumbers.Add(1);
            portNumbers.Add(2);
            portNumbers.Add(3);

            // Only the captions come from translation; the port numbers 1 to 3 are appended as
            // plain text.
            lblPort1.Text = ((MainApplication)diy).O.O("Port") + " 1";
            lblPort2.Text = ((MainApplication)diy).O.O("Port") + " 2";
            lblPort3.Text = ((MainApplication)diy).O.O("Port") + " 3";
        }

        private void SetupRlcColumns(DevExpress.XtraGrid.Views.Grid.GridView view) {
            // Captions are translated pieces joined into XML attribute values. The RLC grid passes
            // all six column indexes to VR.O, while the impedance grid passes only the first two.
            string columnsXml =
                @"
                <columns>
                    <column id=""1"" caption=""" + ((MainApplication)diy).O.O("Port") + " " + ((MainApplication)diy).O.O("i") + @""" width=""80"" /> 
                    <column id=""2"" caption=""" + ((MainApplication)diy).O.O("Port") + " " + ((MainApplication)diy).O.O("j") + @"""  width=""80"" /> 
                    <column id=""3"" caption=""" + ((MainApplication)diy).O.O("Z") + ": " + ((MainApplication)diy).O.O("R") + @"""  width=""85"" />
                    <column id=""4"" caption=""" + ((MainApplication)diy).O.O("Z") + ": " + ((MainApplication)diy).O.O("X") + @""" width=""85""  /> 
                    <column id=""5"" caption=""" + ((MainApplication)diy).O.O("Z") + ": " + ((MainApplication)diy).O.O("L") + @""" width=""89""  /> 
                    <column id=""6"" caption=""" + ((MainApplication)diy).O.O("Z") + ": " + ((MainApplication)diy).O.O("C") + @"""  width=""112"" />
	            </columns>
            ";

            VR.O(view, columnsXml, new int[] { 0, 1, 2, 3, 4, 5 });
        }

        private void SetupImpedanceColumns(DevExpress.XtraGrid.Views.Grid.GridView view) {
            string columnsXml =
                @"
                <columns>
                    <column id=""1"" caption=""" + ((MainApplication)diy).O.O("Port") + " " + ((MainApplication)diy).O.O("i") + @""" width=""80"" /> 
                    <column id=""2"" caption=""" + ((MainApplication)diy).O.O("Port") + " " + ((MainApplication)diy).O.O("j") + @"""  width=""80"" /> 
                    <column id=""3"" caption=""" + ((MainApplication)diy).O.O("Rectangular") + " - " + ((MainApplication)diy).O.O("R") + @"""  width=""150"" />
                    <column id=""4"" caption=""" + ((MainApplication)diy).O.O("Rectangular") + " - " + ((MainApplication)diy).O.O("X") + @""" width=""150""  /> 
                    <column id=""5"" caption=""" + ((MainApplication)diy).O.O("Polar") + " - " + ((MainApplication)diy).O.O("Module") + @""" width=""150""  /> 
                    <column id=""6"" caption=""" + ((MainApplication)diy).O.O("Polar") + " - " + ((MainApplication)diy).O.O("Phase") + @"""  width=""150"" />
	            </columns>
            ";

            VR.O(view, columnsXml, new int[] { 0, 1 });
        }

        /// <summary>
        /// Checks run in this order: negative frequency, frequency below 0.1 Hz, polar sync, then
        /// each real part. Any failure returns before the rlcValues loop, so the RLC grid keeps its
        /// previous results.
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e) {
            Complex[,] impedanceMatrix = new Complex[matrixSize, matrixSize];
            Complex[,] result = new Complex[matrixSize, matrixSize];

            // A negative value gets its own message before the lower-bound check, although that
            // check alone would also reject it.
            if (frequency < 0) {
                VL.NN(((MainApplication)diy).O.O("Frequency must be a non-negative number"));
                return;
            }

            // This check also covers zero, so the L and C divisions below never divide by a zero
            // frequency. The frequency is only parsed when the text box loses focus, so a value
            // typed without leaving the box is not used yet.
            if (frequency < .1) {
                VL.NN(((MainApplication)diy).O.O("Frequency must be greater than 0.1Hz"));
                return;
            }

            // In polar mode the rectangular fields can be stale, so they are rebuilt from module
            // and phase before the matrix is read.
            if (radioFormat.SelectedIndex == 1) {
                PolarToRectangular();
            }

            // The real-part check sits inside the fill loop. A negative Zre in a later entry
            // leaves impedanceMatrix partly filled, but it is discarded on return.
            for (int i = 0; i < this.impedances.Count(); i++) {
                if (this.impedances[i].Zre < 0) {
                    VL.NN(((MainApplication)diy).O.O("The real part of the impedance must be a non-negative number"));
                    return;
                }

                // Row and Column are 1-based in the grid items and shifted to 0-based matrix
                // indexes.
                impedanceMatrix[this.impedances[i].Row - 1, this.impedances[i].Column - 1] = new Complex(this.impedances[i].Zre, this.impedances[i].Zim);
            }

            // The result must be a matrixSize by matrixSize array, because the loops below index
            // it up to [2, 2].
            result = PTN.XN(impedanceMatrix);

            for (int row = 0; row < matrixSize; row++) {
                for (int column = 0; column < matrixSize; column++) {
                    double real = result[row, column].Real;
                    double imaginary = result[row, column].Imaginary;

                    // Values below the HFX.HN threshold are set to zero so rounding noise from the
                    // matrix operation does not show as tiny R or X values.
                    if (Math.Abs(real) < HFX.HN) {
                        real = 0;
                    }

                    if (Math.Abs(imaginary) < HFX.HN) {
                        imaginary = 0;
                    }

                    // rlcValues is stored row-major, so cell [row, column] is at row*3 + column;
                    // BuildRlcMatrix relies on this same order.
                    rlcValues[row * matrixSize + column].Row = row + 1;
                    rlcValues[row * matrixSize + column].Column = column + 1;
                    rlcValues[row * matrixSize + column].RValue = real;
                    rlcValues[row * matrixSize + column].XValue = imaginary;

                    // The sign test reads the rounded imaginary part, so a tiny negative value
                    // rounded to zero above takes the inductive branch.
                    if (imaginary >= 0) {
                        // Inductive case: L = X / (2*pi*f). For X = 314.16 ohm at 50 Hz, L =
                        // 314.16 / 314.16 = 1 H.
                        rlcValues[row * matrixSize + column].LValue = imaginary / (2 * Math.PI * frequency);
                        rlcValues[row * matrixSize + column].CValue = Double.PositiveInfinity;
                    }
                    else {
                        // Capacitive case: C = -1 / (X*2*pi*f). For X = -318.31 ohm at 50 Hz, C =
                        // 1 / (318.31*314.16) which is about 1e-5 F.
                        rlcValues[row * matrixSize + column].CValue = -1 / (imaginary * 2 * Math.PI * frequency);
                        rlcValues[row * matrixSize + column].LValue = 0;
                    }
                }
            }
            // The lists are plain List<T> objects that raise no change events, so both grids must
            // be told explicitly to re-read the objects after they are changed in place.
            gridRlc.Refresh();
            gridImpedance.Refresh();
            gridRlc.RefreshDataSource();
            gridImpedance.RefreshDataSource();
        }

        private void txtFrequency_Leave(object sender, EventArgs e) {
            // On a failed parse TryParse sets frequency to zero, so a later Calculate is stopped
            // by the frequency check rather than using the previous value.
            if (!double.TryParse(txtFrequency.Text, out frequency)) {
                VL.NN(((MainApplication)diy).O.O("Invalid frequency") + ((MainApplication)diy).O.O(";"));
                return;
            }
        }

        /// <summary>
        /// Converts the current values into the other format before swapping visible columns, so
        /// switching modes keeps the entered impedance.
        /// </summary>
        private void radioFormat_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 1 is the "Module and Phase" item described in PK_Load, and index 0 is the
            // rectangular one.
            if (radioFormat.SelectedIndex == 1) {
                RectangularToPolar();
                SetInputMode(1);
            }
            else {
                // Going back to rectangular rebuilds Zre and Zim from Zmod and Zphase, so values
                // edited in polar mode are carried over. The opposite switch carries rectangular
                // edits the same way.
                PolarToRectangular();
                SetInputMode(0);
            }
            gridRlc.RefreshDataSource();
            gridImpedance.RefreshDataSource();
        }

        /// <summary>
        /// Zre and Zim are overwritten for all nine entries, whether or not the polar values were
        /// edited.
        /// </summary>
        private void PolarToRectangular() {
            for (int i = 0; i < this.impedances.Count(); i++) {
                // Phase is in degrees. Example: module 10 at phase 90 gives Zre close to 0 and Zim
                // 10.
                this.impedances[i].Zre = this.impedances[i].Zmod * Math.Cos(Math.PI * this.impedances[i].Zphase / 180);
                this.impedances[i].Zim = this.impedances[i].Zmod * Math.Sin(Math.PI * this.impedances[i].Zphase / 180);
            }
        }
        private void RectangularToPolar() {
            for (int i = 0; i < this.impedances.Count(); i++) {
                // The module is the length of (Zre, Zim). For example, Zre 3 and Zim 4 give Zmod 5
                // and Zphase of about 53.13 degrees.
                this.impedances[i].Zmod= Math.Sqrt(Math.Pow(this.impedances[i].Zre, 2) + Math.Pow(this.impedances[i].Zim, 2));
                // Atan2 returns the phase in degrees in the range -180 to 180, and gives 0 for a
                // zero impedance.
                this.impedances[i].Zphase = 180 * (Math.Atan2(this.impedances[i].Zim,this.impedances[i].Zre) / Math.PI);
            }
        }
        /// <summary>
        /// mode 0 shows the rectangular columns and mode 1 the polar ones, both placed after the
        /// two port columns at visible indexes 2 and 3.
        /// </summary>
        private void SetInputMode(int mode) {
            // The columns are found by the LJX property names, so renaming those properties breaks
            // this method and both format switches.
            GridColumn reColumn = gridViewImpedance.Columns.ColumnByFieldName("Zre");
            GridColumn imColumn = gridViewImpedance.Columns.ColumnByFieldName("Zim");

            GridColumn modColumn = gridViewImpedance.Columns.ColumnByFieldName("Zmod");
            GridColumn phaseColumn = gridViewImpedance.Columns.ColumnByFieldName("Zphase");


            if (mode == 0) {
                reColumn.Visible = true;
                imColumn.Visible = true;
                modColumn.Visible = false;
                phaseColumn.Visible = false;

                reColumn.VisibleIndex = 2;
                imColumn.VisibleIndex = 3;

            }
            else {
                reColumn.Visible = false;
                imColumn.Visible = false;
                modColumn.Visible = true;
                phaseColumn.Visible = true;
                modColumn.VisibleIndex = 2;
                phaseColumn.VisibleIndex = 3;
            }
        }

        /// <summary>
        /// Rebuilds the three port lists from the selected cell, clearing old choices first so
        /// ports of a previously selected cell cannot be kept.
        /// </summary>
        private void lookUpCell_EditValueChanged(object sender, EventArgs e) {
            // Matching is by the lookup's displayed Name, not by its ID value member.
            // SingleOrDefault throws if two cells share a name, so names must be unique.
            List<XGSLabData.db.NetsCell> cells = YB.ksu(diy);
            NetsCell selectedCell = cells.SingleOrDefault(cell => cell.Name == this.lookUpCell.Text);

            // The items and the texts are cleared before anything is added, so an empty selection
            // also leaves all three combos empty.
            cboPort1.Properties.Items.Clear();
            cboPort2.Properties.Items.Clear();
            cboPort3.Properties.Items.Clear();

            cboPort1.Text = "";
            cboPort2.Text = "";
            cboPort3.Text = "";

            cboPort1.Refresh();
            cboPort2.Refresh();
            cboPort3.Refresh();

            if (selectedCell != null) {
                if (selectedCell.IDType != (int)XGSLabGlobals.Enums.CellType.Cable) {
                    // A cell with 4 ports gets items 1, 2, 3 and 4 in each combo, and the same
                    // numbers are offered in all three combos.
                    for (int port = 0; port < selectedCell.PortsOrCables; port++) {
                        cboPort1.Properties.Items.Add(port + 1);
                        cboPort2.Properties.Items.Add(port + 1);
                        cboPort3.Properties.Items.Add(port + 1);
                    }
                }
                else {
                    // Cable cells number their ports consecutively across all cables of the cell,
                    // starting from 1.
                    int portNumber = 0;

                    // Only cables already loaded in the context's Local view are counted. Cables
                    // of 2 and 3 ports give items 1 to 5, in the order Local returns them.
                    foreach (NetsCable cable in diy.Project.ctx.NetsCable.Local.Where(c => c.IDCell == selectedCell.ID).ToList()) {
                        for (int port = 0; port < cable.NetsCablePorts.Count; port++) {
                            portNumber = portNumber + 1;
                            cboPort1.Properties.Items.Add(portNumber);
                            cboPort2.Properties.Items.Add(portNumber);
                            cboPort3.Properties.Items.Add(portNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a calculated project the change must pass BVN.kwu before anything is checked or
        /// written. Any other status is set to Project_Changed straight away.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e) {
            // Changing a calculated project goes through BVN.kwu first; if it returns false the
            // transfer is cancelled and nothing is written.
            if (diy.Status.Value == XGSLabGlobals.Enums.XGSLabStatusEnum.Project_Calculated) {
                if (!BVN.kwu(diy)) {
                    return;
                }
            }
            else {
                diy.Status.Value = XGSLabGlobals.Enums.XGSLabStatusEnum.Project_Changed;
            }

            List<XGSLabData.db.NetsCell> cells = YB.ksu(diy);
            NetsCell cell= cells.SingleOrDefault(c => c.Name == this.lookUpCell.Text);

            if (cell == null) {
                VL.NN(((MainApplication)diy).O.O("You must select a cell."));
                return;
            }

            String RLC = "";

            // Only sources, transformer impedances and longitudinal impedances can be picked in
            // the lookup, so the combos here hold 1 to portCount.
            int portCount = cell.PortsOrCables;

            // Refills the port lists when their count no longer matches the cell. This also clears
            // the chosen ports, so the empty-selection check that follows then rejects the
            // transfer.
            if (this.cboPort1.Properties.Items.Count != portCount) {
                lookUpCell_EditValueChanged(null, e);
            }

            if (this.cboPort1.Text == ""  || this.cboPort2.Text == "" || this.cboPort3.Text == "") {
                VL.NN(((MainApplication)diy).O.O("You must select the Ports in a sequence from the dropdownlist."));
                return;
            }
            
            // Ports must be distinct, otherwise BuildRlcMatrix would treat a mutual term as a
            // diagonal one and overwrite it.
            if (this.cboPort1.Text == this.cboPort2.Text || this.cboPort1.Text == this.cboPort3.Text || this.cboPort2.Text == this.cboPort3.Text) {
                VL.NN(((MainApplication)diy).O.O("The values of the three dropdownlists must be different."));
                return;
            }

            // The combos disable typing, so their text can come only from the integer items added
            // in lookUpCell_EditValueChanged.
            int port1 = int.Parse(cboPort1.Text);
            int port2 = int.Parse(cboPort2.Text);
            int port3 = int.Parse(cboPort3.Text);

            // Each case takes the first entity of the cell's kind and its three port entities in
            // combo order. That order is what BuildRlcMatrix pairs with the rows of rlcValues.
            switch ((CellType)cell.IDType) {
                case CellType.Source:
                    List<NetsSourcePorts> sourcePorts = new List<NetsSourcePorts>();
                    // SingleOrDefault adds null when a port number is missing on the entity.
                    sourcePorts.Add(cell.NetsSource.First().NetsSourcePorts.Where(p => p.Port == port1).SingleOrDefault());
                    sourcePorts.Add(cell.NetsSource.First().NetsSourcePorts.Where(p => p.Port == port2).SingleOrDefault());
                    sourcePorts.Add(cell.NetsSource.First().NetsSourcePorts.Where(p => p.Port == port3).SingleOrDefault());
                    RLC = BuildRlcMatrix(sourcePorts,portCount);
                    // The RLC string and the port values are changed on the tracked entities;
                    // nothing here saves the context.
                    cell.NetsSource.First().RLC = RLC;

                    break;
                case CellType.TransImp:
                    List<NetsTransImpPorts> transImpPorts = new List<NetsTransImpPorts>();
                    transImpPorts.Add(cell.NetsTransImp.First().NetsTransImpPorts.Where(p => p.Port == port1).SingleOrDefault());
                    transImpPorts.Add(cell.NetsTransImp.First().NetsTransImpPorts.Where(p => p.Port == port2).SingleOrDefault());
                    transImpPorts.Add(cell.NetsTransImp.First().NetsTransImpPorts.Where(p => p.Port == port3).SingleOrDefault());
                    RLC = BuildRlcMatrix(transImpPorts,portCount);
                    cell.NetsTransImp.First().RLC = RLC;
                    break;
                case CellType.LongImp:
                    List<NetsLongImpPorts> longImpPorts = new List<NetsLongImpPorts>();
                    longImpPorts.Add(cell.NetsLongImp.First().NetsLongImpPorts.Where(p => p.Port == port1).SingleOrDefault());
                    longImpPorts.Add(cell.NetsLongImp.First().NetsLongImpPorts.Where(p => p.Port == port2).SingleOrDefault());
                    longImpPorts.Add(cell.NetsLongImp.First().NetsLongImpPorts.Where(p => p.Port == port3).SingleOrDefault());
                    RLC = BuildRlcMatrix(longImpPorts,portCount);
                    cell.NetsLongImp.First().RLC = RLC;
                    break;
            }

            VL.O(((MainApplication)diy).O.O("The Matrix has been transferred to cell ") + ": " + lookUpCell.Text);
            CN();
        }

        /// <summary>
        /// Flattens a 3x3 result onto the chosen ports: ports must hold exactly the three picked
        /// port entities in combo order, and rlcValues is read row-major in the same nested order,
        /// so pair (first, second) at index 3*a+b uses result cell [a,b]. size is the cell's full
        /// port count, so the off-diagonal matrices are size x size and only the chosen ports'
        /// entries are filled.
        /// </summary>
        private string BuildRlcMatrix<T>(List<T> ports, int size) {
            double[,] rMatrix = new double[size,size];
            double[,] lMatrix = new double[size,size];
            double[,] cMatrix = new double[size,size];

            // Capacitance defaults to infinity, the value written for a cell with no capacitive
            // part, so unfilled off-diagonal entries match what the calculation writes when the
            // reactance is not negative.
            for (int row = 0; row < size; row++)
                for (int column = 0; column < size; column++) {
                    cMatrix[row,column] = Double.PositiveInfinity;
                }

            // index runs from 0 to 8. Both loops go over ports in the same order, so pair (a, b)
            // lands on rlcValues[3*a + b], which is result cell [a, b].
            int index = 0;

                foreach (T first in ports) {
                    foreach (T second in ports) {
                        //seleciona a Porta
                        int firstPort = (int)EntityHelper.GetPropValue(first, "Port");
                        int secondPort = (int)EntityHelper.GetPropValue(second, "Port");
                        // A port paired with itself is a diagonal term and is stored on the port
                        // entity itself, not in the mutual matrices.
                        if (firstPort == secondPort) {
                            EntityHelper.SetPropValue(first, "RValue", rlcValues[index].RValue);
                            EntityHelper.SetPropValue(first, "LValue", rlcValues[index].LValue);
                            EntityHelper.SetPropValue(first, "CValue", rlcValues[index].CValue);
                        }
                        else {
                            // Indexes use the cell's own port numbers minus one, so a port number
                            // above size throws; the combos only offer 1 to PortsOrCables for
                            // non-cable cells.
                            rMatrix[firstPort - 1,secondPort - 1] = rlcValues[index].RValue;
                            lMatrix[firstPort - 1,secondPort - 1] = rlcValues[index].LValue;
                            cMatrix[firstPort - 1,secondPort - 1] = rlcValues[index].CValue;
                        }
                        index++;
                    }
                }

            // The returned string is what each case of btnTransfer_Click stores in its entity's
            // RLC field.
            NetsMatrixRLC matrixRlc = new NetsMatrixRLC();
            return matrixRlc.GetNetsMatrix(rMatrix, lMatrix, cMatrix);
        }


        private void gridRlc_ProcessGridKey(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Reloads the cell list each time the form is entered so cells added or removed meanwhile
        /// are shown, and clears any earlier cell and port choice.
        /// </summary>
        private void PK_Enter(object sender, EventArgs e) {
            // If diy, its Project or the context is null, candidateCells stays null and the lookup
            // keeps its previous data source.
            List<NetsCell> candidateCells = null;

            if (diy != null)
                if (diy.Project != null)
                    if (diy.Project.ctx != null)
                    {
                        List<NetsCell> multiPortCells = YB.ksu(diy).FindAll(cell => cell.PortsOrCables >= 3);
                        candidateCells = multiPortCells.FindAll(cell => (cell.IDType == (int)CellType.Source))
                        .Union(multiPortCells.FindAll(cell => (cell.IDType == (int)CellType.TransImp)))
                        .Union(multiPortCells.FindAll(cell => (cell.IDType == (int)CellType.LongImp)))
                        .ToList();
                    }


            if (candidateCells != null) {
                lookUpCell.Properties.DataSource = null;
                if (candidateCells.Count > 0) {
                    lookUpCell.Properties.DataSource = candidateCells;
                }
            }

            lookUpCell.Refresh();
            // The cell choice is dropped on each entry. The combos keep their old items, and their
            // text is cleared below; a new cell choice rebuilds the items.
            lookUpCell.EditValue = null;

            cboPort1.Refresh();
            cboPort2.Refresh();
            cboPort3.Refresh();

            cboPort1.Text = "";
            cboPort2.Text = "";
            cboPort3.Text = "";
        }

        /// <summary>
        /// components holds only the binding source created in InitializeComponent, and disposing
        /// it goes with disposing the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the layout and wires every handler in this class: Calculate, Transfer, frequency
        /// Leave, format change, cell change, form Load and form Enter. The lookup shows Name and
        /// uses ID as its value, while the handlers match cells by the displayed text.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RlcMatrixForm));
            this.gridImpedance = new DevExpress.XtraGrid.GridControl();
            this.gridViewImpedance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridRlc = new DevExpress.XtraGrid.GridControl();
            this.gridViewRlc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtFrequency = new DevExpress.XtraEditors.TextEdit();
            this.radioFormat = new DevExpress.XtraEditors.RadioGroup();
            this.lblRlcMatrix = new DevExpress.XtraEditors.LabelControl();
            this.lblImpedanceMatrix = new DevExpress.XtraEditors.LabelControl();
            this.lblFrequency = new DevExpress.XtraEditors.LabelControl();
            this.lblInputFormat = new DevExpress.XtraEditors.LabelControl();
            this.separator1 = new System.Windows.Forms.Label();
            this.lblRow1 = new DevExpress.XtraEditors.LabelControl();
            this.lblRow2 = new DevExpress.XtraEditors.LabelControl();
            this.lblRow3 = new DevExpress.XtraEditors.LabelControl();
            this.cboPort1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.lookUpCell = new DevExpress.XtraEditors.LookUpEdit();
            this.netsCellBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.separator2 = new System.Windows.Forms.Label();
            this.cboPort2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboPort3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTransfer = new DevExpress.XtraEditors.LabelControl();
            this.lblPort1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCell = new DevExpress.XtraEditors.LabelControl();
            this.lblPortsSequence = new DevExpress.XtraEditors.LabelControl();
            this.lblPort2 = new DevExpress.XtraEditors.LabelControl();
            this.lblPort3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridImpedance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImpedance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRlc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRlc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netsCellBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort3.Properties)).BeginInit();
            this.SuspendLayout();

            this.gridImpedance.Location = new System.Drawing.Point(26, 134);
            this.gridImpedance.MainView = this.gridViewImpedance;
            this.gridImpedance.Name = "gridImpedance";
            this.gridImpedance.Size = new System.Drawing.Size(316, 248);
            this.gridImpedance.TabIndex = 1;
            this.gridImpedance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewImpedance });

            this.gridViewImpedance.GridControl = this.gridImpedance;
            this.gridViewImpedance.Name = "gridViewImpedance";
            this.gridViewImpedance.OptionsView.ShowGroupPanel = false;

            this.gridRlc.Location = new System.Drawing.Point(357, 134);
            this.gridRlc.MainView = this.gridViewRlc;
            this.gridRlc.Name = "gridRlc";
            this.gridRlc.Size = new System.Drawing.Size(417, 248);
            this.gridRlc.TabIndex = 2;
            this.gridRlc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewRlc });
            this.gridRlc.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridRlc_ProcessGridKey);

            this.gridViewRlc.GridControl = this.gridRlc;
            this.gridViewRlc.Name = "gridViewRlc";
            this.gridViewRlc.OptionsView.ShowGroupPanel = false;

            this.btnCalculate.Location = new System.Drawing.Point(704, 400);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(70, 23);
            this.btnCalculate.TabIndex = 3;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);

            this.txtFrequency.Location = new System.Drawing.Point(107, 15);
            this.txtFrequency.Name = "txtFrequency";
            this.txtFrequency.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtFrequency.Properties.Appearance.Options.UseBackColor = true;
            this.txtFrequency.Size = new System.Drawing.Size(53, 20);
            this.txtFrequency.TabIndex = 4;
            this.txtFrequency.Leave += new System.EventHandler(this.txtFrequency_Leave);

            this.radioFormat.Location = new System.Drawing.Point(26, 80);
            this.radioFormat.Name = "radioFormat";
            this.radioFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioFormat.Properties.Appearance.Options.UseBackColor = true;
            this.radioFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioFormat.Properties.Columns = 2;
            this.radioFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(),
                new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            this.radioFormat.Size = new System.Drawing.Size(316, 29);
            this.radioFormat.TabIndex = 5;
            this.radioFormat.SelectedIndexChanged += new System.EventHandler(this.radioFormat_SelectedIndexChanged);

            this.lblRlcMatrix.Location = new System.Drawing.Point(357, 115);
            this.lblRlcMatrix.Name = "lblRlcMatrix";
            this.lblRlcMatrix.Size = new System.Drawing.Size(155, 13);
            this.lblRlcMatrix.TabIndex = 6;
            this.lblRlcMatrix.Text = "RLC matrix";

            this.lblImpedanceMatrix.Location = new System.Drawing.Point(26, 115);
            this.lblImpedanceMatrix.Name = "lblImpedanceMatrix";
            this.lblImpedanceMatrix.Size = new System.Drawing.Size(165, 13);
            this.lblImpedanceMatrix.TabIndex = 7;
            this.lblImpedanceMatrix.Text = "Impedance matrix";

            this.lblFrequency.Location = new System.Drawing.Point(27, 18);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(74, 13);
            this.lblFrequency.TabIndex = 8;
            this.lblFrequency.Text = "Frequency (Hz)";

            this.lblInputFormat.Location = new System.Drawing.Point(27, 61);
            this.lblInputFormat.Name = "lblInputFormat";
            this.lblInputFormat.Size = new System.Drawing.Size(118, 13);
            this.lblInputFormat.TabIndex = 9;
            this.lblInputFormat.Text = "Impedance input format";

            this.separator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separator1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.separator1.Location = new System.Drawing.Point(27, 56);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(319, 2);
            this.separator1.TabIndex = 520;

            this.lblRow1.Location = new System.Drawing.Point(8, 160);
            this.lblRow1.Name = "lblRow1";
            this.lblRow1.Size = new System.Drawing.Size(12, 13);
            this.lblRow1.TabIndex = 521;
            this.lblRow1.Text = "1";

            this.lblRow2.Location = new System.Drawing.Point(8, 244);
            this.lblRow2.Name = "lblRow2";
            this.lblRow2.Size = new System.Drawing.Size(12, 13);
            this.lblRow2.TabIndex = 522;
            this.lblRow2.Text = "2";

            this.lblRow3.Location = new System.Drawing.Point(8, 326);
            this.lblRow3.Name = "lblRow3";
            this.lblRow3.Size = new System.Drawing.Size(12, 13);
            this.lblRow3.TabIndex = 523;
            this.lblRow3.Text = "3";

            this.cboPort1.Location = new System.Drawing.Point(523, 465);
            this.cboPort1.Name = "cboPort1";
            this.cboPort1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cboPort1.Properties.Appearance.Options.UseBackColor = true;
            this.cboPort1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPort1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPort1.Size = new System.Drawing.Size(100, 20);
            this.cboPort1.TabIndex = 527;

            this.btnTransfer.Location = new System.Drawing.Point(702, 491);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(70, 23);
            this.btnTransfer.TabIndex = 528;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);

            this.lookUpCell.Location = new System.Drawing.Point(131, 493);
            this.lookUpCell.Name = "lookUpCell";
            this.lookUpCell.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lookUpCell.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpCell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpCell.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lookUpCell.Properties.DataSource = this.netsCellBindingSource;
            this.lookUpCell.Properties.DisplayMember = "Name";
            this.lookUpCell.Properties.NullText = "";
            this.lookUpCell.Properties.ShowHeader = false;
            this.lookUpCell.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lookUpCell.Properties.ValueMember = "ID";
            this.lookUpCell.Size = new System.Drawing.Size(211, 20);
            this.lookUpCell.TabIndex = 529;
            this.lookUpCell.EditValueChanged += new System.EventHandler(this.lookUpCell_EditValueChanged);

            this.netsCellBindingSource.DataSource = typeof(XGSLabData.db.NetsCell);

            this.separator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separator2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.separator2.Location = new System.Drawing.Point(27, 435);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(745, 2);
            this.separator2.TabIndex = 530;

            this.cboPort2.Location = new System.Drawing.Point(523, 491);
            this.cboPort2.Name = "cboPort2";
            this.cboPort2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cboPort2.Properties.Appearance.Options.UseBackColor = true;
            this.cboPort2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPort2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPort2.Size = new System.Drawing.Size(100, 20);
            this.cboPort2.TabIndex = 533;

            this.cboPort3.Location = new System.Drawing.Point(523, 517);
            this.cboPort3.Name = "cboPort3";
            this.cboPort3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cboPort3.Properties.Appearance.Options.UseBackColor = true;
            this.cboPort3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboPort3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPort3.Size = new System.Drawing.Size(100, 20);
            this.cboPort3.TabIndex = 534;

            this.lblTransfer.Location = new System.Drawing.Point(27, 440);
            this.lblTransfer.Name = "lblTransfer";
            this.lblTransfer.Size = new System.Drawing.Size(131, 13);
            this.lblTransfer.TabIndex = 535;
            this.lblTransfer.Text = "Transfer matrix to a cell";

            this.lblPort1.Appearance.Options.UseTextOptions = true;
            this.lblPort1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPort1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPort1.Location = new System.Drawing.Point(357, 468);
            this.lblPort1.Name = "lblPort1";
            this.lblPort1.Size = new System.Drawing.Size(160, 13);
            this.lblPort1.TabIndex = 536;
            this.lblPort1.Text = "Port 1";

            this.lblCell.Location = new System.Drawing.Point(27, 496);
            this.lblCell.Name = "lblCell";
            this.lblCell.Size = new System.Drawing.Size(80, 13);
            this.lblCell.TabIndex = 539;
            this.lblCell.Text = "Cell";

            this.lblPortsSequence.Location = new System.Drawing.Point(523, 446);
            this.lblPortsSequence.Name = "lblPortsSequence";
            this.lblPortsSequence.Size = new System.Drawing.Size(97, 13);
            this.lblPortsSequence.TabIndex = 540;
            this.lblPortsSequence.Text = "Ports sequence";

            this.lblPort2.Appearance.Options.UseTextOptions = true;
            this.lblPort2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPort2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPort2.Location = new System.Drawing.Point(357, 494);
            this.lblPort2.Name = "lblPort2";
            this.lblPort2.Size = new System.Drawing.Size(160, 13);
            this.lblPort2.TabIndex = 541;
            this.lblPort2.Text = "Port 2";

            this.lblPort3.Appearance.Options.UseTextOptions = true;
            this.lblPort3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPort3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPort3.Location = new System.Drawing.Point(357, 515);
            this.lblPort3.Name = "lblPort3";
            this.lblPort3.Size = new System.Drawing.Size(160, 20);
            this.lblPort3.TabIndex = 542;
            this.lblPort3.Text = "Port 3";

            this.ClientSize = new System.Drawing.Size(824, 581);
            this.Controls.Add(this.lblPort3);
            this.Controls.Add(this.lblPort2);
            this.Controls.Add(this.lblPortsSequence);
            this.Controls.Add(this.lblCell);
            this.Controls.Add(this.lblPort1);
            this.Controls.Add(this.lblTransfer);
            this.Controls.Add(this.cboPort3);
            this.Controls.Add(this.cboPort2);
            this.Controls.Add(this.separator2);
            this.Controls.Add(this.lookUpCell);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.cboPort1);
            this.Controls.Add(this.lblRow3);
            this.Controls.Add(this.lblRow2);
            this.Controls.Add(this.lblRow1);
            this.Controls.Add(this.separator1);
            this.Controls.Add(this.lblInputFormat);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.lblImpedanceMatrix);
            this.Controls.Add(this.lblRlcMatrix);
            this.Controls.Add(this.radioFormat);
            this.Controls.Add(this.txtFrequency);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.gridRlc);
            this.Controls.Add(this.gridImpedance);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PK";
            this.RightToLeftLayout = true;
            this.Text = "Impedance matrix to RLC";
            this.Load += new System.EventHandler(this.PK_Load);
            this.Enter += new System.EventHandler(this.PK_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.gridImpedance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImpedance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRlc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRlc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpCell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netsCellBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPort3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
