namespace XGSLabGlobals.Enums
{
    /// <summary>
    /// Tables of hidden texts, keyed by name, that the main window's ribbon (A/MainWindow.XR.cs) reads
    /// through its lookups geti18n_Form, geti18n_DomPrj and geti18n_MenuItem, or passes to the
    /// translator: error notices, questions and the licence's size-limit notice. Their content is
    /// not in the sources: the texts are not decoded, and each entry is a placeholder made from its
    /// name.
    /// </summary>
    internal static class FormsTexts
    {
        internal static string AnErrorOccurredCloseUp => "#" + nameof(AnErrorOccurredCloseUp);
        internal static string AnErrorOccurredPassThisMessage => "#" + nameof(AnErrorOccurredPassThisMessage);
        internal static string AnErrorOccurredSoilModel => "#" + nameof(AnErrorOccurredSoilModel);
        internal static string AnErrorOccurredThisMessage => "#" + nameof(AnErrorOccurredThisMessage);
        internal static string FileWasNotFound => "#" + nameof(FileWasNotFound);
        internal static string WantClosePowerWindow => "#" + nameof(WantClosePowerWindow);
    }

    /// <summary>Hidden texts of the project questions (see FormsTexts).</summary>
    internal static class PrjTexts
    {
        internal static string WantCloseProjectAndStartNew => "#" + nameof(WantCloseProjectAndStartNew);
    }

    /// <summary>Hidden texts of the menu questions (see FormsTexts).</summary>
    internal static class MessageText
    {
        internal static string SwitchSoilModel => "#" + nameof(SwitchSoilModel);
    }

    /// <summary>Hidden texts of the notices (see FormsTexts); a format text with the licence's
    /// version and size limit as arguments.</summary>
    internal static class EnglishMessages
    {
        internal static string UnelelicenseXGSLabX9X => "#" + nameof(UnelelicenseXGSLabX9X);
    }
}
