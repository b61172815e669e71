/*
 * Holds plain settable values, two floats, a label string that starts empty and two flags, with no
 * logic of its own.
 */
namespace XglLibrary.Classes.General
{
    public class XglBackgroundParameters
    {
        public float SgDelta { get; set; }
        public float SgMin { get; set; }
        public string SgLabels { get; set; } = "";
        public bool MoveCenterOfGravity { get; set; }
        public bool ShowGradation { get; set; }
    }
}
