/*
 * Shows the bitmap graphs saved in a project folder as a thumbnail gallery grouped by analysis
 * kind, with a preview pane, a date filter and per-item actions. RN drives everything: it clears
 * the gallery, creates the groups allowed for the current module with AddGroup, asks FindGroup to
 * place each .bmp file by its name, then hides empty groups and syncs the nav bar markers. Groups
 * and nav bar links are paired only by identical caption text, so AddGroup, FindGroup,
 * SetGroupVisible and UpdateNavBarImages must all agree on captions. Each gallery item keeps its
 * file path in Tag, and every later action reads it from there. Deleting a file and the ribbon
 * button both rebuild the gallery by calling RN again.
 */
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using XGSLabGlobals.Enums;
using System.Drawing;
using ValvoZa;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace A
{
    public partial class GraphGalleryForm : CD
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        /// <summary>
        /// Hosts zoomTrackBarRepositoryItem in the status bar. Moving the track bar raises
        /// ZoomTrackBar_ValueChanged, which resizes all thumbnails at once.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem zoomBarEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar zoomTrackBarRepositoryItem;
        private DevExpress.XtraEditors.PanelControl galleryPanel;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel previewDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer previewContainer;
        /// <summary>
        /// Shows the full image of the last clicked gallery item, loaded through kwb. DeleteItem
        /// clears it before rebuilding.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit previewPictureEdit;
        private DevExpress.XtraBars.Docking.DockPanel filterDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer filterContainer;
        /// <summary>
        /// Its DateFilterChanged event runs DateFilterPanel_Changed, which reads DateFilterEnabled,
        /// StartDate and EndDate from this control.
        /// </summary>
        private DateRangeControl dateFilterPanel;
        private DevExpress.XtraBars.BarButtonItem printButton;
        private ImageList ribbonImages;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        /// <summary>
        /// The single nav bar group. RN fills it with one link per gallery group, and each link's
        /// SmallImageIndex records whether its group is shown.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup;
        /// <summary>
        /// Holds the gallery groups built by RN. Group captions are the keys used by every lookup
        /// in this class.
        /// </summary>
        private GalleryControl galleryControl;
        private GalleryControlClient galleryControlClient;
        private DevExpress.XtraEditors.SplitterControl splitterControl;
        private DevExpress.XtraBars.Docking.DockPanel rightDockPanel;
        private ImageList navBarImages;
        /// <summary>
        /// navBarItemAll and navBarItemNone both use the caption "***". SetNavBarItemImage treats
        /// that caption as a request to mark every link.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarItem navBarItemAll;
        private DevExpress.XtraNavBar.NavBarItem navBarItemNone;
        private DevExpress.XtraBars.BarButtonItem refreshButton;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager;

        /// <summary>
        /// Only RN's general-module branch uses this enum, to order group creation. File names are
        /// matched against EnumerationGraph instead of against these names.
        /// </summary>
        private enum EnumGroupsNames
        {
            Volume_Visualization,
            Soil_Model,
            Leakage_Current,
            Potential,
            Current,
            Electromotive_Force,
            Covering_Stress_Voltage,
            Potential_Difference,
            Touch_and_Step_Voltage_LC,
            Touch_and_Step_Voltage_AC,
            Magnetic_Field_LC,
            Magnetic_Field_AC,
            Electric_Field_LC,
            Electric_Field_AC,
            ComplexPower,
            Touch_and_Step_Voltage_Limits,
            Nets,
            Shield,
            EMagnForce,
            HarmImpedance
        }

        /// <summary>
        /// Refilled on each RN call with one HIN per file that found a group. Files with no group
        /// get no entry.
        /// </summary>
        private List<HIN> graphFiles = new List<HIN>();

        /// <summary>
        /// Set from diy.Project.CN on every RN call and later passed on by
        /// PreviewPictureEdit_DoubleClick, so it stays empty until RN has run.
        /// </summary>
        private string projectFolder = "";
        /// <summary>
        /// Records the Tag path of the most recently clicked item in Gallery_ItemClick.
        /// </summary>
        private string selectedImagePath = "";
        /// <summary>
        /// The .Temp subfolder of the project folder. RN creates it if it is missing and hands it
        /// to the thumbnail call.
        /// </summary>
        private string tempFolder = "";

        /// <summary>
        /// Builds the controls only. The gallery stays empty until RN is called.
        /// </summary>
        public GraphGalleryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards O to the CD base constructor before building the controls. As with the
        /// parameterless form, nothing is loaded until RN runs.
        /// </summary>
        public GraphGalleryForm(IApplication O) : base(O)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds everything from disk: the nav bar links, the gallery groups and graphFiles are
        /// cleared first, so repeated calls (refresh, delete) do not duplicate entries. The groups
        /// created depend on the module. Only groups created here can receive files in FindGroup.
        /// </summary>
        public void RN()
        {
            navBarGroup.ItemLinks.Clear();
            galleryControl.Gallery.Groups.Clear();
            graphFiles.Clear();
            // The module decides which captions exist, and FindGroup can place a file only in a
            // group created here. A graph kind whose caption is not created for this module is
            // therefore dropped from the gallery.
            if (diy.Module == XGSLabModule.XGSLPM)
            {
                // This module gets a single group. FindGroup sends every file from ZeroPMGraph
                // through SixPMGraph to this caption.
                AddGroup(((MainApplication)diy).O.O("22722"));
            }
            else if (diy.Module == XGSLabModule.XGSLCDM)
            {
                // This module gets two groups. ZeroCMDGraph files land in the first, and
                // OneCMDGraph to ThreeCMDGraph files land in the "2D, " group, whose caption
                // FindGroup must build exactly the same way.
                AddGroup(((MainApplication)diy).O.O("6989"));
                AddGroup("2D, " + ((MainApplication)diy).O.O("28173"));
            }
            else
            {
                // Groups appear in the declaration order of EnumGroupsNames, not in the order of
                // the if tests below. Nets and Shield have no branch, so they never get a group.
                foreach (EnumGroupsNames btn in Enum.GetValues(typeof(EnumGroupsNames)))
                {
                    if (btn == EnumGroupsNames.Soil_Model)
                    {
                        AddGroup(((MainApplication)diy).O.O("22723"));
                    }
                    if (btn == EnumGroupsNames.Volume_Visualization)
                    {
                        // FindGroup also gives this caption to ZeroCMDGraph files, so in this
                        // branch those files land here.
                        AddGroup(((MainApplication)diy).O.O("6989"));
                    }
                    if (btn == EnumGroupsNames.Leakage_Current)
                    {
                        AddGroup(((MainApplication)diy).O.O("22724"));
                    }
                    if (btn == EnumGroupsNames.Potential)
                    {
                        // The Potential group also receives AC_GroundPotential files, which
                        // FindGroup maps to the same caption.
                        AddGroup(((MainApplication)diy).O.O("3121"));
                    }
                    if (btn == EnumGroupsNames.Potential_Difference)
                    {
                        AddGroup(((MainApplication)diy).O.O("22725"));
                    }
                    if (btn == EnumGroupsNames.Current)
                    {
                        AddGroup(((MainApplication)diy).O.O("21939"));
                    }
                    if (btn == EnumGroupsNames.Electromotive_Force)
                    {
                        AddGroup(((MainApplication)diy).O.O("22726"));
                    }
                    if (btn == EnumGroupsNames.Covering_Stress_Voltage)
                    {
                        AddGroup(((MainApplication)diy).O.O("22727"));
                    }
                    if (btn == EnumGroupsNames.Touch_and_Step_Voltage_AC)
                    {
                        AddGroup(((MainApplication)diy).O.O("22728"));
                    }
                    if (btn == EnumGroupsNames.Touch_and_Step_Voltage_LC)
                    {
                        AddGroup(((MainApplication)diy).O.O("22729"));
                    }
                    if (btn == EnumGroupsNames.Magnetic_Field_AC)
                    {
                        AddGroup(((MainApplication)diy).O.O("22730"));
                    }
                    if (btn == EnumGroupsNames.Magnetic_Field_LC)
                    {
                        AddGroup(((MainApplication)diy).O.O("22731"));
                    }
                    if (btn == EnumGroupsNames.Electric_Field_AC)
                    {
                        AddGroup(((MainApplication)diy).O.O("22732"));
                    }
                    if (btn == EnumGroupsNames.Electric_Field_LC)
                    {
                        AddGroup(((MainApplication)diy).O.O("22733"));
                    }
                    if (btn == EnumGroupsNames.ComplexPower)
                    {
                        AddGroup(((MainApplication)diy).O.O("21600"));
                    }
                    if (btn == EnumGroupsNames.Touch_and_Step_Voltage_Limits)
                    {
                        AddGroup(((MainApplication)diy).O.O("22734"));
                    }
                    if (btn == EnumGroupsNames.EMagnForce)
                    {
                        AddGroup(((MainApplication)diy).O.O("22736"));
                    }
                    if (btn == EnumGroupsNames.HarmImpedance)
                    {
                        AddGroup(((MainApplication)diy).O.O("22737"));
                    }
                }
            }

            // Each thumbnail is scaled to fit inside the image box while keeping its proportions.
            galleryControl.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            // This initial thumbnail size is not square. Moving the zoom track bar replaces it
            // with a square size.
            galleryControl.Gallery.ImageSize = new Size(240, 155);
            galleryControl.Gallery.ShowItemText = true;

            // The project folder is read on every call, so a refresh picks up the current one.
            projectFolder = diy.Project.CN;
            // The temp folder must exist before thumbnails are produced, because the thumbnail
            // call below is given this folder.
            tempFolder = projectFolder + "\\.Temp";
            if (!Directory.Exists(tempFolder))
            {
                Directory.CreateDirectory(tempFolder);
            }

            // Only .bmp files directly in the project folder are scanned. Subfolders, including
            // .Temp, are not searched.
            string[] files = Directory.GetFiles(diy.Project.CN, "*.bmp");
            // FindGroup always overwrites this through its ref parameter, and RN does not read it
            // afterwards.
            EnumerationGraph graph = 0;
            foreach (var file in files)
            {
                // A file whose name maps to no group created above is skipped entirely: no
                // thumbnail is made and no HIN entry is added.
                DevExpress.XtraBars.Ribbon.GalleryItemGroup gig = FindGroup(file, ref graph);
                if (gig != null)
                {
                    HIN hin = new HIN(file);
                    graphFiles.Add(hin);

                    // The thumbnail, not the full bitmap, becomes the gallery image. The full file
                    // is loaded only on click, through kwb.
                    hin.ffl = IQN.O.O(file, 208, tempFolder);
                    FileInfo fileInfo = new FileInfo(file);
                    // A null XN becomes an empty hint, so the length check below cannot throw.
                    string DescriptionCadFile = hin.XN == null ? "" : hin.XN;
                    // Keeps the hint at no more than 250 characters: 247 characters plus "..."
                    // gives exactly 250.
                    if (DescriptionCadFile.Length > 250)
                    {
                        DescriptionCadFile = DescriptionCadFile.Substring(0, 247) + "...";
                    }

                    // hin.ffl is the item image and hin.NN its caption. The description is left
                    // empty.
                    DevExpress.XtraBars.Ribbon.GalleryItem gi = new DevExpress.XtraBars.Ribbon.GalleryItem(hin.ffl, hin.NN, "");
                    gi.Hint = DescriptionCadFile;
                    // The full file path is kept in Tag. Preview, delete, copy, the date filter
                    // and the time caption all read the file through it.
                    gi.Tag = file;
                    // Items start checked. The gallery allows several items to be checked at once.
                    gi.Checked = true;
                    gig.Items.Add(gi);
                }
            }

            // Groups that received no files are hidden, so the gallery shows only analysis types
            // that have saved graphs.
            foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup group in galleryControl.Gallery.Groups)
            {
                if (group.Items.Count == 0)
                {
                    group.Visible = false;
                }
                else
                {
                    group.Visible = true;
                }
            }
            // This runs after the visibility loop, so each link's marker matches its group's final
            // Visible state.
            UpdateNavBarImages();
        }

        /// <summary>
        /// Maps a graph file to its gallery group by file name alone, and returns null when nothing
        /// matches. The file name is split on '_', and the leading parts are parsed as an
        /// EnumerationGraph name. For example, "Soil_Model_1.bmp" yields "Soil_Model". Volume files
        /// use three parts, so "Volume_A_B_x.bmp" yields "Volume_A_B".
        /// </summary>
        private DevExpress.XtraBars.Ribbon.GalleryItemGroup FindGroup(string filePath, ref XGSLabGlobals.Enums.EnumerationGraph graph)
        {
            // Only the file name is matched, so the folder part never affects the group.
            string fileName = Path.GetFileName(filePath);
            // The extension stays attached to the last part. With exactly two parts, for example
            // "Soil_Model.bmp", ToStr becomes "Soil_Model.bmp", which is not an enum name, so the
            // file maps to none. A third part is needed, as in "Soil_Model_1.bmp".
            string[] split = fileName.Split('_');
            string ToStr = "";
            // Enum.Parse is case-sensitive. Any prefix that is not an exact EnumerationGraph name
            // falls through to none.
            if (split[0] == "Volume")
            {
                // A name with too few parts is tried as "Combo". It only gets a group if that is a
                // valid enum name mapped below.
                if (split.GetLength(0) < 3)
                {
                    ToStr = "Combo";
                }
                else
                {
                    // Worked example: "Volume_A_B_2.bmp" splits into four parts and gives
                    // "Volume_A_B". The file is placed only if that text is an EnumerationGraph
                    // name with a case in the switch.
                    ToStr = split[0] + "_" + split[1] + "_" + split[2];
                }
            }
            else if (split[0] == "Soil")
            {
                if (split.GetLength(0) < 2)
                {
                    ToStr = "Combo";
                }
                else
                {
                    ToStr = split[0] + "_" + split[1];
                }
            }
            else
            {
                if (split.GetLength(0) < 2)
                {
                    ToStr = "Combo";
                }
                else
                {
                    // Worked example: "PotDiff_ACM_3.bmp" gives "PotDiff_ACM", which parses to
                    // PotDiff_ACM and is sent to the Potential_Difference caption below.
                    ToStr = split[0] + "_" + split[1];
                }
            }


            graph = XGSLabGlobals.Enums.EnumerationGraph.none;
            // The catch turns an unknown or malformed prefix into none instead of aborting the
            // whole folder scan.
            try
            {
                // Enum.Parse also accepts a numeric text and yields that underlying value. Such a
                // value only places the file if it equals a value with a case below.
                graph = (XGSLabGlobals.Enums.EnumerationGraph)Enum.Parse(typeof(XGSLabGlobals.Enums.EnumerationGraph), ToStr);
            }
            catch (System.Exception)
            {
                graph = EnumerationGraph.none;
            }

            XGSLabGlobals.Enums.EnumerationGraph btn = graph;
            string tag = "";
            // The tags here must be exactly the captions passed to AddGroup in RN, because the
            // group is looked up by caption text. A graph kind with no case, or a group that RN
            // did not create for the current module, leaves the file out of the gallery.
            switch (btn)
            {
                // Same caption as RN's Soil_Model branch.
                case XGSLabGlobals.Enums.EnumerationGraph.Soil_Model:
                    tag = ((MainApplication)diy).O.O("22723");
                    break;
                // Shares its caption with RN's Volume_Visualization branch and with the first
                // group of the CDM module.
                case XGSLabGlobals.Enums.EnumerationGraph.ZeroCMDGraph:
                    tag = ((MainApplication)diy).O.O("6989");
                    break;
                // All these graph kinds share the caption RN creates for Leakage_Current.
                case XGSLabGlobals.Enums.EnumerationGraph.ThreeCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.FourCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.FiveCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.SixCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.SevenCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.EightCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.TwelveCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.ElevenCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.ThirteenCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.FourteenCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.SixteenCSGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.FifteenCSGraph:
                    tag = ((MainApplication)diy).O.O("22724");
                    break;
                // Potential kinds, including both earth-potential variants, go to the caption RN
                // creates for Potential.
                case XGSLabGlobals.Enums.EnumerationGraph.Potential:
                case XGSLabGlobals.Enums.EnumerationGraph.GroundPotential:
                case XGSLabGlobals.Enums.EnumerationGraph.EarthPotential_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.EarthPotential_ACM:
                    tag = ((MainApplication)diy).O.O("3121");
                    break;
                case XGSLabGlobals.Enums.EnumerationGraph.PotDiff_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.PotDiff_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_PotentialDifference:
                    tag = ((MainApplication)diy).O.O("22725");
                    break;
                // Uses the same caption as the Potential case above, so these files join that
                // group.
                case XGSLabGlobals.Enums.EnumerationGraph.AC_GroundPotential:
                    tag = ((MainApplication)diy).O.O("3121");
                    break;
                // Current kinds go to the caption RN creates for Current.
                case XGSLabGlobals.Enums.EnumerationGraph.ACCurrent:
                case XGSLabGlobals.Enums.EnumerationGraph.DCCurrent:
                case XGSLabGlobals.Enums.EnumerationGraph.CurrentFlowAlongConductors:
                case XGSLabGlobals.Enums.EnumerationGraph.CurrentMagnitude:
                    tag = ((MainApplication)diy).O.O("21939");
                    break;
                // These go to the caption RN creates for EMagnForce.
                case XGSLabGlobals.Enums.EnumerationGraph.Amplitudes_SubConductors_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.ForceResults_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.EMForce:
                case XGSLabGlobals.Enums.EnumerationGraph.EMForce_ACM:
                    tag = ((MainApplication)diy).O.O("22736");
                    break;
                // These go to the caption RN creates for Electromotive_Force.
                case XGSLabGlobals.Enums.EnumerationGraph.GPR_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.GPR_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_Potential:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_GPR:
                    tag = ((MainApplication)diy).O.O("22726");
                    break;
                // These go to the caption RN creates for ComplexPower.
                case XGSLabGlobals.Enums.EnumerationGraph.ComplexPower_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.ComplexPower_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_ComplexPower:
                    tag = ((MainApplication)diy).O.O("21600");
                    break;
                // These go to the caption RN creates for Covering_Stress_Voltage.
                case XGSLabGlobals.Enums.EnumerationGraph.CSV_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.CSV_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_CoveringStressVoltage:
                    tag = ((MainApplication)diy).O.O("22727");
                    break;
                // These go to the caption RN creates for HarmImpedance.
                case XGSLabGlobals.Enums.EnumerationGraph.BfRGrdn_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.ZfRGrdn_ACM:
                    tag = ((MainApplication)diy).O.O("22737");
                    break;
                // These go to the caption RN creates for Touch_and_Step_Voltage_LC. The AC
                // variants below use a different caption.
                case XGSLabGlobals.Enums.EnumerationGraph.StepV_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.Safe_Mesh_Potential_Step_DS_15000_ohm:
                case XGSLabGlobals.Enums.EnumerationGraph.StepAndTouchVoltage_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.TouchV_LCM:
                    tag = ((MainApplication)diy).O.O("22729");
                    break;
                // These go to the caption RN creates for Touch_and_Step_Voltage_AC.
                case XGSLabGlobals.Enums.EnumerationGraph.StepV_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.StepAndTouchVoltage_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.TouchV_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.Safe_Mesh_Potential_Step_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.Safe_Mesh_Potential_Touch_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_StepVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_TouchVoltage:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_StepAndTouchVoltage:
                    tag = ((MainApplication)diy).O.O("22728");
                    break;
                // These go to the caption RN creates for Magnetic_Field_LC.
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticField_LCM2:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticField_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticField:
                case XGSLabGlobals.Enums.EnumerationGraph.MagneticField_FEM:
                    tag = ((MainApplication)diy).O.O("22731");
                    break;
                // These go to the caption RN creates for Magnetic_Field_AC.
                case XGSLabGlobals.Enums.EnumerationGraph.MField_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_MagneticField2:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_MagneticField:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_MagneticField_FEM:
                    tag = ((MainApplication)diy).O.O("22730");
                    break;
                // These go to the caption RN creates for Electric_Field_LC.
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricalField_LCM2:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricalField_LCM:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricalField:
                case XGSLabGlobals.Enums.EnumerationGraph.ElectricalField_FEM:
                    tag = ((MainApplication)diy).O.O("22733");
                    break;
                // These go to the caption RN creates for Electric_Field_AC.
                case XGSLabGlobals.Enums.EnumerationGraph.EField_ACM:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_ElectricalField2:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_ElectricalField:
                case XGSLabGlobals.Enums.EnumerationGraph.AC_ElectricalField_FEM:
                    tag = ((MainApplication)diy).O.O("22732");
                    break;
                // This goes to the caption RN creates for Touch_and_Step_Voltage_Limits.
                case XGSLabGlobals.Enums.EnumerationGraph.DS_15000_SafeValue:
                    tag = ((MainApplication)diy).O.O("22734");
                    break;
                // Only RN's single-group module creates this caption, so in other modules these
                // files find no group.
                case XGSLabGlobals.Enums.EnumerationGraph.FourPMGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.FivePMGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.OnePMGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.TwoPMGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.ThreePMGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.ZeroPMGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.SixPMGraph:
                    tag = ((MainApplication)diy).O.O("22722");
                    break;
                // The "2D, " prefix must match RN's second group for that module exactly,
                // including the comma and space.
                case XGSLabGlobals.Enums.EnumerationGraph.OneCMDGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.TwoCMDGraph:
                case XGSLabGlobals.Enums.EnumerationGraph.ThreeCMDGraph:
                    tag = "2D, " + ((MainApplication)diy).O.O("28173");
                    break;
                // none sets no tag, so the lookup below runs with tag still at its initial value.
                case XGSLabGlobals.Enums.EnumerationGraph.none:
                    break;
            }

            // SingleOrDefault throws if two groups share a caption, so each caption added in RN
            // must be unique.
            return galleryControl.Gallery.Groups.SingleOrDefault(g => g.Caption == tag);
        }

        /// <summary>
        /// Each group gets a matching nav bar link with the same caption. Visibility toggling
        /// relies on that caption pairing.
        /// </summary>
        private void AddGroup(string caption)
        {
            DevExpress.XtraBars.Ribbon.GalleryItemGroup item = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            item.Caption = caption;
            galleryControl.Gallery.Groups.Add(item);
            // AddItem creates a new nav bar item and its link inside navBarGroup. The caption is
            // set on the item, and links are later searched by that caption.
            DevExpress.XtraNavBar.NavBarItemLink nbil = navBarGroup.AddItem();
            nbil.Item.Caption = caption;
            // Clicking the link toggles the matching group through NavBarItem_LinkClicked.
            nbil.Item.LinkClicked += NavBarItem_LinkClicked;
        }

        #region Events

        /// <summary>
        /// SmallImageIndex 0 marks a group as shown and -1 as hidden. NavBarItem_LinkClicked reads
        /// this marker back to decide whether to toggle the group.
        /// </summary>
        private void UpdateNavBarImages()
        {
            foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup gig in galleryControl.Gallery.Groups)
            {
                // Each group caption must appear on only one link, or SingleOrDefault throws.
                DevExpress.XtraNavBar.NavBarItemLink nbil = navBarGroup.ItemLinks.SingleOrDefault(link => link.Caption == gig.Caption);
                if (nbil != null)
                {
                    // Hidden groups get -1, which shows no image from navBarImages.
                    nbil.Item.SmallImageIndex = gig.Visible ? 0 : -1;
                }
            }
        }

        private void SetNavBarItemImage(string caption, bool visible)
        {
            // The "***" caption, used by the all/none items, applies the marker to every link at
            // once.
            if (caption.Contains("***"))
            {
                // This changes markers only. The matching gallery groups are changed separately by
                // the caller.
                foreach (DevExpress.XtraNavBar.NavBarItemLink nbil in navBarGroup.ItemLinks)
                {
                    nbil.Item.SmallImageIndex = visible ? 0 : -1;
                }
                return;
            }

            DevExpress.XtraNavBar.NavBarItemLink nb = navBarGroup.ItemLinks.SingleOrDefault(link => link.Caption == caption);
            if (nb != null)
            {
                nb.Item.SmallImageIndex = visible ? 0 : -1;
            }
        }

        private void SetGroupVisible(string caption, bool visible)
        {
            // For the "***" caption no group is found, so only the nav bar markers change.
            DevExpress.XtraBars.Ribbon.GalleryItemGroup gig = galleryControl.Gallery.Groups.SingleOrDefault(g => g.Caption == caption);
            if (gig != null)
                gig.Visible = visible;
            SetNavBarItemImage(caption, visible);
        }

        private void Gallery_FilterMenuItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryFilterMenuClickEventArgs e)
        {
            // Only the marker for that caption is updated. This handler does not change group
            // visibility.
            SetNavBarItemImage(e.Item.Caption, e.Item.Checked);
        }

        private void NavBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Inverts the current state: a link showing image 0 (visible) is hidden, and any other
            // link is shown.
            SetGroupVisible(e.Link.Item.Caption, e.Link.Item.SmallImageIndex != 0);
        }

        private void OnItemChecked(DevExpress.XtraBars.Ribbon.GalleryItem item, DevExpress.Utils.CheckContextButton button)
        {
        }

        private void ZoomTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Passes the sender through. ApplyZoom casts it to ZoomTrackBarControl, so this
            // handler must stay wired only to the track bar editor.
            ApplyZoom(sender, e);
        }

        /// <summary>
        /// The gallery image becomes a square with the track bar value as its side. The repository
        /// item limits this to 50–400 pixels.
        /// </summary>
        private void ApplyZoom(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ZoomTrackBarControl trackBar = (DevExpress.XtraEditors.ZoomTrackBarControl)sender;
            // Worked example: a value of 225 gives 225 by 225 pixel thumbnails, replacing the 240
            // by 155 size set in RN.
            galleryControl.Gallery.ImageSize = new Size(trackBar.Value, trackBar.Value);
        }

        /// <summary>
        /// Reads the whole file into memory first, so the file handle is closed once ReadAllBytes
        /// returns. The image file can then be deleted while it is previewed.
        /// </summary>
        public Image kwb(string O)
        {
            using (MemoryStream memoryStream = new MemoryStream(File.ReadAllBytes(O)))
            using (Image streamImage = Image.FromStream(memoryStream))
            {
                // Copying into a new Bitmap lets both the stream and the decoded image be disposed
                // here, while the caller keeps a usable image.
                return new Bitmap(streamImage);
            }
        }

        private void UpdateCheckedItems()
        {
        }

        private void Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            // If the file cannot be read, kwb throws before selectedImagePath is updated, so the
            // field keeps the previous path.
            previewPictureEdit.Image = kwb((string)e.Item.Tag);
            this.selectedImagePath = (string)e.Item.Tag;
        }

        private void PreviewPictureEdit_DoubleClick(object sender, EventArgs e)
        {
            // Passes the project folder, not the selected image path, to VL.JN.
            VL.JN(this.projectFolder);
        }

        private void ZoomBarEditItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        private void Gallery_ContextButtonClick(object sender, DevExpress.Utils.ContextItemClickEventArgs e)
        {
            // e.Item.Name selects the action. These names must match the Name values given to the
            // context buttons in InitializeComponent.
            DevExpress.XtraBars.Ribbon.GalleryItem clickedItem = e.DataItem as DevExpress.XtraBars.Ribbon.GalleryItem;

            switch (e.Item.Name)
            {
                case "checkboxContextButton":
                    // Toggles the check state by hand, then runs the check hooks.
                    clickedItem.Checked = !clickedItem.Checked;
                    OnItemChecked(clickedItem, e.Item as DevExpress.Utils.CheckContextButton);
                    UpdateCheckedItems();
                    break;
                case "explorerContextButton":
                    // The button named explorerContextButton deletes the item's file after
                    // confirmation.
                    DeleteItem(clickedItem);
                    break;
                case "copyContextButton":
                    // Passes the item's file path to the same VL.JN call that receives the project
                    // folder on a preview double-click.
                    VL.JN((string)clickedItem.Tag);
                    break;
                case "excelContextButton":
                    // Image.FromFile keeps the file locked until the image is disposed. The using
                    // block releases the lock once the image is on the clipboard.
                    using (Image clipImage = Image.FromFile((string)clickedItem.Tag))
                    {
                        Clipboard.SetImage(clipImage);
                    }
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation first and does nothing if it is declined. Any I/O error is
        /// reported rather than propagated.
        /// </summary>
        private void DeleteItem(DevExpress.XtraBars.Ribbon.GalleryItem item)
        {
            // DeleteItem stops here unless VL.O returns true.
            if (VL.O("22801", "") == false)
            {
                return;
            }
            try
            {
                string fileToDelete = (string)item.Tag;
                // The bitmap is deleted first. If this throws, the sidecar delete and the rebuild
                // are skipped and the error goes to the catch.
                File.Delete(fileToDelete);
                // Also removes the sidecar file. Path.ChangeExtension("x.bmp", ".bmp.json") gives
                // "x.bmp.json". File.Delete does not throw if that file is absent.
                File.Delete(Path.ChangeExtension(fileToDelete, ".bmp.json"));

                // The preview is cleared before the rebuild so it no longer shows the deleted
                // graph.
                previewPictureEdit.Image = null;
                // Rebuilding from disk drops the deleted item, and its group is hidden if it is
                // now empty.
                RN();
            }
            catch (System.Exception ex)
            {
                // The error is handed to VL.O instead of being rethrown, so the form stays open.
                VL.O(ex);
            }
        }

        private void Gallery_ItemCheckedChanged(object sender, DevExpress.XtraBars.Ribbon.GalleryItemEventArgs e)
        {
        }

        /// <summary>
        /// Filters on file creation time, with both ends of the range inclusive. When the filter is
        /// off, every item is shown again.
        /// </summary>
        private void DateFilterPanel_Changed(object sender, EventArgs e)
        {
            // Batches the visibility changes into one redraw. EndUpdate sits in finally so the
            // gallery is not left locked if reading a file time throws.
            galleryControl.Gallery.BeginUpdate();
            try
            {
                // Every item in every group is visited, including items in hidden groups. Group
                // visibility is left unchanged.
                foreach (DevExpress.XtraBars.Ribbon.GalleryItem gi in galleryControl.Gallery.GetAllItems())
                {
                    // Each change of the filter reads the creation time from disk for every item,
                    // so the cost grows with the file count.
                    System.DateTime sdt = File.GetCreationTime((string)(gi.Tag));
                    // Worked example: with the filter on, a file created exactly at StartDate is
                    // shown, and one created a moment after EndDate is hidden.
                    gi.Visible = dateFilterPanel.DateFilterEnabled ? sdt >= dateFilterPanel.StartDate && sdt <= dateFilterPanel.EndDate :
                                            true;
                }
            }
            finally
            {
                galleryControl.Gallery.EndUpdate();
            }
        }

        private void Gallery_ContextButtonCustomize(object sender, DevExpress.XtraBars.Ribbon.Gallery.GalleryContextButtonCustomizeEventArgs e)
        {
            string s;
            // The gallery raises this event for each item and each context button, and the
            // button's Name picks the branch.
            string tag = e.Item.Name;
            switch (tag)
            {
                case "checkboxContextButton":
                    break;
                // The caption shows the last write time as yyyy-MM-dd. The date filter uses
                // creation time instead, so the two can differ for the same file.
                case "timeContextButton":
                    DevExpress.Utils.ContextButton timeContextButton = e.Item as DevExpress.Utils.ContextButton;
                    FileInfo fi = new FileInfo((string)e.GalleryItem.Tag); //파일 객체 생성
                    System.DateTime dt = fi.LastWriteTime;
                    s = dt.ToString("yyyy-MM-dd");
                    // The caption is recomputed each time the button is customized, so it follows
                    // later writes to the file.
                    timeContextButton.Caption = s;
                    break;
            }
        }

        /// <summary>
        /// Despite its caption, this button reloads the gallery from disk.
        /// </summary>
        private void PrintButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // RN resets the thumbnail size to 240 by 155, so any zoom chosen with the track bar is
            // lost on reload.
            RN();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Replaces the designer text of the form and panels with looked-up captions. It does
            // not call RN, so the gallery is filled only when RN is invoked.
            Text = ((MainApplication)diy).O.O("22738");
            navBarGroup.Caption = ((MainApplication)diy).O.O("22739"); previewDockPanel.Text = ((MainApplication)diy).O.O("22740"); filterDockPanel.Text = ((MainApplication)diy).O.O("22741"); dateFilterPanel.limitByDateCheckEdit.Text = ((MainApplication)diy).O.O("22742");
        }

        private void NavBarItemAll_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {

        }

        private void Gallery_CustomDrawItemImage(object sender, DevExpress.XtraBars.Ribbon.GalleryItemCustomDrawEventArgs e)
        {

        }
        #endregion
        #region Designer

        /// <summary>
        /// Disposes the designer components container, which owns the image lists, the dock
        /// manager, the mini toolbar and the behavior manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // The base form is disposed after the components container.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer setup. The Names given to the context buttons here, such as "timeContextButton"
        /// and "excelContextButton", are the strings matched in Gallery_ContextButtonClick and
        /// Gallery_ContextButtonCustomize. It also sets a middle zoom value of 225, a starting
        /// thumbnail size of 210 by 210 that RN later overrides, multiple item checking and
        /// asynchronous image loading. It gives the all and none nav items the "***" caption that
        /// SetNavBarItemImage checks for. The time button starts hidden and the checkbox button
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphGalleryForm));
            DevExpress.Utils.ContextButton timeContextButton = new DevExpress.Utils.ContextButton();
            DevExpress.Utils.ContextButton explorerContextButton = new DevExpress.Utils.ContextButton();
            DevExpress.Utils.ContextButton copyContextButton = new DevExpress.Utils.ContextButton();
            DevExpress.Utils.ContextButton excelContextButton = new DevExpress.Utils.ContextButton();
            DevExpress.Utils.CheckContextButton checkboxContextButton = new DevExpress.Utils.CheckContextButton();
            ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonImages = new System.Windows.Forms.ImageList(components);
            zoomBarEditItem = new DevExpress.XtraBars.BarEditItem();
            zoomTrackBarRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            printButton = new DevExpress.XtraBars.BarButtonItem();
            refreshButton = new DevExpress.XtraBars.BarButtonItem();
            ribbonMiniToolbar = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(components);
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            galleryPanel = new DevExpress.XtraEditors.PanelControl();
            galleryControl = new DevExpress.XtraBars.Ribbon.GalleryControl();
            galleryControlClient = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            splitterControl = new DevExpress.XtraEditors.SplitterControl();
            navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            navBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            navBarItemAll = new DevExpress.XtraNavBar.NavBarItem();
            navBarItemNone = new DevExpress.XtraNavBar.NavBarItem();
            navBarImages = new System.Windows.Forms.ImageList(components);
            dockManager = new DevExpress.XtraBars.Docking.DockManager(components);
            rightDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            previewDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            previewContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            previewPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            filterDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            filterContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            dateFilterPanel = new DateRangeControl();
            behaviorManager = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            ((System.ComponentModel.ISupportInitialize)(ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(zoomTrackBarRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(galleryPanel)).BeginInit();
            galleryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(galleryControl)).BeginInit();
            galleryControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(navBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dockManager)).BeginInit();
            rightDockPanel.SuspendLayout();
            previewDockPanel.SuspendLayout();
            previewContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(previewPictureEdit.Properties)).BeginInit();
            filterDockPanel.SuspendLayout();
            filterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(behaviorManager)).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.AutoSizeItems = true;
            this.ribbonControl.BackColor = System.Drawing.Color.White;
            this.ribbonControl.CausesValidation = false;

            // 
            // ribbonControl.ExpandCollapseItem
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;

            this.ribbonControl.Images = this.ribbonImages;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.zoomBarEditItem,
            this.printButton,
            this.refreshButton});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 7;
            this.ribbonControl.MinimumSize = new System.Drawing.Size(0, 30);
            this.ribbonControl.MiniToolbars.Add(ribbonMiniToolbar);
            this.ribbonControl.Name = "dvs";

            this.ribbonControl.QuickToolbarItemLinks.Add(printButton);
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            zoomTrackBarRepositoryItem});
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowCategoryInCaption = false;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(1174, 30);
            this.ribbonControl.StatusBar = this.ribbonStatusBar;
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // ribbonImages
            // 
            this.ribbonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("dwi.ImageStream")));
            this.ribbonImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ribbonImages.Images.SetKeyName(0, "Europe.ico");
            // 
            // zoomBarEditItem
            // 
            this.zoomBarEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.zoomBarEditItem.Edit = this.zoomTrackBarRepositoryItem;
            this.zoomBarEditItem.EditValue = "Zoom";
            this.zoomBarEditItem.EditWidth = 200;
            this.zoomBarEditItem.Id = 1;
            this.zoomBarEditItem.Name = "dvw";
            this.zoomBarEditItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomBarEditItem_ItemClick);
            // 
            // zoomTrackBarRepositoryItem
            // 
            this.zoomTrackBarRepositoryItem.Alignment = DevExpress.Utils.VertAlignment.Center;
            this.zoomTrackBarRepositoryItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.zoomTrackBarRepositoryItem.Maximum = 400;
            this.zoomTrackBarRepositoryItem.Middle = 225;
            this.zoomTrackBarRepositoryItem.Minimum = 50;
            this.zoomTrackBarRepositoryItem.Name = "dvx";
            this.zoomTrackBarRepositoryItem.ValueChanged += new System.EventHandler(this.ZoomTrackBar_ValueChanged);
            // 
            // printButton
            // 
            this.printButton.Caption = "Print";
            this.printButton.Hint = "Print";
            this.printButton.Id = 4;
            this.printButton.ImageOptions.ImageIndex = 0;
            this.printButton.Name = "dwh";
            this.printButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintButton_ItemClick);
            // 
            // refreshButton
            // 
            this.refreshButton.Caption = "refresh";
            this.refreshButton.Id = 6;
            this.refreshButton.ImageOptions.ImageIndex = 0;
            this.refreshButton.Name = "refresh";
            this.ribbonMiniToolbar.ItemLinks.Add(this.printButton);

            this.ribbonStatusBar.ItemLinks.Add(this.zoomBarEditItem, true);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 634);
            this.ribbonStatusBar.Name = "dvt";
            this.ribbonStatusBar.Ribbon = this.ribbonControl;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1174, 27);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem1.Edit = null;
            this.barEditItem1.EditValue = 210;
            this.barEditItem1.EditWidth = 200;
            this.barEditItem1.Id = 22;
            this.barEditItem1.Name = "dvu";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem2.Edit = null;
            this.barEditItem2.EditValue = 210;
            this.barEditItem2.EditWidth = 200;
            this.barEditItem2.Id = 22;
            this.barEditItem2.Name = "dvv";
            // 
            // galleryPanel
            // 
            this.galleryPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.galleryPanel.Controls.Add(this.galleryControl);
            this.galleryPanel.Controls.Add(this.splitterControl);
            this.galleryPanel.Controls.Add(this.navBarControl);
            this.galleryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galleryPanel.Location = new System.Drawing.Point(0, 30);
            this.galleryPanel.Name = "dvy";
            this.galleryPanel.Padding = new System.Windows.Forms.Padding(3);
            this.galleryPanel.Size = new System.Drawing.Size(881, 604);
            this.galleryPanel.TabIndex = 25;
            // 
            // galleryControl
            // 
            this.galleryControl.Controls.Add(this.galleryControlClient);
            this.galleryControl.DesignGalleryGroupIndex = 0;
            this.galleryControl.DesignGalleryItemIndex = 0;
            this.galleryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.galleryControl.Gallery.AllowMarqueeSelection = true;
            this.galleryControl.Gallery.ContextButtonOptions.BottomPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.galleryControl.Gallery.ContextButtonOptions.TopPanelColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            timeContextButton.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Bottom;
            timeContextButton.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Center;
            timeContextButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            timeContextButton.AppearanceHover.ForeColor = System.Drawing.Color.White;
            timeContextButton.AppearanceHover.Options.UseForeColor = true;
            timeContextButton.AppearanceNormal.ForeColor = System.Drawing.Color.Gainsboro;
            timeContextButton.AppearanceNormal.Options.UseForeColor = true;
            timeContextButton.Id = new System.Guid("9cbb8f56-8456-417e-9953-5b169ad9fff0");
            timeContextButton.Name = "timeContextButton";
            timeContextButton.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            explorerContextButton.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            explorerContextButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            explorerContextButton.AppearanceHover.ForeColor = System.Drawing.Color.Gainsboro;
            explorerContextButton.AppearanceHover.Options.UseForeColor = true;
            explorerContextButton.AppearanceNormal.ForeColor = System.Drawing.Color.White;
            explorerContextButton.AppearanceNormal.Options.UseForeColor = true;
            explorerContextButton.Id = new System.Guid("df3a1854-a5e3-4fa1-820d-d0afe880982c");
            explorerContextButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("No.ImageOptions.Image")));
            explorerContextButton.Name = "explorerContextButton";
            explorerContextButton.ToolTip = "익스플로어근거리";
            copyContextButton.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            copyContextButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            copyContextButton.AppearanceHover.ForeColor = System.Drawing.Color.Gainsboro;
            copyContextButton.AppearanceHover.Options.UseForeColor = true;
            copyContextButton.AppearanceNormal.ForeColor = System.Drawing.Color.White;
            copyContextButton.AppearanceNormal.Options.UseForeColor = true;
            copyContextButton.Id = new System.Guid("1997e7fc-2d3a-4385-8483-0ab7baa857cd");
            copyContextButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DN.ImageOptions.Image")));
            copyContextButton.Name = "copyContextButton";
            copyContextButton.ToolTip = "클립보드에 이미지 복사";
            excelContextButton.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            excelContextButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            excelContextButton.AppearanceHover.ForeColor = System.Drawing.Color.Gainsboro;
            excelContextButton.AppearanceHover.Options.UseForeColor = true;
            excelContextButton.AppearanceNormal.ForeColor = System.Drawing.Color.White;
            excelContextButton.AppearanceNormal.Options.UseForeColor = true;
            excelContextButton.Id = new System.Guid("cf37c47e-03e9-46ff-9a17-fdd66ea63883");
            excelContextButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("saveContextButton.ImageOptions.Image")));
            excelContextButton.Name = "excelContextButton";
            excelContextButton.ToolTip = "엑셀로 보기";
            checkboxContextButton.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Bottom;
            checkboxContextButton.Caption = null;
            checkboxContextButton.Id = new System.Guid("7c180414-af12-4e1a-9ab4-eab27199d7ed");
            checkboxContextButton.Name = "checkboxContextButton";
            checkboxContextButton.Visibility = DevExpress.Utils.ContextItemVisibility.Visible;
            this.galleryControl.Gallery.ContextButtons.Add(timeContextButton);
            this.galleryControl.Gallery.ContextButtons.Add(explorerContextButton);
            this.galleryControl.Gallery.ContextButtons.Add(copyContextButton);
            this.galleryControl.Gallery.ContextButtons.Add(excelContextButton);
            this.galleryControl.Gallery.ContextButtons.Add(checkboxContextButton);
            this.galleryControl.Gallery.ImageSize = new System.Drawing.Size(210, 210);
            this.galleryControl.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.Multiple;
            this.galleryControl.Gallery.ItemImageLayout = DevExpress.Utils.Drawing.ImageLayoutMode.ZoomInside;
            this.galleryControl.Gallery.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.Appear;
            this.galleryControl.Gallery.OptionsImageLoad.AsyncLoad = true;
            this.galleryControl.Gallery.OptionsImageLoad.DesiredThumbnailSize = new System.Drawing.Size(208, 208);
            this.galleryControl.Gallery.ScrollMode = DevExpress.XtraBars.Ribbon.Gallery.GalleryScrollMode.ItemByItem;
            this.galleryControl.Gallery.ScrollSpeed = 0.75F;
            this.galleryControl.Gallery.ContextButtonCustomize += new DevExpress.XtraBars.Ribbon.Gallery.GalleryContextButtonCustomizeEventHandler(this.Gallery_ContextButtonCustomize);
            this.galleryControl.Gallery.ContextButtonClick += new DevExpress.Utils.ContextItemClickEventHandler(this.Gallery_ContextButtonClick);
            this.galleryControl.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.Gallery_ItemClick);
            this.galleryControl.Gallery.ItemCheckedChanged += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.Gallery_ItemCheckedChanged);
            this.galleryControl.Gallery.CustomDrawItemImage += new DevExpress.XtraBars.Ribbon.GalleryItemCustomDrawEventHandler(this.Gallery_CustomDrawItemImage);
            this.galleryControl.Gallery.FilterMenuItemClick += new DevExpress.XtraBars.Ribbon.GalleryFilterMenuItemClickEventHandler(this.Gallery_FilterMenuItemClick);
            this.galleryControl.Location = new System.Drawing.Point(230, 3);
            this.galleryControl.Name = "gcr";
            this.galleryControl.Size = new System.Drawing.Size(648, 598);
            this.galleryControl.TabIndex = 6;
            this.galleryControl.Text = "gct";
            // 
            // galleryControlClient
            // 
            this.galleryControlClient.GalleryControl = this.galleryControl;
            this.galleryControlClient.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient.Size = new System.Drawing.Size(627, 594);
            // 
            // splitterControl
            // 
            this.splitterControl.Location = new System.Drawing.Point(225, 3);
            this.splitterControl.Name = "scr";
            this.splitterControl.Size = new System.Drawing.Size(5, 598);
            this.splitterControl.TabIndex = 5;
            this.splitterControl.TabStop = false;
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup;
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup});
            this.navBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemNone,
            this.navBarItemAll});
            this.navBarControl.Location = new System.Drawing.Point(3, 3);
            this.navBarControl.Name = "nbr";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 222;
            this.navBarControl.Size = new System.Drawing.Size(222, 598);
            this.navBarControl.SmallImages = this.navBarImages;
            this.navBarControl.TabIndex = 3;
            this.navBarControl.Text = "nbr";
            // 
            // navBarGroup
            // 
            this.navBarGroup.Caption = "navBarGroup";
            this.navBarGroup.Expanded = true;
            this.navBarGroup.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Small;
            this.navBarGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemAll),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemNone)});
            this.navBarGroup.Name = "ngn";
            // 
            // navBarItemAll
            // 
            this.navBarItemAll.Caption = "***";
            this.navBarItemAll.ImageOptions.SmallImageIndex = 0;
            this.navBarItemAll.Name = "***";
            this.navBarItemAll.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavBarItemAll_LinkClicked);
            // 
            // navBarItemNone
            // 
            this.navBarItemNone.Caption = "***";
            this.navBarItemNone.Name = "***";
            // 
            // navBarImages
            // 
            this.navBarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("dwp.ImageStream")));
            this.navBarImages.TransparentColor = System.Drawing.Color.Transparent;
            this.navBarImages.Images.SetKeyName(0, "icons8_info_16px.png");
            // 
            // dockManager
            // 
            this.dockManager.Form = this;

            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.rightDockPanel});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Docking.AutoHideContainer",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar"});
            this.rightDockPanel.Controls.Add(this.previewDockPanel);
            this.rightDockPanel.Controls.Add(this.filterDockPanel);
            this.rightDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.rightDockPanel.ID = new System.Guid("f57cb174-42a1-4ecb-8c73-4ed2ac578e45");
            this.rightDockPanel.Location = new System.Drawing.Point(881, 30);
            this.rightDockPanel.Name = "dockPanel2";
            this.rightDockPanel.OriginalSize = new System.Drawing.Size(293, 200);
            this.rightDockPanel.SavedSizeFactor = 0D;
            this.rightDockPanel.Size = new System.Drawing.Size(293, 604);
            this.rightDockPanel.Text = "dockPanel2";
            // 
            // previewDockPanel
            // 
            this.previewDockPanel.Controls.Add(this.previewContainer);
            this.previewDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.previewDockPanel.FloatVertical = true;
            this.previewDockPanel.ID = new System.Guid("45ce3faf-bd97-4fd8-8c49-61132791ee39");
            this.previewDockPanel.Location = new System.Drawing.Point(0, 0);
            this.previewDockPanel.Name = "dkp";
            this.previewDockPanel.OriginalSize = new System.Drawing.Size(293, 292);
            this.previewDockPanel.SavedSizeFactor = 0D;
            this.previewDockPanel.Size = new System.Drawing.Size(293, 303);
            this.previewDockPanel.Text = "naviMove";
            // 
            // previewContainer
            // 
            this.previewContainer.Controls.Add(this.previewPictureEdit);
            this.previewContainer.Location = new System.Drawing.Point(5, 23);
            this.previewContainer.Name = "cc";
            this.previewContainer.Size = new System.Drawing.Size(284, 275);
            this.previewContainer.TabIndex = 0;
            // 
            // previewPictureEdit
            // 
            this.previewPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.previewPictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureEdit.Location = new System.Drawing.Point(0, 0);
            this.previewPictureEdit.MenuManager = this.ribbonControl;
            this.previewPictureEdit.Name = "ppe";
            this.previewPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.previewPictureEdit.Size = new System.Drawing.Size(284, 275);
            this.previewPictureEdit.TabIndex = 31;
            this.previewPictureEdit.ToolTip = "TooltipNode1 text...";

            this.previewPictureEdit.DoubleClick += new System.EventHandler(this.PreviewPictureEdit_DoubleClick);
            // 
            // filterDockPanel
            // 
            this.filterDockPanel.Controls.Add(this.filterContainer);
            this.filterDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.filterDockPanel.ID = new System.Guid("00605ef9-b88c-4a6e-8f21-a6c52af93f83");
            this.filterDockPanel.Location = new System.Drawing.Point(0, 303);
            this.filterDockPanel.Name = "dockPanel1";
            this.filterDockPanel.OriginalSize = new System.Drawing.Size(293, 290);
            this.filterDockPanel.SavedSizeFactor = 0D;
            this.filterDockPanel.Size = new System.Drawing.Size(293, 301);
            this.filterDockPanel.Text = "dockPanel1";
            // 
            // filterContainer
            // 
            this.filterContainer.Controls.Add(this.dateFilterPanel);
            this.filterContainer.Location = new System.Drawing.Point(5, 23);
            this.filterContainer.Name = "controlContainer1";
            this.filterContainer.Size = new System.Drawing.Size(284, 274);
            this.filterContainer.TabIndex = 0;
            // 
            // dateFilterPanel
            // 
            this.dateFilterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateFilterPanel.Location = new System.Drawing.Point(0, 0);
            this.dateFilterPanel.Name = "apanel1";
            this.dateFilterPanel.Size = new System.Drawing.Size(284, 274);
            this.dateFilterPanel.TabIndex = 34;
            this.dateFilterPanel.DateFilterChanged += new System.EventHandler(this.DateFilterPanel_Changed);
            // 
            // GraphGalleryForm
            // 
            this.ClientSize = new System.Drawing.Size(1174, 661);
            this.Controls.Add(this.galleryPanel);
            this.Controls.Add(this.rightDockPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbonControl);
            this.HelpButton = true;
            this.Name = "ean";
            this.Text = "EarthingAnalysis";
            this.Load += new System.EventHandler(this.Form_Load);

            ((System.ComponentModel.ISupportInitialize)(ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(zoomTrackBarRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(galleryPanel)).EndInit();
            galleryPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(galleryControl)).EndInit();
            galleryControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(navBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dockManager)).EndInit();
            rightDockPanel.ResumeLayout(false);
            previewDockPanel.ResumeLayout(false);
            previewContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(previewPictureEdit.Properties)).EndInit();
            filterDockPanel.ResumeLayout(false);
            filterContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(behaviorManager)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
