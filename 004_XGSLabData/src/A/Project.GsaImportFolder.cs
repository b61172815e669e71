using System;

namespace A
{
    // The Project member only NYN calls.
    public partial class Project
    {
        /// <summary>
        /// The project folder that holds "\tmp\" where the GSA import list (GSAImportDataFiles.json) is
        /// read and set aside (NYN).
        /// </summary>
        public string JN
        {
            // Which of the project's folders is meant is in no file.
            get { throw new NotSupportedException("Project.JN: the folder of the GSA import list is in no file."); }
        }
    }
}
