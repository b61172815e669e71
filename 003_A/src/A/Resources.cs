/*
 * Gives the program typed access to named texts held in resources. Each property looks its key up
 * through a ResourceManager created on first use, using the shared Culture. There is one manager
 * for the main texts and one for the nested CAD loader set. Setting Culture once changes the
 * language of every text read afterwards in both sets, and no text is cached, so each read goes
 * back to the resources. The last two properties forward image reads to OZ.
 */
using System.Globalization;
using System.Resources;

namespace A
{
    /// <summary>
    /// The main window's texts (menu captions and messages), read by name from the assembly's
    /// resources "A.Resources". The texts themselves are not in the sources, so a read of one
    /// fails where the resources are missing.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Stays null until the first read of ResourceManager, which creates the manager and keeps
        /// it for the life of the process. Code should read the property, not this field.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the embedded resources' name exactly, because the manager looks
        /// for it in the same assembly that holds this class.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("A.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// Null until set. ResourceManager.GetString treats a null culture as the calling thread's
        /// current UI culture, so texts follow that language unless this is set. The nested
        /// CadLibraryStrings reads this same property, so one assignment affects both sets.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Every property reads its value anew on each access. The string key is what gets looked
        /// up, not the property name, so renaming a property alone changes nothing at run time. A
        /// key absent from a resource set that does exist gives null rather than an exception.
        /// </summary>
        internal static string Cantopenproject => ResourceManager.GetString("Cantopenproject", Culture);

        internal static string FEM_ResistanceAssignation_form => ResourceManager.GetString("FEM_ResistanceAssignation_form", Culture);

        internal static string GridMakerAdvancedimportingsucceeded => ResourceManager.GetString("GridMakerAdvancedimportingsucceeded", Culture);

        internal static string In_order_to_proceed_with_the_fragmentationandmeshinga_ => ResourceManager.GetString("In_order_to_proceed_with_the_fragmentationandmeshinga_", Culture);

        internal static string InterconnectionResults__pow__pow__Advanced2d => ResourceManager.GetString("InterconnectionResults__pow__pow__Advanced2d", Culture);

        internal static string Interconnectionresults__pow__pow__o2p_o2d => ResourceManager.GetString("Interconnectionresults__pow__pow__o2p_o2d", Culture);

        internal static string Is_not_available_yet_ => ResourceManager.GetString("Is_not_available_yet_", Culture);

        internal static string Menu_ResisProWithAsscMethod => ResourceManager.GetString("Menu_ResisProWithAsscMethod", Culture);

        internal static string Menu_Results_GPR_MLines => ResourceManager.GetString("Menu_Results_GPR_MLines", Culture);

        internal static string Menu_Results_GPR_Vg => ResourceManager.GetString("Menu_Results_GPR_Vg", Culture);

        internal static string Menu_Results_GPR_XSect => ResourceManager.GetString("Menu_Results_GPR_XSect", Culture);

        internal static string Menu_Results_InductiveEffects => ResourceManager.GetString("Menu_Results_InductiveEffects", Culture);

        internal static string Menu_Results_LISP => ResourceManager.GetString("Menu_Results_LISP", Culture);

        internal static string Menu_Results_Preview_Form => ResourceManager.GetString("Menu_Results_Preview_Form", Culture);

        internal static string Menu_Results_SV_ID => ResourceManager.GetString("Menu_Results_SV_ID", Culture);

        internal static string Menu_Results_TSP => ResourceManager.GetString("Menu_Results_TSP", Culture);

        internal static string Menu_Results_TSV => ResourceManager.GetString("Menu_Results_TSV", Culture);

        internal static string Menu_Results_TVS => ResourceManager.GetString("Menu_Results_TVS", Culture);

        internal static string Menu_Results_TouchVoltages => ResourceManager.GetString("Menu_Results_TouchVoltages", Culture);

        internal static string Menu_SetConnections => ResourceManager.GetString("Menu_SetConnections", Culture);

        internal static string Openingfile => ResourceManager.GetString("Openingfile", Culture);

        internal static string Project_unmodified => ResourceManager.GetString("Project_unmodified", Culture);

        internal static string Projectmodifiedbyanotheruser2_p => ResourceManager.GetString("Projectmodifiedbyanotheruser2_p", Culture);

        internal static string Projectstoredinpath_ => ResourceManager.GetString("Projectstoredinpath_", Culture);

        internal static string Results_Graphs => ResourceManager.GetString("Results_Graphs", Culture);

        internal static string Results_Step_Voltage_form => ResourceManager.GetString("Results_Step_Voltage_form", Culture);

        internal static string Results_Step_Voltage_formGPR => ResourceManager.GetString("Results_Step_Voltage_formGPR", Culture);

        internal static string TextEditGalleryWidth => ResourceManager.GetString("TextEditGalleryWidth", Culture);

        internal static string VFS_Connections => ResourceManager.GetString("VFS_Connections", Culture);

        internal static string VFS_Errorcreatingthefragmentation => ResourceManager.GetString("VFS_Errorcreatingthefragmentation", Culture);

        /// <summary>
        /// The CAD loader's texts (CadManager's messages and the CAD-code field names), read by name from
        /// the resources "A.Resources.CadLibraryStrings", which are not in the sources either.
        /// </summary>
        internal static class CadLibraryStrings
        {
            /// <summary>
            /// This is a separate manager from the outer one, so the two resource sets are created
            /// and loaded independently of each other.
            /// </summary>
            private static ResourceManager resourceMan;

            /// <summary>
            /// The nested type is used only to find the assembly, which is the same one that holds
            /// the outer class.
            /// </summary>
            internal static ResourceManager ResourceManager =>
                resourceMan ?? (resourceMan = new ResourceManager("A.Resources.CadLibraryStrings", typeof(CadLibraryStrings).Assembly));

            internal static string CREATINGLAYER => ResourceManager.GetString("CREATINGLAYER", Culture);

            internal static string SAVINGCAD => ResourceManager.GetString("SAVINGCAD", Culture);

            /// <summary>
            /// The CC_ keys are read in the same way as the messages above; their values exist only
            /// in the resources.
            /// </summary>
            internal static string CC_Codes => ResourceManager.GetString("CC_Codes", Culture);

            internal static string CC_LBSystem => ResourceManager.GetString("CC_LBSystem", Culture);

            internal static string CC_GroundingAreas => ResourceManager.GetString("CC_GroundingAreas", Culture);

            internal static string CC_RodsWires => ResourceManager.GetString("CC_RodsWires", Culture);

            internal static string CC_Connections => ResourceManager.GetString("CC_Connections", Culture);

            internal static string CC_Voronoi => ResourceManager.GetString("CC_Voronoi", Culture);
        }

        /// <summary>The menu images of the mechanical data library window (MechanicalDataLibraryForm): the part's images of those names (OZ), as AXN and ConductorsLibraryForm read them.</summary>
        internal static System.Drawing.Image Clear_16x16 => OZ.Clear_16x16;

        /// <summary>
        /// Forwards to the member of the same name on OZ at each read; nothing is stored here.
        /// </summary>
        internal static System.Drawing.Image btnCALC16x16 => OZ.btnCALC16x16;
    }
}
