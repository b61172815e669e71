using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace A
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class LibraryResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager(SIX.O(1343), typeof(LibraryResources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap Logo_XGSLab__square_very_small_flat_
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(SIX.O(1354), resourceCulture);
            }
        }

        internal static Bitmap XGSLab_NewLogo
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject(SIX.O(1427), resourceCulture);
            }
        }

        internal LibraryResources()
        {
        }
    }
}
