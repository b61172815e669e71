using System;

namespace A
{
  public partial class ZZ
  {
    /// <summary>
    /// Fills the form as its constructors ask: as a splash it closes itself when closeTimer's
    /// 2500 ms have passed (OnCloseTimerTick), as the about box it stays; the database line shows
    /// the open project's database version (ShowDatabaseVersion, which shows its "unknown" text
    /// without a project).
    /// </summary>
    private void O(bool isSplash)
    {
      this.closeTimer.Enabled = isSplash;
      this.ShowDatabaseVersion(this.host?.Project?.ctx);
    }

    /// <summary>The licence lines, refilled after the licence is read again (change-licence link).</summary>
    private void O()
    {
      // What the three licence lines show is in no file.
      throw new NotSupportedException("ZZ.O(): the licence lines' content is in no file.");
    }
  }
}
