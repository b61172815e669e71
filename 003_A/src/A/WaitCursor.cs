using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The wait cursor around long operations: O shows it, AN puts the normal cursor back.
    /// </summary>
    public static class WaitCursor
    {
        public static void O()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void AN()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
