using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>One help entry a report page draws: its kind, the image file, the caption under the image and the text below.</summary>
    public class HelpInformationNode
    {
        public EnumerationGraph Type { get; set; }

        public string ImagePath { get; set; }

        public string ImageText { get; set; }

        public string Text { get; set; }
    }
}
