/*
 * Backs an editor panel built from DevExpress layout groups, text, combo and check editors, with
 * unit labels beside many fields and a picture box for a drawn figure. The constructor creates the
 * unit-label lists and default values, fills unitControls and unitGroups, and sets the unit text
 * through VN. It then builds an in-memory table with one row of four numbers per SpanSupport type.
 * VN reads the project's unit system from settings and hands it to BVN.O with both lists.
 * DrawPicture renders a fixed-size bitmap and passes it with cal and panel1 to XEX.O.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using PRIROBEXLibrary.Enums;

namespace A
{
    public partial class DH : CD
	{
		private Graphics graphics;

		private Bitmap bitmap;

		private ProjectUnits projUnit;

		private List<bool> flags;

		/// <summary>
		/// Static, so one value is shared by every DH instance. Setting it through
		/// IsFromEMEffectsForm on one form changes what every other instance reads.
		/// </summary>
		private static bool isFromEMEffectsForm;

		private TW selectedFstructEMEff;

		private XGSLabMech.CableMechSection mechDataDbSelected;

		/// <summary>
		/// Filled once by InitializeUnitControls with 25 entries. It is never cleared, so calling
		/// that method again would add each entry a second time.
		/// </summary>
		private List<UnitControlEntry> unitControls;

		/// <summary>
		/// Holds the five layout groups, 3, 2, 7, 4 and 5, that own the labels in unitControls. VN
		/// passes it alongside that list.
		/// </summary>
		private List<LayoutControlGroup> unitGroups;

		private IContainer components;

		private BindingSource bindingSource1;

		private UnitTextEdit unitLabel1;

		private UnitTextEdit unitLabel2;

		private UnitTextEdit unitLabel3;

		private UnitTextEdit unitLabel4;

		private UnitTextEdit unitLabel5;

		private UnitTextEdit unitLabel6;

		private UnitTextEdit unitLabel7;

		private UnitTextEdit unitLabel8;

		private UnitTextEdit unitLabel9;

		private UnitTextEdit unitLabel10;

		private UnitTextEdit unitLabel11;

		private UnitTextEdit unitLabel12;

		private UnitTextEdit unitLabel13;

		private UnitTextEdit unitLabel14;

		private UnitTextEdit unitLabel15;

		private UnitTextEdit unitLabel16;

		private UnitTextEdit unitLabel17;

		private UnitTextEdit unitLabel18;

		private UnitTextEdit unitLabel19;

		private UnitTextEdit unitLabel20;

		private UnitTextEdit unitLabel21;

		private UnitTextEdit unitLabel22;

		private UnitTextEdit unitLabel23;

		private UnitTextEdit unitLabel24;

		private UnitTextEdit unitLabel25;

		/// <summary>
		/// Public, so code outside the class can reach the picture box that DrawPicture passes to
		/// XEX.O together with panel1.
		/// </summary>
		public PictureBox cal;

		private PanelControl panelControl1;

		private SimpleButton simpleButton1;

		private Panel panel1;

		private LayoutControl layoutControl1;

		private LabelControl labelControl1;

		private LabelControl labelControl2;

		private TextEdit textEdit1;

		private TextEdit textEdit2;

		private LabelControl labelControl3;

		private LabelControl labelControl4;

		private LabelControl labelControl5;

		private LabelControl labelControl6;

		private LayoutControlGroup layoutControlGroup1;

		private LayoutControlGroup layoutControlGroup2;

		private LayoutControlItem layoutControlItem1;

		private LayoutControlGroup layoutControlGroup3;

		private LayoutControlGroup layoutControlGroup4;

		private LayoutControlItem layoutControlItem2;

		private LayoutControlItem layoutControlItem3;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private LayoutControlItem layoutControlItem6;

		private LayoutControlItem layoutControlItem7;

		private LayoutControlItem layoutControlItem8;

		private LayoutControlItem layoutControlItem9;

		private LayoutControlGroup layoutControlGroup5;

		private LayoutControlItem layoutControlItem10;

		private PanelControl panelControl2;

		private TextEdit textEdit3;

		private LayoutControlItem layoutControlItem11;

		private LabelControl labelControl7;

		private LabelControl labelControl8;

		private LayoutControlItem layoutControlItem12;

		private LayoutControlItem layoutControlItem13;

		private LabelControl labelControl9;

		private LabelControl labelControl10;

		private LabelControl labelControl11;

		private TextEdit textEdit4;

		private LayoutControlItem layoutControlItem14;

		private LayoutControlItem layoutControlItem15;

		private LayoutControlItem layoutControlItem16;

		private LayoutControlItem layoutControlItem17;

		private LayoutControlItem layoutControlItem18;

		private LabelControl labelControl12;

		private LayoutControlGroup layoutControlGroup6;

		private LayoutControlItem layoutControlItem19;

		private LabelControl labelControl13;

		private SimpleButton simpleButton2;

		private LayoutControlItem layoutControlItem20;

		private LayoutControlItem layoutControlItem21;

		private LayoutControlItem layoutControlItem22;

		private LayoutControlItem layoutControlItem23;

		private LayoutControlItem layoutControlItem24;

		private LayoutControlItem layoutControlItem25;

		private LabelControl labelControl14;

		private LayoutControlItem layoutControlItem26;

		private LabelControl labelControl15;

		private LayoutControlItem layoutControlItem27;

		private LabelControl labelControl16;

		private LayoutControlItem layoutControlItem28;

		private LabelControl labelControl17;

		private LayoutControlItem layoutControlItem29;

		private LabelControl labelControl18;

		private LayoutControlItem layoutControlItem30;

		private LabelControl labelControl19;

		private LayoutControlItem layoutControlItem31;

		private LabelControl labelControl20;

		private LayoutControlItem layoutControlItem32;

		private LabelControl labelControl21;

		private LayoutControlItem layoutControlItem33;

		private LabelControl labelControl22;

		private LayoutControlItem layoutControlItem34;

		private TextEdit textEdit5;

		private LayoutControlItem layoutControlItem35;

		private ComboBoxEdit comboBoxEdit1;

		private LayoutControlItem layoutControlItem36;

		private LayoutControlItem layoutControlItem37;

		private LayoutControlItem layoutControlItem38;

		private CheckEdit checkEdit1;

		private LayoutControlItem layoutControlItem39;

		private LabelControl labelControl23;

		private LayoutControlItem layoutControlItem40;

		private LabelControl labelControl24;

		private LayoutControlItem layoutControlItem41;

		private TextEdit textEdit6;

		private LayoutControlItem layoutControlItem42;

		private TextEdit textEdit7;

		private LayoutControlItem layoutControlItem43;

		private LabelControl labelControl25;

		private LayoutControlItem layoutControlItem44;

		private LabelControl labelControl26;

		private LayoutControlItem layoutControlItem45;

		private ComboBoxEdit comboBoxEdit2;

		private LayoutControlItem layoutControlItem46;

		private LabelControl labelControl27;

		private LayoutControlItem layoutControlItem47;

		private ComboBoxEdit comboBoxEdit3;

		private LayoutControlItem layoutControlItem48;

		private LabelControl labelControl28;

		private LayoutControlItem layoutControlItem49;

		private TextEdit textEdit8;

		private LayoutControlItem layoutControlItem50;

		private LabelControl labelControl29;

		private LayoutControlItem layoutControlItem51;

		private LayoutControlItem layoutControlItem52;

		private LabelControl labelControl30;

		private LayoutControlItem layoutControlItem53;

		private LabelControl labelControl31;

		private LayoutControlItem layoutControlItem54;

		private LayoutControlItem layoutControlItem55;

		private TextEdit textEdit9;

		private LayoutControlItem layoutControlItem56;

		private LabelControl labelControl32;

		private LayoutControlItem layoutControlItem57;

		private ComboBoxEdit comboBoxEdit4;

		private LayoutControlItem layoutControlItem58;

		private LabelControl labelControl33;

		private LayoutControlItem layoutControlItem59;

		private LayoutControlItem layoutControlItem60;

		private LabelControl labelControl34;

		private LayoutControlItem layoutControlItem61;

		private LayoutControlItem layoutControlItem62;

		private LabelControl labelControl35;

		private LayoutControlItem layoutControlItem63;

		private LabelControl labelControl36;

		private LayoutControlItem layoutControlItem64;

		private LabelControl labelControl37;

		private LayoutControlItem layoutControlItem65;

		private SimpleButton simpleButton3;

		private LayoutControlItem layoutControlItem66;

		private ComboBoxEdit comboBoxEdit5;

		private ComboBoxEdit comboBoxEdit6;

		private LayoutControlItem layoutControlItem67;

		private LayoutControlItem layoutControlItem68;

		private CheckedComboBoxEdit checkedComboBoxEdit1;

		private LayoutControlItem layoutControlItem69;

		private LayoutControlItem layoutControlItem70;

		private LabelControl labelControl38;

		private LayoutControlItem layoutControlItem71;

		private LabelControl labelControl39;

		private LayoutControlItem layoutControlItem72;

		private LayoutControlItem layoutControlItem73;

		private LabelControl labelControl40;

		private LayoutControlItem layoutControlItem74;

		private SimpleButton simpleButton4;

		private LayoutControlItem layoutControlItem75;

		private LabelControl labelControl41;

		private LayoutControlItem layoutControlItem76;

		private LayoutControlItem layoutControlItem77;

		private LabelControl labelControl42;

		private LayoutControlItem layoutControlItem78;

		private LabelControl labelControl43;

		private LayoutControlItem layoutControlItem79;

		private LayoutControlItem layoutControlItem80;

		private LayoutControlItem layoutControlItem81;

		private LayoutControlItem layoutControlItem82;

		private LayoutControlItem layoutControlItem83;

		private EmptySpaceItem emptySpaceItem1;

		private EmptySpaceItem emptySpaceItem2;

		private CheckEdit checkEdit2;

		private LayoutControlItem layoutControlItem84;

		private EmptySpaceItem emptySpaceItem3;

		private CheckEdit checkEdit3;

		private CheckEdit checkEdit4;

		private EmptySpaceItem emptySpaceItem4;

		private LayoutControlItem layoutControlItem85;

		private EmptySpaceItem emptySpaceItem5;

		private LayoutControlItem layoutControlItem86;

		private EmptySpaceItem emptySpaceItem6;

		private CheckEdit checkEdit5;

		private LayoutControlItem layoutControlItem87;

		private CheckEdit checkEdit6;

		private CheckEdit checkEdit7;

		private LayoutControlItem layoutControlItem88;

		private EmptySpaceItem emptySpaceItem7;

		private LayoutControlItem layoutControlItem89;

		private EmptySpaceItem emptySpaceItem8;

		private EmptySpaceItem emptySpaceItem9;

		private CheckEdit checkEdit8;

		private LayoutControlItem layoutControlItem90;

		private LabelControl labelControl44;

		private LayoutControlItem layoutControlItem91;

		private TextEdit textEdit10;

		private LayoutControlItem layoutControlItem92;

		private EmptySpaceItem emptySpaceItem10;

		private LayoutControlItem layoutControlItem93;

		private LayoutControlItem layoutControlItem94;

		private LayoutControlItem layoutControlItem95;

		private BehaviorManager behaviorManager1;

		private TextEdit textEdit11;

		private EmptySpaceItem emptySpaceItem11;

		private LayoutControlItem layoutControlItem96;

		private ComboBoxEdit comboBoxEdit7;

		private LayoutControlItem layoutControlItem97;

		private EmptySpaceItem emptySpaceItem12;

		private LayoutControlGroup layoutControlGroup7;

		private LabelControl labelControl45;

		private LayoutControlItem layoutControlItem98;

		private LayoutControlItem layoutControlItem99;

		private EmptySpaceItem emptySpaceItem13;

		private EmptySpaceItem emptySpaceItem14;

		private EmptySpaceItem emptySpaceItem15;

		private EmptySpaceItem emptySpaceItem16;

		private EmptySpaceItem emptySpaceItem17;

		private EmptySpaceItem emptySpaceItem18;

		private EmptySpaceItem emptySpaceItem19;

		private EmptySpaceItem emptySpaceItem20;

		private EmptySpaceItem emptySpaceItem21;

		private EmptySpaceItem emptySpaceItem22;

		private EmptySpaceItem emptySpaceItem23;

		private LayoutControlGroup layoutControlGroup8;

		private LayoutControlItem layoutControlItem100;

		private EmptySpaceItem emptySpaceItem24;

		private EmptySpaceItem emptySpaceItem25;

		private TextEdit textEdit12;

		private LayoutControlItem layoutControlItem101;

		private CheckEdit checkEdit9;

		private EmptySpaceItem emptySpaceItem26;

		private LayoutControlItem layoutControlItem102;

		private TextEdit textEdit13;

		private EmptySpaceItem emptySpaceItem27;

		private LayoutControlItem layoutControlItem103;

		private EmptySpaceItem emptySpaceItem28;

		private EmptySpaceItem emptySpaceItem29;

		private EmptySpaceItem emptySpaceItem30;

		private EmptySpaceItem emptySpaceItem31;

		private EmptySpaceItem emptySpaceItem32;

		private EmptySpaceItem emptySpaceItem33;

		private EmptySpaceItem emptySpaceItem34;

		private EmptySpaceItem emptySpaceItem35;

		private EmptySpaceItem emptySpaceItem36;

		private EmptySpaceItem emptySpaceItem37;

		private EmptySpaceItem emptySpaceItem38;

		private EmptySpaceItem emptySpaceItem39;

		private EmptySpaceItem emptySpaceItem40;

		private EmptySpaceItem emptySpaceItem41;

		private EmptySpaceItem emptySpaceItem42;

		private EmptySpaceItem emptySpaceItem43;

		private EmptySpaceItem emptySpaceItem44;

		private EmptySpaceItem emptySpaceItem45;

		private EmptySpaceItem emptySpaceItem46;

		private EmptySpaceItem emptySpaceItem47;

		private EmptySpaceItem emptySpaceItem48;

		private EmptySpaceItem emptySpaceItem49;

		private EmptySpaceItem emptySpaceItem50;

		private TextEdit textEdit14;

		private EmptySpaceItem emptySpaceItem51;

		private LayoutControlItem layoutControlItem104;

		private ComboBoxEdit comboBoxEdit8;

		private SimpleButton simpleButton5;

		private LayoutControlItem layoutControlItem105;

		/// <summary>
		/// Equals 4π × 10⁻⁷ in SI units (H/m), the classical magnetic constant.
		/// </summary>
		private const double VacuumPermeability = 1.2566370614359173E-06;

		/// <summary>
		/// Standard gravity rounded to 9.81, in m/s² if SI units are meant.
		/// </summary>
		private const double Gravity = 9.81;

		private CalculationMode selectedMode;

		private SpanSupport selectedSpanType;

		private InputMode selectedOption;

		private Vector3 SupportVersor;

		/// <summary>
		/// Created and filled in the constructor. Column 0 holds a SpanSupport name as text, and
		/// columns 1 to 4 hold doubles. No primary key is set, so the table would accept duplicate
		/// keys, and a lookup must match the stored name text.
		/// </summary>
		private DataTable Table3IEC;

		private bool flag1;

		private Vector2? SectionForce;

		private bool flag2;

		private double value1;

		private double? XGSA_FD_Ik;

		private double?[] XGSA_FD_Force;

		private double value2;

		private double value3;

		private double[] values1;

		private double value4;

		private double value5;

		private double DistSupports_lm;

		private double value7;

		private double SubCond_ns;

		private double value9;

		private double value10;

		private double value11;

		private bool flag3;

		private double[] DLforce;

		private double value12;

		private double value13;

		private double value14;

		private double value15;

		private double value16;

		private double value17;

		private double value18;

		private double value19;

		private double value20;

		private double value21;

		private double value22;

		private bool ConductorWithstand;

		private double FxxTot_A;

		private double FxxTot_B;

		private double FyyTot_A;

		private double FyyTot_B;

		/// <summary>
		/// Only the array reference is readonly. Its two elements, set to 3.0 and -1.0 in the
		/// constructor, can still be overwritten.
		/// </summary>
		private readonly double[] values3;

		private int intValue;

		/// <summary>
		/// Created once in the constructor at 20 points. The first Font argument is a family name,
		/// taken from GDN.O(14329).
		/// </summary>
		private readonly Font largeFont;

        /// <summary>
        /// The order of steps matters. The lists must exist before InitializeUnitControls fills
        /// them, and they must be filled before VN passes them on. The IEC table is built last,
        /// just before the calls to ZN, BN and PN.
        /// </summary>
        public DH(IApplication host)
			: base(host)
		{
			// Both lists are created before anything adds to them. Without this,
			// InitializeUnitControls would throw a NullReferenceException on its first Add.
			unitControls = new List<UnitControlEntry>();
			unitGroups = new List<LayoutControlGroup>();
			flag1 = true;
			// Several double fields start at -1.0, and SubCond_ns starts at 1.0, instead of the
			// default 0 that unassigned double fields would hold.
			value1 = -1.0;
			values1 = new double[2];
			value5 = -1.0;
			DistSupports_lm = -1.0;
			value7 = -1.0;
			SubCond_ns = 1.0;
			DLforce = new double[2];
			value17 = 50.0;
			// Fixed two-element starting contents. The field is readonly, so this array instance
			// can be assigned only here.
			values3 = new double[2] { 3.0, -1.0 };
			largeFont = new Font(GDN.O(14329), 20f);
			GN();
			// This must run before VN. If the order were reversed, VN would pass empty lists to
			// BVN.O and no unit label would be updated.
			InitializeUnitControls();
			VN();
			// Defines one string column followed by four double columns. Each Rows.Add below must
			// supply its values in that column order and with those types.
			Table3IEC = new DataTable();
			Table3IEC.Columns.Add(GDN.O(132936), typeof(string));
			Table3IEC.Columns.Add(GDN.O(132425), typeof(double));
			Table3IEC.Columns.Add(GDN.O(132438), typeof(double));
			Table3IEC.Columns.Add(GDN.O(132416), typeof(double));
			Table3IEC.Columns.Add(GDN.O(132405), typeof(double));
			// The row key is the enum member's name as text, not its numeric value. Renaming a SpanSupport
			// member changes the key stored here.
			Table3IEC.Rows.Add(SpanSupport.ABsimple.ToString(), 0.5, 0.5, 1.0, 1.57);
			// Each row supplies a key and four doubles for one SpanSupport member. Five members
			// get a row, so a span type without a row would find no match in a name lookup.
			Table3IEC.Rows.Add(SpanSupport.AsimpleBfixed.ToString(),0.625, 0.375, 0.7272727272727273, 2.45);
			Table3IEC.Rows.Add(SpanSupport.ABfixed.ToString(), 0.5, 0.5, 0.5, 3.56);
			Table3IEC.Rows.Add(SpanSupport.TwoSpans.ToString(), 0.375, 1.25, 0.7272727272727273, 2.45);
			Table3IEC.Rows.Add(SpanSupport.MoreSpans.ToString(), 0.4, 1.1, 0.7272727272727273 ,3.56);
			ZN();
			// The argument is true only when diy.PostPro.ResEMaF holds a value. It is read once
			// here at construction time.
			BN(diy.PostPro.ResEMaF != null);
			PN(true);
		}

		/// <summary>
		/// Assigned only in VN. Until VN gets past its guard, this holds the enum's default value,
		/// numeric 0.
		/// </summary>
		private ProjectUnits ProjUnit
		{
			get
			{
				return projUnit;
			}
			set
			{
				projUnit = value;
			}
		}

		public static bool IsFromEMEffectsForm
		{
			get
			{
				return isFromEMEffectsForm;
			}
			set
			{
				isFromEMEffectsForm = value;
			}
		}

		/// <summary>
		/// A plain wrapper with no side effects. Setting it does not raise DataChanged or redraw
		/// anything.
		/// </summary>
		public TW selectedFstruct_EMEff
		{
			get
			{
				return selectedFstructEMEff;
			}
			set
			{
				selectedFstructEMEff = value;
			}
		}

		/// <summary>
		/// A private wrapper with no validation. Any value, including null, is stored as given.
		/// </summary>
		private XGSLabMech.CableMechSection MechDataDbSelected
		{
			get
			{
				return mechDataDbSelected;
			}
			set
			{
				mechDataDbSelected = value;
			}
		}

		public event EventHandler DataChanged;

		/// <summary>
		/// Each UnitControlEntry ties a unit label to the layout group that contains it and to the kind of
		/// physical quantity it shows. The kinds used are length, dimension, mass, force and
		/// stress. BVN.O later uses that kind to pick the unit text for the current project system.
		/// </summary>
		private void InitializeUnitControls()
		{
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel23, EJ.Length));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel25, EJ.Length));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel24, EJ.Length));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel14, EJ.Dimension));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel19, EJ.Dimension));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel20, EJ.Dimension));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel10, EJ.Length));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel11, EJ.Dimension));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel15, EJ.Length));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel12, EJ.Length));
			unitControls.Add(new UnitControlEntry(layoutControlGroup3, unitLabel13, EJ.Mass));
			unitControls.Add(new UnitControlEntry(layoutControlGroup2, unitLabel7, EJ.Force));
			unitControls.Add(new UnitControlEntry(layoutControlGroup2, unitLabel6, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup2, unitLabel5, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup7, unitLabel8, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup7, unitLabel21, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup7, unitLabel22, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup4, unitLabel16, EJ.Force));
			unitControls.Add(new UnitControlEntry(layoutControlGroup4, unitLabel2, EJ.Force));
			unitControls.Add(new UnitControlEntry(layoutControlGroup4, unitLabel1, EJ.Force));
			unitControls.Add(new UnitControlEntry(layoutControlGroup4, unitLabel4, EJ.Force));
			unitControls.Add(new UnitControlEntry(layoutControlGroup5, unitLabel3, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup5, unitLabel17, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup5, unitLabel9, EJ.Stress));
			unitControls.Add(new UnitControlEntry(layoutControlGroup5, unitLabel18, EJ.Stress));
			// The groups are added in the order their entries first appear above. Adding a group
			// here does not add its labels, which must also be listed as entries.
			unitGroups.Add(layoutControlGroup3);
			unitGroups.Add(layoutControlGroup2);
			unitGroups.Add(layoutControlGroup7);
			unitGroups.Add(layoutControlGroup4);
			unitGroups.Add(layoutControlGroup5);
		}

		/// <summary>
		/// Updates the unit labels for the project's current unit system. If diy, its Project or
		/// that project's ctx is null, it returns without change, so the labels keep their previous
		/// text.
		/// </summary>
		public void VN()
		{
			if (diy?.Project?.ctx == null)
			{
				return;
			}
			// Enum.Parse with this overload matches member names case-sensitively and also accepts
			// a numeric string. An unknown name throws an ArgumentException, which VN does not
			// catch, so a bad settings value fails the constructor when VN is called from there.
			ProjUnit = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
			// Receives the freshly parsed unit system together with the 25 entries and 5 groups
			// built in InitializeUnitControls.
			BVN.O(ProjUnit, unitControls, unitGroups);
		}

		/// <summary>
		/// The optional flag, false by default, is forwarded only to the first RN call. The second
		/// call and XEX.O do not receive it.
		/// </summary>
		private void DrawPicture(bool flag = false)
		{
			// The canvas is always 1049 × 951 pixels, whatever the size of cal or panel1.
			Bitmap image = new Bitmap(1049, 951);
			RN(image, flag);
			// The image is passed by ref, so this call may replace the bitmap. XEX.O then receives
			// whatever the reference holds afterwards, not necessarily the bitmap created above.
			RN(ref image, 1.0, this);
			XEX.O(cal, panel1, image);
		}

		/// <summary>Refreshes the unit labels (VN) under the name the mechanical data library calls after a library change.</summary>
		public void UpdateLabels() => VN();
	}
}
