using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// The time-domain window the main window opens for a time-domain kind (MainWindow.O(TDType)) and
    /// closes before a calculation (MainWindow.SaveAndRun). Its content is in no file; it keeps the kind it was
    /// opened for.
    /// </summary>
    public class ZD : CD
    {
        public ZD(IApplication app, TDType type) : base(app)
        {
            Type = type;
        }

        /// <summary>The time-domain kind the window was opened for.</summary>
        public TDType Type { get; }
    }
}
