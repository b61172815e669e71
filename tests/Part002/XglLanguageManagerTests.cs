using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using XglLibrary.Classes.HelpersAndGlobals;
using Xunit;

namespace Tests.Part002
{
    public class XglLanguageManagerTests
    {
        // Language tables in an assembly of their own, "Tables": the form caption "Form.Text" in English and in
        // French, under the base names of both copies ("Tables.LanguageRef.<culture>" and "Tables.LanguageRef_<culture>").
        private static readonly Assembly Tables = SaveTables();

        private static Assembly SaveTables()
        {
            string dir = Path.Combine(Path.GetTempPath(), "tables-" + Guid.NewGuid().ToString("N"));
            AssemblyBuilder tables = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Tables"), AssemblyBuilderAccess.Save, dir);
            ModuleBuilder module = tables.DefineDynamicModule("Tables", "Tables.dll");
            foreach (string[] caption in new[] { new[] { "en-US", "Drawing" }, new[] { "fr-FR", "Dessin" } })
            {
                module.DefineResource("Tables.LanguageRef." + caption[0] + ".resources", "").AddResource("Form.Text", caption[1]);
                module.DefineResource("Tables.LanguageRef_" + caption[0] + ".resources", "").AddResource("Form.Text", caption[1]);
            }
            Directory.CreateDirectory(dir);
            tables.Save("Tables.dll");
            Assembly loaded = Assembly.Load(File.ReadAllBytes(Path.Combine(dir, "Tables.dll")));
            Directory.Delete(dir, true);
            return loaded;
        }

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

        // The caption of a form named name, captioned "Drawing" by its designer, after select has run on it.
        private static string CaptionAfter(string name, Action<Control> select)
        {
            var ui = Thread.CurrentThread.CurrentUICulture;
            var control = new Control { Name = name, Text = "Drawing" };
            try { select(control); }
            finally { Thread.CurrentThread.CurrentUICulture = ui; }
            return control.Text;
        }

        // A form with no caption entry in the table keeps its caption (CAD copy).
        [Fact]
        public void FormWithoutACaptionEntryKeepsItsCaption()
        {
            Assert.Equal("Drawing", CaptionAfter("Window", control => new XglCadLibrary.Helper.XglLanguageManager(Tables, "en-US").SelectLanguage(control)));
        }

        // A form with no caption entry in the table keeps its caption.
        [Fact]
        public void FormWithoutACaptionEntryKeepsItsCaptionInTheLibraryCopy()
        {
            Assert.Equal("Drawing", CaptionAfter("Window", control => new XglLanguageManager(Tables, "en-US").SelectLanguage(control)));
        }

        // Choosing another language in SelectLanguage reads that language's table (CAD copy).
        [Fact]
        public void SelectLanguageWithAnotherCultureReadsItsTable()
        {
            Assert.Equal("Dessin", CaptionAfter("Form", control => new XglCadLibrary.Helper.XglLanguageManager(Tables, "en-US").SelectLanguage(control, "fr-FR")));
        }

        // Choosing another language in SelectLanguage reads that language's table.
        [Fact]
        public void SelectLanguageWithAnotherCultureReadsItsTableInTheLibraryCopy()
        {
            Assert.Equal("Dessin", CaptionAfter("Form", control => new XglLanguageManager(Tables, "en-US").SelectLanguage(control, "fr-FR")));
        }

        // The text of the submenu item File > Open, which has no entry in the tables, after select has run on its
        // form "Form".
        private static string SubmenuTextAfter(Action<Form> select)
        {
            var ui = Thread.CurrentThread.CurrentUICulture;
            var file = new ToolStripMenuItem("File") { Name = "file" };
            file.DropDownItems.Add(new ToolStripMenuItem("Open") { Name = "open" });
            using (var form = new Form { Name = "Form", MainMenuStrip = new MenuStrip() })
            {
                form.MainMenuStrip.Items.Add(file);
                try { select(form); }
                finally { Thread.CurrentThread.CurrentUICulture = ui; }
            }
            return file.DropDownItems[0].Text;
        }

        // A submenu item with no entry in the table keeps its text (CAD copy).
        [Fact]
        public void SubmenuItemWithoutAnEntryKeepsItsText()
        {
            Assert.Equal("Open", SubmenuTextAfter(form => new XglCadLibrary.Helper.XglLanguageManager(Tables, "en-US").SelectLanguage(form)));
        }

        // A submenu item with no entry in the table keeps its text.
        [Fact]
        public void SubmenuItemWithoutAnEntryKeepsItsTextInTheLibraryCopy()
        {
            Assert.Equal("Open", SubmenuTextAfter(form => new XglLanguageManager(Tables, "en-US").SelectLanguage(form)));
        }
    }
}
