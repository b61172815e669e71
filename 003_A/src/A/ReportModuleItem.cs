using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>One module the report can hold: its text in the checklist, the module and whether it is chosen.</summary>
    public class ReportModuleItem
    {
        public ReportModuleItem(string description, GsaReportModules module, bool selected)
        {
            Description = description;
            Module = module;
            Selected = selected;
        }

        public string Description { get; set; }

        public GsaReportModules Module { get; set; }

        public bool Selected { get; set; }
    }
}
