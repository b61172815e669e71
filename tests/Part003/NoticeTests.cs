/*
 * Checks a notice's checkbox through the shared user settings. The test expects
 * HideableNoticeForm.O to stay true after a notice closes unticked and to turn false after one
 * closes ticked, then restores HiddenNotices.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using A;
using Xunit;

namespace Tests.Part003
{
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class NoticeTests
    {
        [Fact]
        public void TickedNoticeStaysHidden()
        {
            var settings = XGSLab.Properties.Settings.Default;
            string before = settings.HiddenNotices;
            // A fresh GUID key keeps values stored by earlier runs from deciding the result.
            string key = "test-" + Guid.NewGuid();
            try
            {
                Assert.True(HideableNoticeForm.O(settings, key));
                using (var untouched = new HideableNoticeForm(settings, "message", "title", "option", key))
                {
                    untouched.Show();
                    untouched.Close();
                }
                Assert.True(HideableNoticeForm.O(settings, key));
                using (var notice = new HideableNoticeForm(settings, "message", "title", "option", key))
                {
                    notice.Show();
                    // Reaches the only CheckBox inside the form's first child control, so a layout
                    // change there breaks this line.
                    notice.Controls[0].Controls.OfType<CheckBox>().Single().Checked = true;
                    notice.Close();
                }
                Assert.False(HideableNoticeForm.O(settings, key));
            }
            finally
            {
                // Save persists the settings beyond the test run, so the earlier value is put back
                // even when an assertion fails.
                settings.HiddenNotices = before;
                settings.Save();
            }
        }
    }
}
