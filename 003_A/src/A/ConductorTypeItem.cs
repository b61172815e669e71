using XGSLabGlobals.Enums;

namespace A
{
    /// <summary>
    /// A conductor type choice: its shown name (Description, also Value), its type code (CType,
    /// also Key) and the electrode library it is tied to (Lib).
    /// </summary>
    public class ConductorTypeItem
    {
        public ConductorTypeItem(string description, CondType type, CondLib lib)
        {
            this.Description = description;
            this.CType = (int)type;
            this.Lib = lib;
        }

        public string Description { get; set; }
        public int CType { get; set; }
        public CondLib Lib { get; set; }
        public int Key => this.CType;
        /// <summary>The type code, under the name the project panel matches category links with.</summary>
        public int ID => this.CType;
        public string Value => this.Description;
    }
}
