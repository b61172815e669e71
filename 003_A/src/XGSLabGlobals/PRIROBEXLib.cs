using A;

namespace XGSLabGlobals
{
    /// <summary>
    /// The translator SelectSeveralCalculations calls by a static name: the application's
    /// translator (MainApplication.O) for the key, as ProjectInfoForm's _ML.Text hands its texts on.
    /// </summary>
    public static class PRIROBEXLib
    {
        public static string GetValueLanguage(string key) => ((MainApplication)ApplicationHost.App).O.O(key);
    }
}
