using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;

namespace XGSLab.Forms
{
    /// <summary>The conductor-library helpers of the CAD import window.</summary>
    internal static class Funciones
    {
        /// <summary>The row numbers in the grid's indicator (BVN.O).</summary>
        public static void CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e) => BVN.O(sender, e);

        /// <summary>The description of a row's conductor in its library: 1 conductors, 2 cables, 3 lines, 4 SC (as the window's export reads them).</summary>
        public static string GetDescriptionLib(int condLib, int idCond, List<LibConductors> conductors, List<LibCables> cables, List<LibLines> lines, List<LibSC> sc)
        {
            switch (condLib)
            {
                case 1: return conductors.SingleOrDefault(i => i.ID == idCond)?.Description;
                case 2: return cables.SingleOrDefault(i => i.ID == idCond)?.Description;
                case 3: return lines.SingleOrDefault(i => i.ID == idCond)?.Description;
                case 4: return sc.SingleOrDefault(i => i.ID == idCond)?.Description;
                default: return null;
            }
        }

        /// <summary>The lookups of the library, conductor type and description columns.</summary>
        public static void PopulateConductorLibs(IApplication app, BindingSource libraries, BindingSource conductorTypes, BindingSource descriptions)
        {
            // Which libraries, types and descriptions the lookups list is in no file.
            throw new NotSupportedException("Funciones.PopulateConductorLibs: the entries of the library lookups are in no file.");
        }

        /// <summary>Fills the editor of the library conductors.</summary>
        public static void FillComboRepoLibConductors(IApplication app)
        {
            // Which editor is filled, and with what, is in no file.
            throw new NotSupportedException("Funciones.FillComboRepoLibConductors: the editor it fills is in no file.");
        }

        /// <summary>The message listing the objects not found after a heading.</summary>
        public static string GetNameImportedObjects(string heading, List<object> objects)
        {
            // How the list of names is laid out is in no file.
            throw new NotSupportedException("Funciones.GetNameImportedObjects: the layout of the list of names is in no file.");
        }
    }

    /// <summary>Writes and reads XML files (XglUtility.Save/Load under the names the import window uses).</summary>
    internal static class Serializer
    {
        public static void Serializar<T>(string fileName, T value) => XglLibrary.Classes.XglUtility.Save(fileName, value);

        /// <summary>Reads the file; the flag's meaning is in no file and it is not read.</summary>
        public static T Deserializar<T>(string fileName, bool flag) => XglLibrary.Classes.XglUtility.Load<T>(fileName);
    }

    internal static class FileUtils
    {
        /// <summary>True when the file exists and the user does not answer yes to the question (the file is then not written).
        /// The flag's meaning is in no file and it is not read.</summary>
        public static bool ComprobarExisteYPregunta(string fileName, string question, bool flag) => File.Exists(fileName) && !VL.O(question);
    }

    /// <summary>The cancel request the import window's wait loop polls.</summary>
    internal static class UserCancel
    {
        public static bool IsCancelled { get; set; }
    }

    /// <summary>The drawing unit that means "take the unit from the file".</summary>
    internal static class UnitMeasure
    {
        public const devDept.Geometry.linearUnitsType NoUnit = devDept.Geometry.linearUnitsType.Unitless;
    }

    internal static class ColumnFormat
    {
        /// <summary>Sets a length column's mask for the unit system.</summary>
        public static void SetUnitMask(GridColumn column, UnitSystem system, double min, double max)
        {
            // The masks of the unit systems are in no file.
            throw new NotSupportedException("ColumnFormat.SetUnitMask: the masks of the unit systems are in no file.");
        }
    }

    internal static class LibErrorManager
    {
        /// <summary>The conductors the import refers to that its libraries lack.</summary>
        public static List<string> GetCondLibMissingMessages(IApplication app, bool flag)
        {
            // Which conductors count as missing, and the texts, are in no file.
            throw new NotSupportedException("LibErrorManager.GetCondLibMissingMessages: the check of missing library conductors is in no file.");
        }
    }

    /// <summary>The CAD import window's worker: reads the layers of the drawing into the project's import rows.</summary>
    public class ImportAutodeskHandler
    {
        /// <summary>The app, the drawing read, whether rows are appended, whether only the background is imported, and the scale's text.</summary>
        public ImportAutodeskHandler(IApplication app, devDept.Eyeshot.Translators.ReadAutodesk content, bool appendRecords, bool backgroundOnly, string scale)
        {
        }

        public event EventHandler<ProgressEventArgs> OnProgressChanged;
        public XGSLabGlobals.Enums.BckgroundWrkStatus Status { get; private set; }
        /// <summary>What the import reported, listed by the window afterwards.</summary>
        public List<MessageEntry> Messages { get; } = new List<MessageEntry>();

        public void RunWorkerAsync(bool flag)
        {
            // How the drawing's layers and blocks become import rows is in no file.
            throw new NotSupportedException("ImportAutodeskHandler.RunWorkerAsync: how a drawing's layers become import rows is in no file.");
        }
    }

    /// <summary>A row of the conductor type lookup (ID shown as Description).</summary>
    public class LibraryConductorType
    {
        public int ID { get; set; }
        public string Description { get; set; }
    }

    /// <summary>The new-row and edit-row dialog of the CAD import window.</summary>
    public class NewImportFormDialog : BaseXtraForm
    {
        public NewImportFormDialog(IApplication app, devDept.Eyeshot.Translators.ReadAutodesk content, ImportData item) : base(app)
        {
            // The dialog's fields and layout are in no file.
            throw new NotSupportedException("NewImportFormDialog: the dialog's fields and layout are in no file.");
        }

        public ImportData CurrentItem { get; set; }
        public bool LoadFailed { get; private set; }
        public event EventHandler OnApply;
    }
}

namespace XGSLab
{
    /// <summary>The unit system of length columns.</summary>
    public enum UnitSystem
    {
        Metric,
        Imperial
    }
}

namespace XGSLab.Properties
{
    /// <summary>The program's images (OZ) under the name the import window uses.</summary>
    internal class Resources : A.OZ
    {
    }
}
