/*
 * Moves a project's library records between the database context and a zip package, and also
 * defines port copy classes and event-argument holders. Export reads each library table named in
 * its switch through GetList, wraps every row in its Exp class with the project's base_Mat value,
 * calls ApplyScaleAndGeoref, and writes one .bin per library into a uniquely named temp folder
 * beside the chosen zip. It then zips that folder and deletes it. Import reverses the path: it
 * extracts the zip into a db_temp folder, picks the folder holding the files, loads each .bin that
 * exists, calls RemoveScaleAndGeoref and merges the items into the context through
 * RestoreModifications. Both routines share _ctx and show a wait form that their finally blocks
 * close; ZP and SP rebuild the nested net object from the source rather than holding the source's
 * own.
 */
#nullable disable
using A;
using PRIROBEXLibrary.Enums;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.IO;
using System.Linq;
using System.Threading;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using System.Windows.Forms;

namespace XGSLab
{
#region Project <---- Project.dbs

public class ImportExport
{
    private IApplication _Objeto;
    private GsDataEntities _ctx;
    private string _maт_folder;
    private ProjectUnits _En;

    /// <summary>
    /// Reads _ctx from the project once, so import and export work on the context that was current
    /// when this object was built. _En is Metric when the xjCheckBoxMetric setting is true, else
    /// English. lLibs gets every LibFormsType value in the order Enum.GetValues returns them,
    /// sorted by underlying value, and that order sets the order in which libraries are written and
    /// imported.
    /// </summary>
    public ImportExport(IApplication O)
    {
        lLibs = new List<LibFormsType>();
        _Objeto = O;
        this._ctx = _Objeto.Project.ctx;
        this._En = (_Objeto.Settings.xjCheckBoxMetric) ? ProjectUnits.Metric : ProjectUnits.English;
        this._maт_folder = GDN.O(312);// @"Materials";
        foreach (LibFormsType meas in Enum.GetValues(typeof(LibFormsType)))
            lLibs.Add(meas);
    }

    #region Import Data rutines
    private Dictionary<int, int> _Dic_cnv_ind_Mat;

    /// <summary>
    /// Holds the library kinds that both loops walk; a kind with no case in their switches is
    /// passed over and gets no file.
    /// </summary>
    private List<LibFormsType> lLibs;

    /// <summary>
    /// The message and folder helpers under the names this class's code uses: VL's information
    /// and error boxes and its folder opener.
    /// </summary>
    private static class General
    {
        public static void ShowMessage(string message) => VL.NN(message);
        public static void ShowError(string message) => VL.ShowError(message);
        public static void OpenFolder(string folder) => VL.EN(folder);
    }

    /// <summary>
    /// The message window under the name this class's code uses: a warning goes to the main
    /// window's messages (MainWindow.Messages.O) with the warning caption, as QJN reports its warnings; the
    /// last flag is the messages' CloseItAfter.
    /// </summary>
    private static class Notifier
    {
        public static class Messages
        {
            /// <summary>
            /// The level and closing arguments are accepted but not passed on; the kind is always
            /// Warning and the caption always HFX.HF.
            /// </summary>
            public static void Warning(fCaptionLevel level, fClosing closing, string text, bool closeItAfter) => MainWindow.Messages.O(MessageKind.Warning, HFX.HF, text, closeItAfter);
        }
    }

    /// <summary>The caption levels Notifier's messages take (only the warning is used).</summary>
    private enum fCaptionLevel { wtWarning }

    /// <summary>The closing modes Notifier's messages take (only the close is used).</summary>
    private enum fClosing { wcClose }

    /// <summary>
    /// Writes and reads the package's library files with the program's serializer (XglUtility.Save
    /// and Load, as the import window's Serializer does); the original .bin format is in no file.
    /// </summary>
    private static class Serializer
    {
        public static void SaveToFile<T>(string fileName, List<T> items) => XglLibrary.Classes.XglUtility.Save(fileName, items);

        public static List<T> LoadFromFile<T>(string fileName) => XglLibrary.Classes.XglUtility.Load<List<T>>(fileName);
    }

    public void Project_Import()
    {

        OpenFileDialog openFileDialog = new OpenFileDialog()
        {
            Filter = GDN.O(308),// "(*.zip)|*.zip", 
            Title = GDN.O(319),//"Import project package"
        };
        // Returning here, before the try, means no wait form is opened and no temp folder is made.
        if (openFileDialog.ShowDialog() != DialogResult.OK)
            return;


        string tempPath = null;

        try
        {
            // Shown inside the try so that the finally closes it on every path, including the
            // early return and a failure.
            _Objeto.MainWindow.ShowWaitForm();

            string folder = Path.GetDirectoryName(openFileDialog.FileName);
            if (folder == null)
                throw new InvalidOperationException("Invalid folder path.");

            string basePath = folder;

            // Conductors.Local holds the entities already tracked by the context, so import is
            // refused whenever any conductor is loaded. The user gets both an information box and
            // a warning. The return still runs the finally, which finds tempPath null and only
            // closes the wait form.
            if (_ctx.Conductors.Local.Count > 0)
            {
                 General.ShowMessage(GDN.O(307));//"There are cables database loaded.\n please execute \"Close Project\" first"
                     Notifier.Messages.Warning(fCaptionLevel.wtWarning,
                        fClosing.wcClose,
                        GDN.O(307), true);
                     return;
            }

            // The extraction folder sits beside the zip: if db_temp and db_temp(1) already exist,
            // GetUniqueFolderPath returns db_temp(2).
            tempPath = GetUniqueFolderPath(basePath, "db_temp");
            Thread.Sleep(750);
            // Any failure while extracting, such as a damaged archive, goes to the catch and its
            // message is shown to the user.
            ZipFile.ExtractToDirectory(openFileDialog.FileName, tempPath);

            string projectFolder = FindProjectFolder(tempPath);


            // base_Mat comes from Project_User and is handed to every importer, just as export
            // passes the same call's value to every Exp constructor.
            int base_Mat = _Objeto.Project_User();

            foreach (var lib in lLibs)
            {
                // File names are the enum member names plus .bin, matching what Project_Export
                // writes, so renaming an enum member stops older packages from being read for that
                // library.
                string filePath = Path.Combine(projectFolder, lib.ToString() + ".bin");

                switch (lib)
                {
                    case LibFormsType.Coductores:
                        Import_LibConductor(filePath, base_Mat);
                        break;
                    case LibFormsType.Materiales:
                        Import_LibMaterial(filePath, base_Mat);
                        break;
                    case LibFormsType.Cables:
                        Import_LibCable(filePath, base_Mat);
                        break;
                    case LibFormsType.Suelos:
                        Import_LibSoil(filePath, base_Mat);
                        break;
                    case LibFormsType.Lineas:
                        Import_LibLine(filePath, base_Mat);
                        break;
                    case LibFormsType.Transformadores2W:
                        Import_LibTransformer2W(filePath, base_Mat);
                        break;
                    case LibFormsType.Transformadores3W:
                        Import_LibTransformer3W(filePath, base_Mat);
                        break;
                    case LibFormsType.SistemasCanalizacion:
                        Import_LibSC(filePath, base_Mat);
                        break;
                    case LibFormsType.DatosMecánicos:
                        Import_LibMechanicalData(filePath, base_Mat);
                        break;
                }
            }

            General.ShowMessage(GDN.O(313));//Successfully imported

            _Objeto.MainWindow.CloseWaitForm();
        }
        catch (Exception ex)
        {
            // The error box gets the exception text appended. This method does nothing to undo
            // libraries that were merged before the failure.
            General.ShowError(GDN.O(2367) + ex.Message);//"Exception while importing project:\n" 
        }
        finally
        {
            // Cleanup temp extraction folder
            if (!string.IsNullOrEmpty(tempPath))
            {
                if (Directory.Exists(tempPath))
                {
                    // Waits 750 ms, then deletes the folder and all its contents. The finally has
                    // no catch, so a failed delete is thrown out of the method.
                    Thread.Sleep(750);
                    Directory.Delete(tempPath, true);
                }
            }
            _Objeto.MainWindow.CloseWaitForm();
        }
    }
    #endregion

    #region Export Data rutines

    public void Project_Export()
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog()
        {
            Filter = GDN.O(309),//"Project package (*.zip)|*.zip",
            RestoreDirectory = true,
            FileName = _Objeto.Project.getReportFileName()
        };
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
            return;

        string tempPath = null;

        try
        {
            _Objeto.MainWindow.ShowWaitForm();

            string zipFilePath = saveFileDialog.FileName;

            string folder = Path.GetDirectoryName(zipFilePath);
            if (folder == null)
                throw new InvalidOperationException("Invalid folder path.");

            string fileNameNoExt = Path.GetFileNameWithoutExtension(zipFilePath);
            string basePath = folder;

            // The temp folder is named after the zip and placed beside it: saving Site.zip where a
            // folder named Site already exists gives Site(1).
            tempPath = GetUniqueFolderPath(basePath, fileNameNoExt);

            DirectoryInfo diTemp = Directory.CreateDirectory(tempPath);

            int base_Mat = _Objeto.Project_User();

            foreach (var lib in lLibs)
            {
                string filePath = Path.Combine(tempPath, lib.ToString() + ".bin");

                switch (lib)
                {
                    case LibFormsType.Coductores:
                        {
                            // Each case builds Exp copies of every row in one table with base_Mat,
                            // runs ApplyScaleAndGeoref on each copy, and writes the list. An empty
                            // table still produces a file holding an empty list.
                            var Loc_Data = GetList<LibConductorsExp, LibConductors>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.Materiales:
                        {
                            var Loc_Data = GetList<LibMaterialsExp, LibMaterials>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.Cables:
                        {
                            var Loc_Data = GetList<LibCablesExp, LibCables>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.Suelos:
                        {
                            var Loc_Data = GetList<LibSoilsExp, LibSoils>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.Lineas:
                        {
                            var Loc_Data = GetList<LibLinesExp, LibLines>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.Transformadores2W:
                        {
                            var Loc_Data = GetList<LibTransformers2WExp, LibTransformers2W>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.Transformadores3W:
                        {
                            var Loc_Data = GetList<LibTransformers3WExp, LibTransformers3W>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.SistemasCanalizacion:
                        {
                            var Loc_Data = GetList<LibSCExp, LibSC>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                    case LibFormsType.DatosMecánicos:
                        {
                            var Loc_Data = GetList<LibMechanicalDataExp, LibMechanicalData>(base_Mat);
                            Loc_Data.ForEach(O => O.ApplyScaleAndGeoref());
                            Serializer.SaveToFile(filePath, Loc_Data);
                        }
                        break;
                }
            }

            // ZipFile.CreateFromDirectory throws if the destination file exists, so any package
            // already at that path is deleted first. The save dialog asks about overwriting by
            // default.
            if (File.Exists(zipFilePath))
                File.Delete(zipFilePath);

            // Without the base-directory flag, the archive holds the .bin files at its root, which
            // is the layout FindProjectFolder falls back to on import.
            ZipFile.CreateFromDirectory(tempPath, zipFilePath);

            General.ShowMessage(GDN.O(321));//Successfully exported

            // Opens the folder that holds the new zip.
            General.OpenFolder(basePath);
            _Objeto.MainWindow.CloseWaitForm();
        }
        catch (Exception ex)
        {
            General.ShowError(GDN.O(2434) + ex.Message);//"Exception while exporting project:\n"
        }
        finally
        {
            if (!string.IsNullOrEmpty(tempPath))
            {
                if (Directory.Exists(tempPath))
                {
                    Thread.Sleep(750);
                    Directory.Delete(tempPath, true);
                }
            }
            _Objeto.MainWindow.CloseWaitForm();
        }
    }

    /// <summary>
    /// Tries baseName, then baseName(1), baseName(2) and so on until no directory of that name
    /// exists. It creates nothing; the caller creates the folder or extracts into it.
    /// </summary>
    private string GetUniqueFolderPath(string parentFolder, string baseName)
    {
        string newfolder = Path.Combine(parentFolder, baseName);
        int i = 1;
        while (Directory.Exists(newfolder))
        {
            string uniqueName = String.Format("{0}({1})", baseName, i);

            newfolder = Path.Combine(parentFolder, uniqueName);
            i++;
        }
        return newfolder;
    }


    /// <summary>
    /// Picks the folder the .bin files are read from. It is baseTempPath itself if that folder
    /// directly holds a file matching the GDN.O(337) filter; otherwise the first subdirectory
    /// GetDirectories returns; otherwise baseTempPath. A package from Project_Export has only .bin
    /// files at its root, so there is no match and no subdirectory, and baseTempPath is returned.
    /// </summary>
    private string FindProjectFolder(string baseTempPath)
    {
        string filter = GDN.O(337);// *.Prj

        if (Directory.EnumerateFiles(baseTempPath, filter).Any())
        {
            return baseTempPath;
        }
        var subDirs = Directory.GetDirectories(baseTempPath);
        if (subDirs.Length == 0)
        {
            return baseTempPath;
        }
        return subDirs[0];
    }

    private void Import_AngledStructure(string filePath, int base_Mat)
    {
    }
    private void Import_Insulator(string filePath, int base_Mat)
    {
    }
    /// <summary>
    /// Every Import_Lib method follows this pattern with its own Exp type. A missing file is
    /// skipped silently, so a package lacking a library leaves that table as it was.
    /// </summary>
    private void Import_LibMaterial(string filePath, int base_Mat)
    {
       if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibMaterialsExp>(filePath);
            // Runs RemoveScaleAndGeoref on every loaded item before merging, as export runs
            // ApplyScaleAndGeoref before saving.
            items.ForEach(O => O.RemoveScaleAndGeoref());
            // RestoreModifications gets the context, base_Mat, the CrcCode and Description
            // selectors, and a callback that makes an existing item Assign the incoming one.
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibSoil(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibSoilsExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibCable(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibCablesExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibLine(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibLinesExp>(filePath);    
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibTransformer2W(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibTransformers2WExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibConductor(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibConductorsExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibTransformer3W(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibTransformers3WExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibSC(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibSCExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx,
                base_Mat,
                eq => eq.CrcCode,
                eq => eq.Description,
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }
    private void Import_LibMechanicalData(string filePath, int base_Mat)
    {
        if (File.Exists(filePath))
        {
            var items = Serializer.LoadFromFile<LibMechanicalDataExp>(filePath);
            items.ForEach(O => O.RemoveScaleAndGeoref());
            items.RestoreModifications(_ctx, 
                base_Mat, 
                eq => eq.CrcCode, 
                eq => eq.Description, 
                (existing, incomingItem) => existing.Assign(incomingItem));
        }
    }

    /// <summary>
    /// Loads every row of TEntity's table and wraps each in a new TExp. Activator.CreateInstance
    /// looks for a TExp constructor taking the row and an int, and throws MissingMethodException if
    /// there is none; the new() constraint does not supply it. An empty table gives an empty list.
    /// </summary>
    private List<TExp> GetList<TExp, TEntity>(int baseMat) where TExp : new()

    {


        List<TEntity> items = GetList<TEntity>();
        var Loc_TList = new List<TExp>();
        foreach (var item in items)
        {
            var convertedItem = (TExp)Activator.CreateInstance(typeof(TExp), new object[] { item, baseMat });
            Loc_TList.Add(convertedItem);
        }
        return Loc_TList;
    }



    /// <summary>
    /// Chooses the set by comparing typeof(T) with each entity type. Cast&lt;T&gt; is to the set's
    /// own element type, so it only changes the static type, and ToList runs the query and loads
    /// the whole table. Any other T, including a base or derived type, throws InvalidCastException.
    /// </summary>
    public List<T> GetList<T>()
    {
        // Cast each typed query to List<T>
        switch (typeof(T))
        {
            case var t when t == typeof(LibConductors):
                return _ctx.LibConductors.Cast<T>().ToList();
            case var t when t == typeof(LibMaterials):
                return _ctx.LibMaterials.Cast<T>().ToList();
            case var t when t == typeof(LibSC):
                return _ctx.LibSC.Cast<T>().ToList();
            case var t when t == typeof(LibCables):
                return _ctx.LibCables.Cast<T>().ToList();
            case var t when t == typeof(LibLines):
                return _ctx.LibLines.Cast<T>().ToList();
            case var t when t == typeof(LibSoils):
                return _ctx.LibSoils.Cast<T>().ToList();
            case var t when t == typeof(LibTransformers2W):
                return _ctx.LibTransformers2W.Cast<T>().ToList();
            case var t when t == typeof(LibTransformers3W):
                return _ctx.LibTransformers3W.Cast<T>().ToList();

            case var t when t == typeof(LibMechanicalData):
                return _ctx.LibMechanicalData.Cast<T>().ToList();

            default:
                throw new InvalidCastException("Unknown type for query");
        }
    }
    #endregion

    private void RemoveExpDataClass()
    {
        _Objeto.Project_Sett_SetDataSource(false);
    }


}
}

namespace A
{


/// <summary>
/// A hybrid net port whose impedance is also held as modulus and phase for one frequency. Until
/// CopyFrom runs, Xlt and Zt_Mod read +Infinity, Xct reads -Infinity and Zt_Phi reads 0.
/// </summary>
public class ZP : NetsHybridPorts
{
    private double _zt_Phi;
    private double _xlt = double.PositiveInfinity;
    private double _xct = double.NegativeInfinity;
    private double _zt_Mod = double.PositiveInfinity;

    public ZP()
    {
    }
    public double Xlt
    {
        get { return _xlt; }
        set { _xlt = value; }
    }

    public double Xct
    {
        get { return _xct; }
        set { _xct = value; }
    }

    public double Zt_Mod
    {
        get { return _zt_Mod; }
        set { _zt_Mod = value; }
    }
    public double Zt_Phi
    {
        get { return _zt_Phi; }
        set { _zt_Phi = value; }
    }
    public void CopyFrom(NetsHybridPorts source, double frequency, int port = 0)
    {
        ID = source.ID;
        IDHybrid = source.IDHybrid;
        Type = source.Type;
        Link = source.Link;
        // A port of 0 keeps the source's Port; any other value replaces it, e.g. CopyFrom(src, f,
        // 2) gives Port 2.
        if (port == 0)
            Port = source.Port;
        else
            Port = port;
        Part = source.Part;
        Code = source.Code;
        PhaseIn = source.PhaseIn;
        PhaseOut = source.PhaseOut;
        z = source.z;
        x = source.x;
        Zt_Re = source.Zt_Re;
        Lt = source.Lt;
        Ct = source.Ct;
        Tag = source.Tag;
        IDItem = source.IDItem;

        // Both reactances come from BVN with 0.001, the frequency, and Lt or Ct. Their sum becomes
        // the imaginary part of the impedance.
        Xlt = BVN.RN( 0.001, frequency, Lt);
        Xct = BVN.VN( 0.001, frequency, Ct);
        System.Numerics.Complex Lo_Z = new System.Numerics.Complex(Zt_Re, Xlt + Xct);
        // Example: Zt_Re 3 with Xlt + Xct equal to 4 gives Zt_Mod 5 and Zt_Phi of about 53.13
        // degrees, which is atan2(4, 3) converted from radians.
        Zt_Mod = Lo_Z.Magnitude;
        // When Zt_Re, Xlt and Xct are all +Infinity, Complex.Phase would be atan2(+Infinity,
        // +Infinity), which is 45 degrees, so the phase is set to 0 instead.
        if (Zt_Re == double.PositiveInfinity &&
            Xlt == double.PositiveInfinity &&
            Xct == double.PositiveInfinity)
            Zt_Phi = 0d;
        else
            Zt_Phi = (Lo_Z.Phase * 180 / Math.PI);

        // A new NetsHybrid is filled field by field, so the copy does not hold the source's
        // object, and fields not listed keep the new object's defaults. source.NetsHybrid must not
        // be null.
        NetsHybrid = new NetsHybrid();
        NetsHybrid.IDCell = source.NetsHybrid.IDCell;
        NetsHybrid.L = source.NetsHybrid.L;
        NetsHybrid.Rho = source.NetsHybrid.Rho;
        NetsHybrid.Eps = source.NetsHybrid.Eps;
        NetsHybrid.Span = source.NetsHybrid.Span;
        NetsHybrid.cabTemp = source.NetsHybrid.cabTemp;
        NetsHybrid.cabPipe_d = source.NetsHybrid.cabPipe_d;
        NetsHybrid.cabPipe_x = source.NetsHybrid.cabPipe_x;
        NetsHybrid.cabPipe_z = source.NetsHybrid.cabPipe_z;
        NetsHybrid.linTemp = source.NetsHybrid.linTemp;
        NetsHybrid.linOHEWLink = source.NetsHybrid.linOHEWLink;
        NetsHybrid.conTemp = source.NetsHybrid.conTemp;
    }
}

/// <summary>
/// Carries an outcome flag and any exception to a completion handler. The fields are internal, so
/// code in the assembly can change them after construction, while handlers see read-only
/// properties.
/// </summary>
internal class CompletedEventArgs : EventArgs
{
    internal bool _result = false;
    internal Exception _error = null;
    public CompletedEventArgs(bool result,
        Exception error)
    {
        _result = result;
        _error = error;
    }
    public bool Result { get { return _result; } }
    public Exception Error { get { return _error; } }
}
#endregion

#region Project <---- XGSLab.dbl

/// <summary>
/// Carries a string dictionary and any exception to a handler. Values returns the same dictionary
/// instance that was passed in.
/// </summary>
internal class DictionaryEventArgs : EventArgs
{
    internal Dictionary<string, string> _values = null;
    internal Exception _error = null;
    internal DictionaryEventArgs(Dictionary<string, string> values,
        Exception error)
    {
        _values = values;
        _error = error;
    }
    public Dictionary<string, string> Values { get { return _values; } }
    public Exception Error { get { return _error; } }
}



public class SP : NetsCablePorts
{
    public SP()
    {
    }

    /// <summary>
    /// Uses the same port rule as ZP.CopyFrom: 0 keeps the source's Port. Cable is assigned
    /// directly, while NetsCable is a new object filled from the source's fields. No impedance is
    /// computed here, and source.NetsCable must not be null.
    /// </summary>
    public void CopyFrom(NetsCablePorts source, int port = 0)
    {
        ID = source.ID;
        IDCable = source.IDCable;
        if (port == 0)
            Port = source.Port;
        else
            Port = port;

        PhaseIn = source.PhaseIn;
        PhaseOut = source.PhaseOut;

        x = source.x;
        z = source.z;

        Part = source.Part;
        Code = source.Code;

        Tag = source.Tag;
        IDItem = source.IDItem;

        Cable = source.Cable;

        NetsCable = new NetsCable();
        NetsCable.IDCell = source.NetsCable.IDCell;
        NetsCable.L = source.NetsCable.L;
        NetsCable.Rho = source.NetsCable.Rho;
        NetsCable.Eps = source.NetsCable.Eps;
        NetsCable.Span = source.NetsCable.Span;
        NetsCable.Temp = source.NetsCable.Temp;

        NetsCable.Pipe_d = source.NetsCable.Pipe_d;
        NetsCable.Pipe_x = source.NetsCable.Pipe_x;
        NetsCable.Pipe_z = source.NetsCable.Pipe_z;
    }
}

/// <summary>
/// I_Mod and I_Phi are plain stored values.
/// </summary>
public class WP : NetsICSPorts
{
    private double _i_Mod;
    private double _i_Phi;
    public WP()
    {
    }
    public double I_Mod
    {
        get { return _i_Mod; }
        set { _i_Mod = value; }
    }
    public double I_Phi
    {
        get { return _i_Phi; }
        set { _i_Phi = value; }
    }

    /// <summary>
    /// Copies I_Re and I_Im but leaves I_Mod and I_Phi as they were, and always takes the source's
    /// Port.
    /// </summary>
    public void CopyFrom(NetsICSPorts source)
    {
        ID = source.ID;
        IDIcs = source.IDIcs;
        Port = source.Port;
        Phase = source.Phase;
        I_Re = source.I_Re;
        I_Im = source.I_Im;
        Tag = source.Tag;
    }
}

#endregion

#region

/// <summary>
/// Carries a process and any exception to a handler. Proceed starts as true and is the only
/// settable member, so a handler can answer back and the raiser can read that answer after the
/// event returns.
/// </summary>
internal class ProcessEventArgs : EventArgs
{
    internal Process _process = null;
    internal Exception _error = null;
    internal bool _proceed = true;
    internal ProcessEventArgs(Process process,
        Exception error)
    {
        _process = process;
        _error = error;
    }
    public Process Process
    {
        get { return _process; }
    }

    public Exception Error
    {
        get { return _error; }
    }

    public bool Proceed
    {
        get { return _proceed; }
        set { _proceed = value; }
    }
}
#endregion

}
