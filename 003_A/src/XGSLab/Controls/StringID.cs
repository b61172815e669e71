using System.Globalization;

namespace XGSLab.Controls
{
    /// <summary>
    /// Table of hidden texts, keyed by name (the reference-point labels and tooltips of the project
    /// panel, which the pages manager gives by module and standard). Their content is not in the
    /// sources: the texts are not decoded, and each entry is a placeholder made from its name.
    /// </summary>
    internal static class StringID
    {
        internal static string EnelToolTip => "#" + nameof(EnelToolTip);
        internal static string NoEnelToolTip => "#" + nameof(NoEnelToolTip);
        internal static string SenzaRif => "#" + nameof(SenzaRif);
        internal static string PuntoIniziale => "#" + nameof(PuntoIniziale);
        internal static string PuntoFinale => "#" + nameof(PuntoFinale);
        internal static string PuntoIniziale_e_Finale => "#" + nameof(PuntoIniziale_e_Finale);
        internal static string PuntoCorrente => "#" + nameof(PuntoCorrente);
        internal static string RettaCorrente => "#" + nameof(RettaCorrente);
        internal static string PuntoCorrente_e_Retta => "#" + nameof(PuntoCorrente_e_Retta);
    }

    /// <summary>
    /// Table of hidden format texts, keyed by name (the log line of a failed panel update). Each
    /// entry is a placeholder made from its name.
    /// </summary>
    internal static class StrId
    {
        internal static string _0__1_____ => "#" + nameof(_0__1_____);
    }

    /// <summary>The pages manager of the application object: gives the panel's texts.</summary>
    public class PagesManager
    {
        /// <summary>
        /// The text of the entry for the project's module and standard. The texts are hidden
        /// (StringID gives each as its placeholder), so the entry's text is the same for every
        /// module and standard.
        /// </summary>
        public string Traduci(string text, int module, XGSLabGlobals.Enums.Standard standard) => text;
    }

    /// <summary>Log lines of the project panel.</summary>
    internal static class PanelLogExtensions
    {
        /// <summary>The name the panel's log lines give for the control (its type name).</summary>
        public static string GetName(this System.Windows.Forms.Control control) => control.GetType().Name;

        /// <summary>The format text filled in with the name.</summary>
        public static string O(this string name, string format) => string.Format(CultureInfo.InvariantCulture, format, name);

        /// <summary>Writes an error line with the exception's message to the session log.</summary>
        public static void Error(this System.Collections.Generic.List<System.Tuple<System.DateTime, XGSLabGlobals.Enums.LogType, string>> log, string text, System.Exception ex)
        {
            log.Add(System.Tuple.Create(System.DateTime.Now, XGSLabGlobals.Enums.LogType.Error, text + ": " + ex.Message));
        }
    }
}
