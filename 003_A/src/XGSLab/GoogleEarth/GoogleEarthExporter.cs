/*
 * Exports analysis results to Google Earth as KML, optionally packed into a KMZ archive. SetMode
 * records the graph type and the license level, and together these decide IsEnabled. An
 * ExportImage overload then stores the images (and, in one overload, the analysis view) in fields
 * and calls ExportToKMZ. ExportToKMZ maps the graph type to an export kind, shows the
 * GoogleEarthFile dialog, deletes any existing target file and hands off to one of the
 * Export*ToKmz methods. Each of those builds a KmlDocument from the dialog's geographic reference,
 * writes KML and PNG images into a folder, zips it when KMZ is chosen, clears a project folder and
 * opens the result in Google Earth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Numerics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.Entity;
using System.Linq.Expressions;
using System.IO;
using System.IO.Compression;

using devDept.Eyeshot.Entities;

using XGSLab;
using XGSLab.Forms;

using XGSLabGlobals;
using XGSLabGlobals.Enums;

using VeldaVik;
using XGSLabData.db;

using XglCadLibrary.Entities;

namespace XGSLab.GoogleEarth
{
    public partial class GoogleEarthExporter
    {
        #region Members

        /// <summary>
        /// Main form context. It supplies the license, project database, CAD entities, settings and
        /// element list, and it is cast to ProjectForm to reach the project folders, so it must be
        /// a ProjectForm when an export runs.
        /// </summary>
        private IMainForm oEG;

        /// <summary>
        /// Graph type stored by SetMode. ExportToKMZ reads it to choose the export kind, so SetMode
        /// must run before an ExportImage call.
        /// </summary>
        private EnumerationGraph oMode;
        /// <summary>
        /// True when the current mode is one of the exportable graph types; recomputed on each
        /// SetMode call.
        /// </summary>
        private bool bAvl = false;
        /// <summary>
        /// True when the license feature level allows export; recomputed on each SetMode call from
        /// oEG.PrLic.
        /// </summary>
        private bool bAss = false;

        /// <summary>
        /// Backing field for IsLighteningDepLocVisible; ExportToKMZ resets it after every export
        /// that gets past the dialog.
        /// </summary>
        private bool bbIsLighteningDepLocVis = false;

        /// <summary>
        /// Main image. The line profile and 2D exports save it as the legend PNG, and the
        /// single-path export crops the field area out of it.
        /// </summary>
        private Bitmap oBMP = null;
        /// <summary>
        /// Second image, which is the view's legend image or the caller's 2D image; the 3D and
        /// single-path exports save it as the legend PNG.
        /// </summary>
        private Bitmap oBMP2 = null;

        /// <summary>
        /// Analysis view of the current export; null after the bitmap overload of ExportImage,
        /// while the line profile, 2D and single-path exports read it.
        /// </summary>
        private AnalysisView oD3D = null;

        /// <summary>
        /// Raised when the file dialog raises its own Exported event; see Efrm_Exported.
        /// </summary>
        public EventHandler Exported;

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the main form; both availability flags stay false, and IsEnabled with them, until
        /// SetMode is called.
        /// </summary>
        public GoogleEarthExporter(IMainForm frmContext)
        {
            oEG = frmContext;
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only when the mode is exportable and the license allows it. ExportImage does not
        /// check this itself, so callers use it to gate the command.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return ((bAss) && (bAvl));
            }
        }

        /// <summary>
        /// Set by callers before an export; ExportToKMZ clears it after any export that was not
        /// cancelled.
        /// </summary>
        public bool IsLighteningDepLocVisible
        {
            get
            {
                return bbIsLighteningDepLocVis;
            }
            set
            {
                bbIsLighteningDepLocVis = value;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Stores the graph type and recomputes both availability flags. Each call overwrites them,
        /// so a change of mode or license needs a new call. Example: tIsoCorona with a FULL license
        /// sets bAvl and bAss, so IsEnabled is true; the same mode under any other feature level
        /// leaves IsEnabled false.
        /// </summary>
        public void SetMode(EnumerationGraph OM)
        {
            this.oMode = OM;

            // Each mode in this list is matched by exactly one flag in ExportToKMZ, and any other
            // mode makes the exporter unavailable.
            if ((oMode == EnumerationGraph.t2DHighestEfield)
                 || (oMode == EnumerationGraph.tIsoCorona)
                 || (oMode == EnumerationGraph.tLightening)
                 || (oMode == EnumerationGraph.tTotalElectricField2DHeight)
                 || (oMode == EnumerationGraph.tElectricFieldFoot)
                 || (oMode == EnumerationGraph.tTotalElectricField2DLateralProfile)
                 || (oMode == EnumerationGraph.tElectricFieldMetre)
                 || (oMode == EnumerationGraph.tElectricFieldMile)
                 || (oMode == EnumerationGraph.tTotalElectricAndMagneticFields)
                 || (oMode == EnumerationGraph.tElectricFieldKm)
                 || (oMode == EnumerationGraph.tConductorCurrents)
                 || (oMode == EnumerationGraph.tShieldings)
                 || (oMode == EnumerationGraph.t2DUtot)
                 || (oMode == EnumerationGraph.tMagneticFluxDensity)
                 || (oMode == EnumerationGraph.tElectricField)
                 || (oMode == EnumerationGraph.t2DUthst)
                 || (oMode == EnumerationGraph.t2DUtss)
                 || (oMode == EnumerationGraph.t2DUst)
                 || (oMode == EnumerationGraph.tLighteningDepLoc)
                 || (oMode == EnumerationGraph.t_VT_V_UTM))
            {
                bAvl = true;
            }
            else
            {
                bAvl = false;
            }

            // Only these three feature levels enable export; every other level disables it.
            if (oEG.PrLic.enFeatures == XGSLabVersion.PROFESSIONAL_PLUS
                 || oEG.PrLic.enFeatures == XGSLabVersion.KMZConverter
                 || oEG.PrLic.enFeatures == XGSLabVersion.FULL)
            {
                bAss = true;
            }
            else
            {
                bAss = false;
            }
        }

        /// <summary>
        /// Bitmap-only entry point. It clears oD3D, so it suits only modes whose export does not
        /// read the analysis view; the line profile, 2D and single-path exports all read oD3D.
        /// </summary>
        public void ExportImage(string sTitle, Bitmap oBMP, Bitmap oImage2D)
        {
            this.oBMP = oBMP;
            this.oBMP2 = oImage2D;
            this.oD3D = null;

            ExportToKMZ(sTitle);
        }

        /// <summary>
        /// Takes both images from the view and keeps the view itself, so exports can read its data
        /// arrays, palette, labels and viewport.
        /// </summary>
        public void ExportImage(string sTitle, AnalysisView oD3D)
        {
            this.oBMP = oD3D.ViewImage;
            this.oBMP2 = oD3D.LegendImage;
            this.oD3D = oD3D;

            ExportToKMZ(sTitle);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Maps the mode to an export kind, runs the save dialog and dispatches. Modes matched by
        /// no flag keep ETypeHG.None, and nothing is written after the dialog. Example: t2DUtot
        /// sets bProfile, so eType becomes LineProfile and ExportLineProfileToKmz runs.
        /// </summary>
        private void ExportToKMZ(string sTitle)
        {
            bool bProfile = (oMode == EnumerationGraph.t2DUtot);

            bool b2D = (oMode == EnumerationGraph.tMagneticFluxDensity);

            bool bLidar = (oMode == EnumerationGraph.tElectricField);

            bool b2DPath = (oMode == EnumerationGraph.t_VT_V_UTM
                            || oMode == EnumerationGraph.t2DHighestEfield
                            || oMode == EnumerationGraph.tIsoCorona
                            || oMode == EnumerationGraph.tLightening
                            || oMode == EnumerationGraph.t2DUthst
                            || oMode == EnumerationGraph.t2DUtss
                            || oMode == EnumerationGraph.t2DUst);

            bool b2DPaths = (oMode == EnumerationGraph.tTotalElectricField2DHeight
                            || oMode == EnumerationGraph.tTotalElectricField2DLateralProfile
                            || oMode == EnumerationGraph.tElectricFieldFoot
                            || oMode == EnumerationGraph.tElectricFieldMetre
                            || oMode == EnumerationGraph.tElectricFieldMile
                            || oMode == EnumerationGraph.tElectricFieldKm
                            || oMode == EnumerationGraph.tConductorCurrents
                            || oMode == EnumerationGraph.tShieldings
                            || oMode == EnumerationGraph.tTotalElectricAndMagneticFields
                            || oMode == EnumerationGraph.tLighteningDepLoc);

            ETypeHG eType = ETypeHG.None;

            // The flag sets are disjoint, so each mode maps to at most one kind, and the order of
            // this chain does not change the result.
            if (bProfile)
                eType = ETypeHG.LineProfile;
            else if (b2D)
                eType = ETypeHG.Image2D;
            else if (bLidar)
                eType = ETypeHG.Lidar;
            else if (b2DPath)
                eType = ETypeHG.PathToImage2D;
            else if (b2DPaths)
                eType = ETypeHG.PathToImage2Ds;

            Color oBackColor = Color.White;

            if (eType == ETypeHG.Image3D)
                oBackColor = Color.Orange;

            GoogleEarthFile oFrm = new GoogleEarthFile(oEG, oBackColor);
            // The dialog is configured before it is shown. The shape option is offered only
            // outside the profile, 2D and lidar kinds, and those three kinds force
            // relative-to-ground altitude.
            oFrm.KmzVisible = false;
            oFrm.Exported += new EventHandler(Efrm_Exported);
            oFrm.TransparentOption(false);
            oFrm.ExportShapeVisible(!(bProfile || b2D || bLidar));

            if (bProfile || b2D || bLidar)
            {
                oFrm.RadioAltMode(AltitudeModeEnum.RelativeToGround);
            }

            DialogResult dr = oFrm.ShowDialog();

            // Cancelling returns before any file is touched and leaves IsLighteningDepLocVisible
            // as it was.
            if (oFrm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                return;

            // An existing target is removed first because ZipFile.CreateFromDirectory throws when
            // the destination archive already exists.
            if (File.Exists(oFrm.FileName))
                File.Delete(oFrm.FileName);

            switch (eType)
            {
                case ETypeHG.None:
                    break;
                case ETypeHG.Image3D:

                    Export3DToKmz(oFrm, sTitle);

                    break;
                case ETypeHG.LineProfile:

                    ExportLineProfileToKmz(oFrm, sTitle);

                    break;
                case ETypeHG.Image2D:

                    Export2DToKmz(oFrm, true, sTitle);

                    break;
                case ETypeHG.Lidar:

                    Export2DToKmz(oFrm, false, sTitle);

                    break;
                case ETypeHG.PathToImage2D:

                    ExportPathToKmz(oFrm, sTitle);

                    break;
                case ETypeHG.PathToImage2Ds:

                    ExportPathsToKmz(oFrm, sTitle);

                    break;
                default:
                    break;
            }

            // Every export that gets past the dialog clears the flag, so callers must set it again
            // before the next export.
            if (IsLighteningDepLocVisible)
                IsLighteningDepLocVisible = false;
        }

        /// <summary>
        /// Forwards the dialog's Exported event to this class's subscribers, with the dialog as
        /// sender. Copying the delegate to a local first means an unsubscribe between the null
        /// check and the call cannot null it.
        /// </summary>
        private void Efrm_Exported(object sender, EventArgs e)
        {
            EventHandler handler = Exported;

            if (handler == null)
                return;

            handler(sender, e);
        }

        /// <summary>
        /// Builds a line-geometry KML of the conductors, plus background CAD lines when the dialog
        /// asks for them, placed by the dialog's latitude, longitude, origin, rotation and altitude
        /// mode.
        /// </summary>
        private void Export3DToKmz(GoogleEarthFile oFrm, string Title)
        {
            KmlDocument oKml = new KmlDocument(oFrm.Latitude, oFrm.Longitude, oFrm.Xorigin, oFrm.Yorigin);
            oKml.RotationAngle = oFrm.Rotation;
            oKml.AltitudeMode = oFrm.AltitudeMode;
            oKml.Type = KmlDocType.Area;
            oKml.Title = Title;

            AreaGeometry oGeo = AreaGeometry.Lines;

            #region transmission lines

            RegionExport oTLAreaExport = new RegionExport();

            oTLAreaExport.Name = oFrm.Description;
            oTLAreaExport.Geometry = oGeo;

            string hexada = CommonFunctions.ToKmlColor(oFrm.Color, 100);

            oTLAreaExport.ChangeData(oGeo, TextResources.Get(316699), hexada, 2);

            // Elements already in oEG.OnElements take precedence; the enabled conductors are read
            // from the project database only when that list is empty. In both sources every Z
            // coordinate is negated when the KML points are built.
            if (oEG.OnElements.Count > 0)
            {
                foreach (ElementEx element in oEG.OnElements)
                {
                    oTLAreaExport.MyList.Add(new PointKML(element.ly_xs, element.ly_ys, -1 * element.ly_zs, element.ly_xe, element.ly_ye, -1 * element.ly_ze));
                }
            }
            else
            {
                var ConductorsList = oEG.Project.ctx.Conductors.Where(k => k.Enabled == true).ToList();
                foreach (Conductors conductor in ConductorsList)
                {
                    oTLAreaExport.MyList.Add(new PointKML(conductor.ly_Xs, conductor.ly_Ys, -1 * conductor.ly_Zs, conductor.ly_Xe, conductor.ly_Ye, -1 * conductor.ly_Ze));
                }
            }

            oKml.Geometries.Add(oTLAreaExport);

            #endregion

            #region Background

            if (oFrm.Background)
            {
                oTLAreaExport = new RegionExport() { Name = TextResources.Get(5816), Geometry = oGeo };

                hexada = CommonFunctions.ToKmlColor(Color.LightGray, 100);

                oTLAreaExport.ChangeData(oGeo, TextResources.Get(316724), hexada, 2);

                oEG.CadManager.ShowLayer(CadLayers.Background);

                foreach (Entity ent in oEG.CadManager.Entities.Where(k => k.LayerName == XglCadLayers.Background.ToString()).ToList())
                {
                    // Only XglLine entities on the background layer add points; any other entity
                    // type on that layer is skipped.
                    XglLine item = ent as XglLine;

                    if (item != null)
                    {
                        oTLAreaExport.MyList.Add(new PointKML(item.StartPoint.X, item.StartPoint.Y, -1 * item.StartPoint.Z, item.EndPoint.X, item.EndPoint.Y, -1 * item.EndPoint.Z));
                    }
                }

                oKml.Geometries.Add(oTLAreaExport);
            }

            #endregion

            string sDir = Path.GetDirectoryName(oFrm.FileName);
            string sFile = Path.GetFileName(oFrm.FileName);
            string sFileNoExt = Path.GetFileNameWithoutExtension(sFile);

            string sFilePath = Path.ChangeExtension(sFile, TextResources.Get(316589));
            string sPath = sDir;
            string sPath2 = sPath;

            // With KMZ, the KML goes into a folder named after the chosen file, with an image
            // subfolder, and that folder is then zipped. Without KMZ, sPath and sPath2 stay the
            // chosen directory, so the KML and the legend PNG are written straight into it.
            if (oFrm.Kmz)
            {
                sPath = Path.Combine(sDir, sFileNoExt);
                DirectoryInfo oDir = Directory.CreateDirectory(sPath);

                sPath2 = Path.Combine(sPath, TextResources.Get(316675));
                DirectoryInfo oDir2 = Directory.CreateDirectory(sPath2);
            }

            ImageHelper.SaveImage(Path.Combine(sPath2, TextResources.Get(316598)), oBMP2, ImageFormat.Png);

            oKml.LegendPath = TextResources.Get(316755);

            KmlExporter oWrt = new KmlExporter();
            oWrt.Write(Path.Combine(sPath, sFilePath), oKml);

            if (oFrm.Kmz)
            {
                // Zips the folder's contents into the chosen file, which sits beside the folder in
                // the same directory.
                ZipFile.CreateFromDirectory(sPath, oFrm.FileName);
            }

            // Every export method clears this project subfolder after writing and zipping.
            GEhelper.DeleteProjectFolder(((ProjectForm)oEG).Folders.ProjectPath(TextResources.Get(316652)));

            // KMZ opens the archive; otherwise the directory that holds the KML is passed.
            if (oFrm.Kmz)
                GEhelper.OpenInGoogleEarth(oFrm.FileName);
            else
                GEhelper.OpenInGoogleEarth(sPath);
        }

        /// <summary>
        /// Draws a line profile as 3D polylines: a border at constant height 10 and the total
        /// curve, whose heights are value times 10 divided by the value range. When ShowMod is set,
        /// further curves are added according to UTSelection.
        /// </summary>
        private void ExportLineProfileToKmz(GoogleEarthFile oFrm, string Title)
        {
            // Needs the stored view to be an AnalysisExport; the as-cast yields null otherwise,
            // and the code below dereferences it.
            AnalysisExport oAna = oD3D as AnalysisExport;

            KmlDocument oKml = new KmlDocument(oFrm.Latitude, oFrm.Longitude, oFrm.Xorigin, oFrm.Yorigin);
            oKml.RotationAngle = oFrm.Rotation;
            oKml.AltitudeMode = oFrm.AltitudeMode;
            oKml.Type = KmlDocType.Area;
            oKml.Title = Title;
            oKml.Extrude = true;

            AreaGeometry oGeo = AreaGeometry.Lines;

            List<RegionExport> oReEx = new List<RegionExport>();

            #region Geometries

            RegionExport oBorder = new RegionExport();
            oBorder.Name = TextResources.Get(316788) + ((FieldCaptions)oAna.Labels).TotalCaption;
            oBorder.Geometry = oGeo;

            RegionExport oPaExport = new RegionExport();
            oPaExport.Name = ((FieldCaptions)oAna.Labels).TotalCaption;
            oPaExport.Geometry = oGeo;

            // Palette indices 18, 12, 15, 13 and 16 give fixed colors to the total, Ust, Uss, Ut
            // and Us curves.
            string hexa = CommonFunctions.ToKmlColor(oAna.Palette.Colors[18], 100);
            oPaExport.ChangeData(oGeo, oPaExport.Name, hexa, 2);

            // The compared value is the magnitude, the real part or the imaginary part, with
            // ShowMod taking precedence over ShowReal. Minimum and maximum use the same choice,
            // and both throw on an empty array.
            double dMax = GetMaxValue(oAna.V2d, oAna.ShowMod, oAna.ShowReal);
            double dMin = GetMinValue(oAna.V2d, oAna.ShowMod, oAna.ShowReal);

            // The border's name carries the maximum, formatted with a resource format string.
            oBorder.Name = oBorder.Name + TextResources.Get(5807) + dMax.ToString(TextResources.Get(4300)) + TextResources.Get(67637);

            double lastPath = 0;

            // Each pass draws the segment from point h to point h+1, so n values give n-1 segments
            // and the loop stops at the last index. Xl and Yl must be at least as long as V2d.
            // Example: values 2, 4 and 6 give a range of 4 and heights 5, 10 and 15, drawn as
            // segments 5 to 10 and 10 to 15; heights are not offset by the minimum. When all
            // values are equal the divisor is zero, and double division gives infinity or NaN.
            for (int h = 0; h < oAna.V2d.Length; h++)
            {
                if (h == oAna.V2d.Length - 1)
                    break;

                // lastPath is seeded once from the first value and then carried forward, so each
                // segment starts at the height where the previous one ended.
                if (h == 0)
                {
                    lastPath = GetValue(oAna.V2d[h], oAna.ShowMod, oAna.ShowReal) * 10 / Math.Abs(dMax - dMin);
                }

                double pDm = GetValue(oAna.V2d[h + 1], oAna.ShowMod, oAna.ShowReal) * 10 / Math.Abs(dMax - dMin);

                oPaExport.MyList.Add(new PointKML(oAna.Xl[h], oAna.Yl[h], lastPath, oAna.Xl[h + 1], oAna.Yl[h + 1], pDm));
                oBorder.MyList.Add(new PointKML(oAna.Xl[h], oAna.Yl[h], 10, oAna.Xl[h + 1], oAna.Yl[h + 1], 10));

                lastPath = pDm;
            }

            oReEx.Add(oBorder);
            oReEx.Add(oPaExport);

            // Bottom or Top adds the Ust and Uss curves, and Left or Top adds Ut and Us, so Top
            // adds all four; any other selection adds none.
            if (oAna.ShowMod)
            {
                if (oAna.UTSelection == ShowLineRes.Bottom || oAna.UTSelection == ShowLineRes.Top)
                {
                    string hext = ((FieldCaptions)oAna.Labels).UstCaption;

                    hexa = CommonFunctions.ToKmlColor(oAna.Palette.Colors[12], 100);
                    oPaExport = CreateRegion(oAna.Ust, oAna.Xl, oAna.Yl, oAna.ShowMod, oAna.ShowReal, hext, oGeo, hexa);
                    oReEx.Add(oPaExport);

                    hext = ((FieldCaptions)oAna.Labels).UssCaption;

                    hexa = CommonFunctions.ToKmlColor(oAna.Palette.Colors[15], 100);
                    oPaExport = CreateRegion(oAna.Uss, oAna.Xl, oAna.Yl, oAna.ShowMod, oAna.ShowReal, hext, oGeo, hexa);
                    oReEx.Add(oPaExport);
                }
                if (oAna.UTSelection == ShowLineRes.Left || oAna.UTSelection == ShowLineRes.Top)
                {
                    string hext = ((FieldCaptions)oAna.Labels).UtCaption;

                    hexa = CommonFunctions.ToKmlColor(oAna.Palette.Colors[13], 100);
                    oPaExport = CreateRegion(oAna.Ut, oAna.Xl, oAna.Yl, oAna.ShowMod, oAna.ShowReal, hext, oGeo, hexa);
                    oReEx.Add(oPaExport);

                    hext = ((FieldCaptions)oAna.Labels).UsCaption;

                    hexa = CommonFunctions.ToKmlColor(oAna.Palette.Colors[16], 100);
                    oPaExport = CreateRegion(oAna.Us, oAna.Xl, oAna.Yl, oAna.ShowMod, oAna.ShowReal, hext, oGeo, hexa);
                    oReEx.Add(oPaExport);
                }
            }

            foreach (RegionExport item in oReEx)
            {
                oKml.Geometries.Add(item);
            }

            #endregion

            // Unlike the 3D export, the folder and image subfolder are created whether or not KMZ
            // is chosen, and oBMP rather than oBMP2 is saved as the legend image.
            string sDir = Path.GetDirectoryName(oFrm.FileName);
            string sFile = Path.GetFileName(oFrm.FileName);

            string sFileNoExt = Path.GetFileNameWithoutExtension(sFile);

            string sFilePath = Path.ChangeExtension(sFile, TextResources.Get(316589));
            string sPath = Path.Combine(sDir, sFileNoExt);

            DirectoryInfo oDir = Directory.CreateDirectory(sPath);

            string sPath2 = Path.Combine(sPath, TextResources.Get(316675));

            Directory.CreateDirectory(sPath2);

            ImageHelper.SaveImage(Path.Combine(sPath2, TextResources.Get(316797)), oBMP, ImageFormat.Png);
            oKml.LegendPath = TextResources.Get(316818);

            KmlExporter wrt = new KmlExporter();
            wrt.Write(Path.Combine(sPath, sFilePath), oKml);

            if (oFrm.Kmz)
            {
                ZipFile.CreateFromDirectory(sPath, oFrm.FileName);
            }

            GEhelper.DeleteProjectFolder(((ProjectForm)oEG).Folders.ProjectPath(TextResources.Get(316652)));

            if (oFrm.Kmz)
                GEhelper.OpenInGoogleEarth(oFrm.FileName);
            else
                GEhelper.OpenInGoogleEarth(sPath);
        }

        /// <summary>
        /// Exports the selected electric or magnetic field components of a 2D analysis as profiles
        /// along Xl and Yl. bMagnetic true picks the B arrays and magnetic captions; false picks
        /// the E arrays and electric captions.
        /// </summary>
        private void Export2DToKmz(GoogleEarthFile oFrm, bool bMagnetic, string Title)
        {
            AnalysisExport oAna = oD3D as AnalysisExport;
            string sName, hexa;

            KmlDocument oKml = new KmlDocument(oFrm.Latitude, oFrm.Longitude, oFrm.Xorigin, oFrm.Yorigin);
            oKml.RotationAngle = oFrm.Rotation;
            oKml.AltitudeMode = oFrm.AltitudeMode;
            oKml.Type = KmlDocType.Area;
            oKml.Title = Title;
            oKml.Extrude = true;

            AreaGeometry oGeo = AreaGeometry.Lines;

            RegionExport oRe;
            List<RegionExport> oReEx = new List<RegionExport>();

            // LcComponents is a 4 by 3 selection grid. iComp picks total, X, Y or Z, and iPart
            // picks module (0), real (1) or imaginary (2). iPart is passed on as bMod = iPart==0
            // and bReal = iPart==1, so iPart 2 falls through to the imaginary part. The color
            // index is iComp*3+iPart, so Y real (2,1) uses ComponentColors[7].
            for (int iComp = 0; iComp < 4; iComp++)
            {
                for (int iPart = 0; iPart < 3; iPart++)
                {
                    if (oAna.LcComponents[iComp, iPart])
                    {
                        sName = GetComponentName((FieldCaptions)oAna.Labels, bMagnetic, iComp, iPart);
                        hexa = CommonFunctions.ToKmlColor(oAna.Palette.ComponentColors[iComp * 3 + iPart], 100);
                        oRe = CreateRegion(GetComponents(oAna, bMagnetic, iComp), oAna.Xl, oAna.Yl, iPart == 0, iPart == 1, sName, oGeo, hexa);
                        oReEx.Add(oRe);
                    }
                }
            }

            foreach (RegionExport item in oReEx)
            {
                oKml.Geometries.Add(item);
            }

            string sDir = Path.GetDirectoryName(oFrm.FileName);
            string sFile = Path.GetFileName(oFrm.FileName);
            string sFileNoExt = Path.GetFileNameWithoutExtension(sFile);

            string sFilePath = Path.ChangeExtension(sFile, TextResources.Get(316589));
            string sPath = Path.Combine(sDir, sFileNoExt);

            DirectoryInfo oDir = Directory.CreateDirectory(sPath);

            string sPath2 = Path.Combine(sPath, TextResources.Get(316675));
            DirectoryInfo oDir2 = Directory.CreateDirectory(sPath2);

            ImageHelper.SaveImage(Path.Combine(sPath2, TextResources.Get(316797)), oBMP, ImageFormat.Png);
            oKml.LegendPath = TextResources.Get(316818);

            KmlExporter wrt = new KmlExporter();
            wrt.Write(Path.Combine(sPath, sFilePath), oKml);

            if (oFrm.Kmz)
            {
                ZipFile.CreateFromDirectory(sPath, oFrm.FileName);
            }

            GEhelper.DeleteProjectFolder(((ProjectForm)oEG).Folders.ProjectPath(TextResources.Get(316652)));

            if (oFrm.Kmz)
                GEhelper.OpenInGoogleEarth(oFrm.FileName);
            else
                GEhelper.OpenInGoogleEarth(sPath);
        }

        /// <summary>
        /// Exports a plan-view field map as a ground overlay. It finds the field's rotated
        /// rectangle, crops the matching screen area out of the view image, saves the crop as a PNG
        /// and writes a KML polygon over the rectangle's axis-aligned bounds.
        /// </summary>
        private void ExportPathToKmz(GoogleEarthFile oFrm, string sTitle)
        {
            // Expects the view to be a SurfaceAnalysis or GridAnalysis; for any other view oField
            // stays null.
            AnalysisView oField = null;

            if (oD3D is SurfaceAnalysis)
            {
                oField = oD3D as SurfaceAnalysis;
            }
            else if (oD3D is GridAnalysis)
            {
                oField = oD3D as GridAnalysis;
            }

            // The four corners of the field are: the origin; the origin plus Length along Angle,
            // in radians; the origin plus Width at Angle plus 90 degrees; and the origin plus both
            // offsets. Example: origin (0,0), Length 10, Width 5 and Angle 0 give (0,0), (10,0),
            // (0,5) and (10,5).
            double x0 = oField.OriginX;
            double y0 = oField.OriginY;
            double x1 = oField.OriginX + oField.Length * Math.Cos(oField.Angle);
            double y1 = oField.OriginY + oField.Length * Math.Sin(oField.Angle);
            double x2 = oField.OriginX + oField.Width * Math.Cos(oField.Angle + Math.PI / 2);
            double y2 = oField.OriginY + oField.Width * Math.Sin(oField.Angle + Math.PI / 2);
            double x3 = oField.OriginX + oField.Width * Math.Cos(oField.Angle + Math.PI / 2) + oField.Length * Math.Cos(oField.Angle);
            double y3 = oField.OriginY + oField.Width * Math.Sin(oField.Angle + Math.PI / 2) + oField.Length * Math.Sin(oField.Angle);

            // Axis-aligned bounds of the four corners; for a rotated field they enclose more area
            // than the field itself.
            double xMin = Math.Min(x0, Math.Min(x1, Math.Min(x2, x3)));
            double yMin = Math.Min(y0, Math.Min(y1, Math.Min(y2, y3)));
            double xMax = Math.Max(x0, Math.Max(x1, Math.Max(x2, x3)));
            double yMax = Math.Max(y0, Math.Max(y1, Math.Max(y2, y3)));

            // X,Y is the top-left corner, at minimum x and maximum y. In the example above this is
            // (0,5), with Width 10 and Height 5.
            BoundsRect b2 = new BoundsRect() { X = xMin, Y = yMax, Height = yMax - yMin, Width = xMax - xMin };

            double dScale = 0;
            // GetScale fills in dScale for an image of the configured width and height, and the
            // projection below works in that image's coordinates.
            ViewTransform oTransform = new ViewTransform(0, 0, oEG.Settings.ImageWidth, oEG.Settings.ImageHeight);
            oD3D.Labels.GetScale(oD3D.Viewport, oTransform, ref dScale);

            // Projects the top-left and bottom-right bound corners to the screen. Elements 0 and 2
            // of each result are used as pixel x and y, and their absolute differences give the
            // crop size.
            double[] pStart = ScreenProjection.ToScreen(new WorldPoint(b2.X, b2.Y, 0), oD3D.Viewport, dScale, oTransform);
            double[] pEnd = ScreenProjection.ToScreen(new WorldPoint(b2.X + b2.Width, b2.Y - b2.Height, 0), oD3D.Viewport, dScale, oTransform);

            int iHeight = (int)Math.Abs(pEnd[2] - pStart[2]);
            int iWidth = (int)Math.Abs(pEnd[0] - pStart[0]);

            Rectangle imgSide = new Rectangle() { X = (int)pStart[0], Y = (int)pStart[2], Height = iHeight, Width = iWidth };

            Rectangle pt2 = new Rectangle() { X = 0, Y = 0, Height = imgSide.Height, Width = imgSide.Width };

            // The crop is copied into a new bitmap at (0,0), and the palette color at index 23 is
            // made transparent so those pixels do not cover the map.
            Bitmap oPrt = new Bitmap(pt2.Width, pt2.Height);
            ImageHelper.CopyRegion(oBMP, imgSide, ref oPrt, pt2);
            oPrt.MakeTransparent(oField.Palette.Colors[23]);

            string sDir = Path.GetDirectoryName(oFrm.FileName);
            string sFile = Path.GetFileName(oFrm.FileName);
            string sFileNoExt = Path.GetFileNameWithoutExtension(sFile);

            string sFileName = Path.ChangeExtension(sFile, TextResources.Get(316589));
            string sPath = Path.Combine(sDir, sFileNoExt);

            DirectoryInfo oDir = Directory.CreateDirectory(sPath);

            string sPath2 = Path.Combine(sPath, TextResources.Get(316675));
            DirectoryInfo oDir2 = Directory.CreateDirectory(sPath2);

            // The crop is saved under the file's base name and the legend image from oBMP2 is
            // saved separately; ImagePath refers to the crop by that same base name.
            ImageHelper.SaveImage(Path.Combine(sPath2, sFileNoExt + TextResources.Get(39506)), oPrt, ImageFormat.Png);
            ImageHelper.SaveImage(Path.Combine(sPath2, TextResources.Get(316598)), oBMP2, ImageFormat.Png);

            KmlDocument D = new KmlDocument(oFrm.Latitude, oFrm.Longitude, oFrm.Xorigin, oFrm.Yorigin) { Type = KmlDocType.GroundOverlay, RotationAngle = oFrm.Rotation, AltitudeMode = oFrm.AltitudeMode, ImagePath = TextResources.Get(316686) + sFileNoExt + TextResources.Get(39506), LegendPath = TextResources.Get(316619) };

            AreaGeometry oGeo = AreaGeometry.Polygon;

            RegionExport foe = new RegionExport() { Name = oFrm.Description, Geometry = oGeo, Color = CommonFunctions.ToKmlColor(oFrm.Color, (decimal)oFrm.Opacity) };

            // Moves the document's geographic anchor to the lower-left bound corner. The offset
            // from the map origin is rotated by the dialog's angle, passed through RotateOffset
            // when the angle is non-zero, converted to geographic coordinates and stored as
            // ZeroGeoRef.
            PlanePoint fps = CommonFunctions.Rotate(new PlanePoint(xMin - D.ZeroMapRef.X, yMin - D.ZeroMapRef.Y), D.RotationAngle);

            if (D.RotationAngle != 0)
            {
                fps = CommonFunctions.RotateOffset(fps, xMax - xMin, yMax - yMin, D.RotationAngle);
            }

            GeoPoint zz = CommonFunctions.ToGeo(D.ZeroGeoRef, fps);

            D.ZeroGeoRef = zz;

            // The polygon is given relative to the new anchor: a rectangle of the bound width and
            // height, closed by repeating the first point at the end.
            foe.MyList.Add(new PlanePoint(0, 0));
            foe.MyList.Add(new PlanePoint(0, b2.Height));
            foe.MyList.Add(new PlanePoint(b2.Width, b2.Height));
            foe.MyList.Add(new PlanePoint(b2.Width, 0));
            foe.MyList.Add(new PlanePoint(0, 0));

            D.Geometries.Add(foe);

            KmlExporter wrt = new KmlExporter();
            wrt.Write(Path.Combine(sPath, sFileName), D);

            if (oFrm.Kmz)
            {
                ZipFile.CreateFromDirectory(sPath, oFrm.FileName);
            }

            GEhelper.DeleteProjectFolder(((ProjectForm)oEG).Folders.ProjectPath(TextResources.Get(316652)));

            if (oFrm.Kmz)
                GEhelper.OpenInGoogleEarth(oFrm.FileName);
            else
                GEhelper.OpenInGoogleEarth(sPath);
        }

        /// <summary>
        /// Maximum of magnitude, real part or imaginary part. bMod wins over bReal, and with both
        /// false the imaginary part is used. Like Enumerable.Max, it throws on an empty array.
        /// </summary>
        private double GetMaxValue(System.Numerics.Complex[] comp, bool bMod, bool bReal)
        {
            if (bMod)
                return comp.Max(k => k.Magnitude);
            else if (bReal)
                return comp.Max(k => k.Real);
            else
                return comp.Max(k => k.Imaginary);
        }

        /// <summary>
        /// Minimum counterpart of GetMaxValue, with the same precedence of flags.
        /// </summary>
        private double GetMinValue(System.Numerics.Complex[] comp, bool bMod, bool bReal)
        {
            if (bMod)
                return comp.Min(k => k.Magnitude);
            else if (bReal)
                return comp.Min(k => k.Real);
            else
                return comp.Min(k => k.Imaginary);
        }

        /// <summary>
        /// Single-value form of the same choice, so segment heights use the same quantity as the
        /// range from GetMaxValue and GetMinValue.
        /// </summary>
        private double GetValue(System.Numerics.Complex k, bool bMod, bool bReal)
        {
            if (bMod)
                return k.Magnitude;
            else if (bReal)
                return k.Real;
            else
                return k.Imaginary;
        }

        /// <summary>
        /// Real-valued variant in which heights are value times 10 divided by the maximum, so the
        /// maximum is drawn at height 10. For example, values 1 and 5 give heights 2 and 10. A zero
        /// maximum makes the divisor zero.
        /// </summary>
        private RegionExport CreateRegion(double[] comp, double[] dxArr, double[] dyArr, string sNameE, AreaGeometry oGeo, string color)
        {
            RegionExport oRe = new RegionExport();
            oRe.Name = sNameE;
            oRe.Geometry = oGeo;
            oRe.ChangeData(oGeo, oRe.Name, color, 2);
            double dMax = comp.Max();
            double dmX1 = 0;
            double dmY1 = 0;

            for (int y = 0; y < comp.Length; y++)
            {
                if (y == comp.Length - 1)
                    break;

                if (y == 0)
                {
                    dmX1 = comp[y] * 10 / dMax;
                }

                dmY1 = comp[y + 1] * 10 / dMax;

                oRe.MyList.Add(new PointKML(dxArr[y], dyArr[y], dmX1, dxArr[y + 1], dyArr[y + 1], dmY1));
                dmX1 = dmY1;
            }

            return oRe;
        }

        /// <summary>
        /// Builds one named, colored polyline region from complex values at the points in dxArr and
        /// dyArr, with the same range scaling and segment chaining as the line profile. n values
        /// give n-1 segments, each starting at the previous segment's end height.
        /// </summary>
        private RegionExport CreateRegion(System.Numerics.Complex[] comp, double[] dxArr, double[] dyArr, bool bMod, bool bReal, string sNameE, AreaGeometry oGeo, string color)
        {
            RegionExport oRe = new RegionExport();
            oRe.Name = sNameE;
            oRe.Geometry = oGeo;
            oRe.ChangeData(oGeo, oRe.Name, color, 2);
            double dMax = GetMaxValue(comp, bMod, bReal);
            double dMind = GetMinValue(comp, bMod, bReal);
            double dmX1 = 0;
            double dmY1 = 0;

            for (int y = 0; y < comp.Length; y++)
            {
                if (y == comp.Length - 1)
                    break;

                if (y == 0)
                {
                    dmX1 = GetValue(comp[y], bMod, bReal) * 10 / Math.Abs(dMax - dMind);
                }

                dmY1 = GetValue(comp[y + 1], bMod, bReal) * 10 / Math.Abs(dMax - dMind);

                oRe.MyList.Add(new PointKML(dxArr[y], dyArr[y], dmX1, dxArr[y + 1], dyArr[y + 1], dmY1));
                dmX1 = dmY1;
            }

            return oRe;
        }

        /// <summary>
        /// Maps a grid cell to its caption: iComp 0 to 3 is total, X, Y or Z, and iPart 0 to 2 is
        /// module, real or imaginary. Indices outside those ranges match no branch and return the
        /// initial value.
        /// </summary>
        private string GetComponentName(FieldCaptions sY, bool bMagnetic, int iComp, int iPart)
        {
            string res = "";

            if (bMagnetic)
            {
                if (iComp == 0 && iPart == 0) { res = sY.MagneticTotalModule; }
                else if (iComp == 0 && iPart == 1) { res = sY.MagneticTotalReal; }
                else if (iComp == 0 && iPart == 2) { res = sY.MagneticTotalImaginary; }

                if (iComp == 1 && iPart == 0) { res = sY.MagneticXModule; }
                else if (iComp == 1 && iPart == 1) { res = sY.MagneticXReal; }
                else if (iComp == 1 && iPart == 2) { res = sY.MagneticXImaginary; }

                if (iComp == 2 && iPart == 0) { res = sY.MagneticYModule; }
                else if (iComp == 2 && iPart == 1) { res = sY.MagneticYReal; }
                else if (iComp == 2 && iPart == 2) { res = sY.MagneticYImaginary; }

                if (iComp == 3 && iPart == 0) { res = sY.MagneticZModule; }
                else if (iComp == 3 && iPart == 1) { res = sY.MagneticZReal; }
                else if (iComp == 3 && iPart == 2) { res = sY.MagneticZImaginary; }
            }
            else
            {
                if (iComp == 0 && iPart == 0) { res = sY.ElectricTotalModule; }
                else if (iComp == 0 && iPart == 1) { res = sY.ElectricTotalReal; }
                else if (iComp == 0 && iPart == 2) { res = sY.ElectricTotalImaginary; }

                if (iComp == 1 && iPart == 0) { res = sY.ElectricXModule; }
                else if (iComp == 1 && iPart == 1) { res = sY.ElectricXReal; }
                else if (iComp == 1 && iPart == 2) { res = sY.ElectricXImaginary; }

                if (iComp == 2 && iPart == 0) { res = sY.ElectricYModule; }
                else if (iComp == 2 && iPart == 1) { res = sY.ElectricYReal; }
                else if (iComp == 2 && iPart == 2) { res = sY.ElectricYImaginary; }

                if (iComp == 3 && iPart == 0) { res = sY.ElectricZModule; }
                else if (iComp == 3 && iPart == 1) { res = sY.ElectricZReal; }
                else if (iComp == 3 && iPart == 2) { res = sY.ElectricZImaginary; }
            }

            return res;
        }

        /// <summary>
        /// Returns the total, X, Y or Z array of the chosen field for iMap 0 to 3; any other index
        /// returns null.
        /// </summary>
        private System.Numerics.Complex[] GetComponents(AnalysisExport oAna, bool bMagnetic, int iMap)
        {
            if (bMagnetic)
            {
                if (iMap == 0)
                    return oAna.B2d;
                else if (iMap == 1)
                    return oAna.B2dx;
                else if (iMap == 2)
                    return oAna.B2dy;
                else if (iMap == 3)
                    return oAna.B2dz;
            }
            else
            {
                if (iMap == 0)
                    return oAna.E2d;
                else if (iMap == 1)
                    return oAna.E2dx;
                else if (iMap == 2)
                    return oAna.E2dy;
                else if (iMap == 3)
                    return oAna.E2dz;
            }
            return null;
        }

        #endregion
    }

}
