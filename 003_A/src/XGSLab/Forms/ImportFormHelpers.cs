using System;
using A;
using DevExpress.XtraGrid.Views.Grid;

namespace XGSLab.Forms
{
    /// <summary>Message boxes and grid column visibility of the CAD import window (the program's VL under the names it uses).</summary>
    internal static class FormUtils
    {
        public static void Mensaje(string message) => VL.NN(message);

        public static bool Pregunta(string question, string caption) => VL.O(question, caption);

        public static void mensajeVentana(string message) => VL.ShowError(message);

        public static void mensajeVentana(Exception ex) => VL.ShowError(VL.O(ex));

        public static void mensajeVentana(string message, Exception ex, object source) => VL.ShowError(VL.O(message, ex, source));

        /// <summary>Shows the column given by its name or field name.</summary>
        public static void UserCanSeeColumn(GridView view, string column) => Column(view, column).Visible = true;

        /// <summary>Hides the column given by its name or field name.</summary>
        public static void NotUserCanSeeColumn(GridView view, string column) => Column(view, column).Visible = false;

        static DevExpress.XtraGrid.Columns.GridColumn Column(GridView view, string column) => view.Columns.ColumnByName(column) ?? view.Columns[column];
    }

    /// <summary>The project's rows, save and clearing steps the import window calls (YB and UFX under the names it uses).</summary>
    internal static class Functions
    {
        public static XGSLabData.db.ProjectVariable ReadSelectedProjectVariable(IApplication app) => YB.krx(app);

        public static XGSLabData.db.XmlExportParams ReadProjectSettings(IApplication app) => YB.kru(app);

        public static void GuardarProyecto(IApplication app, bool flag) => YB.O(app, flag);

        public static void DeleteAllGPR(IApplication app) => UFX.DeleteGPRItems(app.Project.ctx);

        // Which rows hold the legend graphs is in no file.
        public static void DeleteAllGraphLegend(IApplication app) => throw new NotSupportedException("Functions.DeleteAllGraphLegend: which rows hold the legend graphs is in no file.");

        // Which rows hold the potential graphs is in no file.
        public static void DeleteAllGraphPotenciales(IApplication app) => throw new NotSupportedException("Functions.DeleteAllGraphPotenciales: which rows hold the potential graphs is in no file.");

        // Which rows hold the impedance (ZT) graphs is in no file.
        public static void DeleteAllGraphZT(IApplication app) => throw new NotSupportedException("Functions.DeleteAllGraphZT: which rows hold the ZT graphs is in no file.");

        // Which rows hold the 2D GPR screen graph is in no file.
        public static void DeleteScreenGraphGPR2D(IApplication app) => throw new NotSupportedException("Functions.DeleteScreenGraphGPR2D: which rows hold the 2D GPR graph is in no file.");

        // Which tables make up "all the project's data" is in no file.
        public static void DeleteAll(IApplication app) => throw new NotSupportedException("Functions.DeleteAll: which tables hold the project's data is in no file.");
    }

    /// <summary>Saves the open project (YB.O under the name the import window uses).</summary>
    internal static class ProjectManager
    {
        public static void SaveProject(IApplication app) => YB.O(app);
    }

    /// <summary>The named texts of the import window's messages and default description: each is "#" and its name (hidden texts, not decoded).</summary>
    internal static class Algoritmo
    {
        public const string DESCR_DEFAULT = "#" + nameof(DESCR_DEFAULT);
        public const string MSG_IMPORT = "#" + nameof(MSG_IMPORT);
        public const string MSG_CONDUCTORS = "#" + nameof(MSG_CONDUCTORS);
        public const string MSG_LAYERS = "#" + nameof(MSG_LAYERS);
    }

    /// <summary>What an import replaces: everything, adds to what is there, or only the background drawing.</summary>
    public enum ImportMode
    {
        Add,
        All,
        BackgroundOnly,
    }
}
