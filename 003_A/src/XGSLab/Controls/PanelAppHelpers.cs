using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ValvoZa.Classes.Graphic;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace XGSLab.Controls
{
    // The helpers the project panel and its grid call under names that no file holds.

    /// <summary>The target kinds of the calculation regions the project panel fetches (IApplication.CurrCalcRegionByIdx).</summary>
    public enum TARGET_TYPE
    {
        SHIELDS_3D
    }

    /// <summary>Named hidden texts the application object gives (IApplication.GetString): each is "#"+name.</summary>
    public enum EnumStringTable
    {
        Multilingual_ScaleExceedFieldScaleResetingFieldScale
    }

    /// <summary>The property name the shield bindings' colour method change is raised under.</summary>
    internal static class ColMethod
    {
        public const string PROPERTY_NAME = nameof(ColMethod);
    }

    /// <summary>The project's cached objects the project panel filters (IApplication.FilteredCachedObjs).</summary>
    public class CachedObjects
    {
        private readonly IApplication _app;

        public CachedObjects(IApplication app) { _app = app; }

        /// <summary>The post-processing records.</summary>
        public CachedPostPro PostPro => new CachedPostPro(_app);
    }

    /// <summary>The post-processing records of the open project.</summary>
    public class CachedPostPro
    {
        private readonly IApplication _app;

        public CachedPostPro(IApplication app) { _app = app; }

        /// <summary>The project's area records (PpvAc) as the context holds them.</summary>
        public IEnumerable<PpvAc> PpvAc => _app?.Project?.ctx == null ? Enumerable.Empty<PpvAc>() : _app.Project.ctx.PpvAc.Local;
    }

    /// <summary>Air attenuation (SoundZone module).</summary>
    internal static class AirAttenuation
    {
        /// <summary>The lowest frequency of the air attenuation (the panel clamps SoundZone's frequency to it).</summary>
        public static double MinFrequency => throw new NotSupportedException("AirAttenuation.MinFrequency: the air attenuation's lowest frequency is in no file.");
    }

    /// <summary>The soil of the project.</summary>
    internal static class SoilHelper
    {
        /// <summary>
        /// Applies the project's soil before an area view or run (project panel): its effective values
        /// are worked out again at the project frequency (VQN.AN), as the panel does when the frequency
        /// changes, so the run uses the current soil.
        /// </summary>
        public static void ApplySoil(IApplication app) => VQN.AN(app);
    }

    /// <summary>Application helpers of the project panel.</summary>
    internal static class AppHelper
    {
        /// <summary>The project's transient (time-domain) settings: its TDParameter row, whose Model the panel sets.</summary>
        public static TDParameter GetTransientSettings(IApplication app) => YB.krw(app);

        /// <summary>Refreshes the project browser's tree.</summary>
        public static void RefreshProjectBrowser(IApplication app, bool flag)
        {
            // The project browser (its tree and refresh) is in no file.
            throw new NotSupportedException("AppHelper.RefreshProjectBrowser: the project browser is in no file.");
        }
    }

    /// <summary>Calculation state helpers of the project panel.</summary>
    internal static class SmkHelper
    {
        /// <summary>Marks the results as stale after a model value changed: not saved, a new calculation requested (as the panel's soil guard does).</summary>
        public static void Invalidate(IApplication app)
        {
            app.Calc.CalcSaved = false;
            app.RecalcRequested = true;
        }
    }

    /// <summary>Unit conversion of the field values.</summary>
    internal static class UnitHelper
    {
        /// <summary>The factor from SI to the working units of the magnetic field.</summary>
        public static double SiToWu => throw new NotSupportedException("UnitHelper.SiToWu: the working unit of the fields is in no file.");
    }

    /// <summary>Rounding of the scale limits.</summary>
    internal static class MathUtility
    {
        /// <summary>The value rounded up to the given number of decimals.</summary>
        public static double RoundLimitsUp(double value, int decimals)
        {
            double factor = Math.Pow(10, decimals);
            return Math.Ceiling(value * factor) / factor;
        }
    }

    /// <summary>Constants of the project panel.</summary>
    internal static class Constants
    {
        /// <summary>The limit of the save step (the panel's error text shows half of it).</summary>
        public static int FBSVBS => throw new NotSupportedException("Constants.FBSVBS: the save step limit is in no file.");
    }

    /// <summary>The shield table's number conversion.</summary>
    internal static class IGShieldTable
    {
        /// <summary>The project's own text-to-number conversion (switched by the UseTrueDoubleConversion setting).</summary>
        public static double StringToDouble(string text, bool flag)
        {
            // The project's conversion rule and what the flag switches are in no file.
            throw new NotSupportedException("IGShieldTable.StringToDouble: the project's text-to-number conversion is in no file.");
        }
    }

    /// <summary>Text and object extensions of the project panel.</summary>
    internal static class PanelExtensions
    {
        /// <summary>The number text with the current culture's decimal separator (XglUtility.RetOSNumber, which swaps the other separator for it).</summary>
        public static string ToReplace(this string text) => XglLibrary.Classes.XglUtility.RetOSNumber(text);

        /// <summary>The value of the named property of the entity (EntityHelper.GetPropValue).</summary>
        public static T GetValue<T>(this object entity, string name) => (T)PRIROBEXLibrary.Classes.EntityHelper.GetPropValue(entity, name);

        /// <summary>The step of the volume for the units (XEX.O, as ResultLineFrame and ResultAreaFrame derive their steps).</summary>
        public static double MakeStep_1D(this VolumeVisualization volume, PRIROBEXLibrary.Enums.ProjectUnits units, bool flag1, bool flag2) => A.XEX.O(volume, units, flag1, flag2);

        /// <summary>Stores the EM effects reference standard (XGSLab.Utilities.BVN.StdEMFX).</summary>
        public static void SelectRefMatIdxEMEffects(this string standard, IApplication app) => XGSLab.Utilities.BVN.StdEMFX(standard, app);
    }

    /// <summary>The machine's processor.</summary>
    internal static class SystemInfo
    {
        /// <summary>The number of processors, as text (the panel's CPU count label).</summary>
        public static string GetCpuDescription() => Environment.ProcessorCount.ToString(CultureInfo.CurrentCulture);
    }

    /// <summary>Creates the TSV strip areas along conductors.</summary>
    internal static class AreaCreatorTSV
    {
        /// <summary>One strip area per conductor, of the given width, spacing and level, of the result kind.</summary>
        public static List<CalcRegion> CreateStripAreasAc(List<Conductors> conductors, List<string> labels, double width, double spacing, double zlevel, EnumPPRes kind)
        {
            // The strip geometry built along a conductor is in no file.
            throw new NotSupportedException("AreaCreatorTSV.CreateStripAreasAc: the strip areas' geometry is in no file.");
        }
    }

    /// <summary>Checks of the summary grid.</summary>
    internal static class LabFunctions
    {
        /// <summary>Whether the summary may be edited in the tree view status.</summary>
        public static bool IsSummaryEditable(IApplication app)
        {
            // When the summary is editable is in no file.
            throw new NotSupportedException("LabFunctions.IsSummaryEditable: the summary's edit rule is in no file.");
        }
    }

    /// <summary>The standard grid's column set-up.</summary>
    internal static class Helper
    {
        /// <summary>Sets the grid view up before its columns are added.</summary>
        public static void SetupGrid(GridView view)
        {
            // Which options the grid set-up applies is in no file.
            throw new NotSupportedException("Helper.SetupGrid: the grid's set-up is in no file.");
        }

        /// <summary>
        /// Adds a column: field name, name and caption (the first three parts of a StandardGrid entry),
        /// the summary function (a SummaryItemType name), minimum width and read-only flag. What the
        /// fourth part (True/False in the examples) sets is in no file; it is not read.
        /// </summary>
        public static GridColumn AddGridColumn(GridView view, string fieldName, string name, string caption, string part3, string summaryFunction, int minWidth, bool readOnly)
        {
            GridColumn column = view.Columns.AddField(fieldName);
            column.Name = name;
            column.Caption = caption;
            column.MinWidth = minWidth;
            column.OptionsColumn.ReadOnly = readOnly;
            column.OptionsColumn.AllowEdit = !readOnly;
            column.Visible = true;
            if (!string.IsNullOrEmpty(summaryFunction) && Enum.TryParse(summaryFunction, true, out DevExpress.Data.SummaryItemType summary))
                column.Summary.Add(summary, fieldName, "{0}");
            return column;
        }
    }

    /// <summary>
    /// A reminder window: the title, two messages and a "do not show again" box; when that box is
    /// ticked, the boolean setting named by the key is cleared and the settings are saved.
    /// </summary>
    public class CadenaEnlibreria : XtraForm
    {
        private readonly ApplicationSettingsBase _settings;
        private readonly string _settingKey;
        private readonly CheckEdit chkDontShow = new CheckEdit();

        public CadenaEnlibreria(ApplicationSettingsBase settings, string title, string message1, string message2, string settingKey)
        {
            _settings = settings;
            _settingKey = settingKey;
            Text = title;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoSize = true };
            layout.Controls.Add(new LabelControl { Text = message1, AutoSize = true });
            layout.Controls.Add(new LabelControl { Text = message2, AutoSize = true });
            layout.Controls.Add(chkDontShow);
            var ok = new SimpleButton { DialogResult = DialogResult.OK };
            layout.Controls.Add(ok);
            Controls.Add(layout);
            AcceptButton = ok;
            FormClosed += (s, e) =>
            {
                if (chkDontShow.Checked && _settings != null && !string.IsNullOrEmpty(_settingKey))
                {
                    _settings[_settingKey] = false;
                    _settings.Save();
                }
            };
        }
    }
}

namespace XGSLab.Dlg.WindowsForms.MgFASTWF.EM
{
    /// <summary>The magnetization curve window of the EM effects reference (the project panel closes it when the reference changes); its content is in no file.</summary>
    public class EMMagnetizationCurve : DevExpress.XtraEditors.XtraForm
    {
    }
}
