/*
 * Holds one record of an integer reference, a description and three flags, each kept in a private
 * field behind a read/write property that stores any value without checks.
 */
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
    public class DLN
    {
        private int idRef;
        private string description;
        private bool tsv;
        private bool cs;
        private bool ec;

        /// <summary>
        /// Leaves IDRef at 0, Description null and all three flags false until the setters are
        /// called.
        /// </summary>
        public DLN()
        {
        }

        /// <summary>
        /// The parameters share the property names, so the "this." prefix picks the properties,
        /// whose setters store into the fields.
        /// </summary>
        public DLN(int IDRef, string Description, bool TSV, bool CS, bool EC)
        {
            this.IDRef = IDRef;
            this.Description = Description;
            this.TSV = TSV;
            this.CS = CS;
            this.EC = EC;
        }

        public int IDRef
        {
            get { return idRef; }
            set { idRef = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public bool TSV
        {
            get { return tsv; }
            set { tsv = value; }
        }
        public bool CS
        {
            get { return cs; }
            set { cs = value; }
        }
        public bool EC
        {
            get { return ec; }
            set { ec = value; }
        }
    }
}
