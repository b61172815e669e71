using System.Threading;
using System.Windows.Forms;
using XglLibrary.Classes.HelpersAndGlobals;
using Xunit;

namespace Tests.Part002
{
    public class XglLanguageManagerTests
    {
        // A context menu and a form menu holding a separator are walked past it (both copies of the manager).
        [Fact]
        public void MenusWithASeparatorAreWalkedPastIt()
        {
            var context = new ContextMenuStrip();
            context.Items.AddRange(new ToolStripItem[] { new ToolStripMenuItem("Copy"), new ToolStripSeparator(), new ToolStripMenuItem("Paste") });
            var menu = new MenuStrip();
            menu.Items.AddRange(new ToolStripItem[] { new ToolStripMenuItem("File"), new ToolStripSeparator(), new ToolStripMenuItem("Edit") });
            var assembly = typeof(XglLanguageManager).Assembly;

            new XglLanguageManager(assembly).ChangeMenuItems(context, null);
            new XglLanguageManager(assembly).ChangeMenuItems(menu);
            new XglCadLibrary.Helper.XglLanguageManager(assembly).ChangeMenuItems(menu);
            Assert.Equal("Paste", context.Items[2].Text);
        }

        // An empty culture falls back to the default language (CAD copy).
        [Fact]
        public void EmptyCultureSetsTheDefaultLanguage()
        {
            var ui = Thread.CurrentThread.CurrentUICulture;
            var manager = new XglCadLibrary.Helper.XglLanguageManager(typeof(XglLanguageManager).Assembly);
            try { manager.SetLanguage(""); }
            finally { Thread.CurrentThread.CurrentUICulture = ui; }
            Assert.Equal("ko-KR", manager.Culture);
        }

        // A manager built without a culture leaves the control as it is until a language is set (CAD copy).
        [Fact]
        public void SelectLanguageBeforeALanguageIsSetLeavesTheControl()
        {
            var control = new Control { Name = "Form", Text = "Drawing" };
            new XglCadLibrary.Helper.XglLanguageManager(typeof(XglLanguageManager).Assembly).SelectLanguage(control);
            Assert.Equal("Drawing", control.Text);
        }
    }
}
