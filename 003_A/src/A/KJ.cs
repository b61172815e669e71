using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The list the form-view button shows (MainWindow.FileTab's FormView_ItemClick shows its lines and copies
    /// them to the clipboard).
    /// </summary>
    public class KJ
    {
        public List<string> O()
        {
            // What the form-view list holds is in no file.
            throw new NotSupportedException();
        }
    }
}
