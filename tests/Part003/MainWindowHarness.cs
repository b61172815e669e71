using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Reflection.Emit;
using A;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// The application object and the main window as Main builds them, behind the licence check: the window is
    /// not shown, so its load (and the check in it) does not run: the load's steps behind the check are run as it
    /// runs them; the start's project is opened as the load opens it.
    /// </summary>
    internal static class MainWindowHarness
    {
        public static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf");

        /// <summary>
        /// The test domain has no entry assembly (Assembly.GetEntryAssembly() is null; the program's is App.exe), which
        /// the window's title step reads: the domain takes one as a program's start gives it, by running a Main in it
        /// (an empty one, written once).
        /// </summary>
        static MainWindowHarness()
        {
            string dir = Path.Combine(Path.GetTempPath(), "entry-" + Guid.NewGuid().ToString("N"));
            AssemblyBuilder entry = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("TestEntry"), AssemblyBuilderAccess.Save, dir);
            TypeBuilder type = entry.DefineDynamicModule("TestEntry", "TestEntry.exe").DefineType("Entry", TypeAttributes.Public);
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
            main.GetILGenerator().Emit(OpCodes.Ret);
            type.CreateType();
            entry.SetEntryPoint(main);
            Directory.CreateDirectory(dir);
            entry.Save("TestEntry.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(dir, "TestEntry.exe"));
            Directory.Delete(dir, true);
        }

        /// <summary>A window's or control's field of that designer name (a ribbon item, an edit box ...).</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>A click on the main window's ribbon item of that designer name.</summary>
        public static void Click(MainApplication app, string item) => Field<DevExpress.XtraBars.BarItem>(app.MainWindow, item).PerformClick();

        /// <summary>The project's working database read anew: what a job stored, not what the window's context holds.</summary>
        public static XGSLabData.db.GsDataEntities Stored(MainApplication app) => new XGSLabData.db.GsDataEntities(RFX.O(app.Project.WorkingDatabasePath));

        public static MainApplication Start(string projectFile = "")
        {
            var app = new MainApplication();
            // The project panel is static and made by the first window's set-up: each window here is a program's first.
            MainWindow.DetailPanel = null;
            typeof(MainApplication).Assembly.GetType("A.ApplicationHost").GetProperty("App", BindingFlags.Static | BindingFlags.Public).SetValue(null, app);
            app.MainWindow = new MainWindow(projectFile);
            // The load's steps after the licence check: the message panel, the translation (texts, graph titles).
            typeof(MainWindow).GetMethod("ON", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(app.MainWindow, null);
            typeof(MainWindow).GetMethod("ApplyTranslation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.MainWindow, null);
            return app;
        }

        /// <summary>
        /// A project file made from the shipped template, opened in a new main window: the project through the
        /// application object's Project, then the window's own project set-up. (The window's open path first runs the
        /// database's version and lock check, which needs a hidden connection string: README.)
        /// </summary>
        public static MainApplication StartWithProject(string dir)
        {
            // The working copy's folder is named after the project: each test's project has its own name.
            string file = Path.Combine(dir, Path.GetFileName(dir) + ".sdf");
            Assert.True(new Project { TemplateFilePath = Template }.CreateProject(file));
            MainApplication app = Start();
            Assert.True(app.Project.LoadProject(file, true, false));
            Assert.True(app.Project.OpenProject(true));
            // The project's snap, as the user sets it in the drawing editor (EJN stores its snap step in the project's
            // variables): a new project's is 0, and the set-up's area refresh stops at it (README).
            YB.krx(app).Snap = 1f;
            app.MainWindow.InitializeProject(30, true);
            return app;
        }

        /// <summary>
        /// Runs a job on a harness project in a folder of its own (the program writes files beside the project's
        /// folder too), then closes the project (its working copy is dropped) and deletes the folder.
        /// </summary>
        public static void WithProject(Action<MainApplication> job)
        {
            string root = Path.Combine(Path.GetTempPath(), "p003-" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, Path.GetFileName(root));
            Directory.CreateDirectory(dir);
            MainApplication app = null;
            try
            {
                app = StartWithProject(dir);
                job(app);
            }
            finally
            {
                app?.Project.CloseProject(false, false);
                Directory.Delete(root, true);
            }
        }
    }

    /// <summary>
    /// Answers every message box shown while it lives (Return on its default button, as a user would, through
    /// xdotool on the test's X display) and keeps the boxes' window ids, so a job cannot hang on a modal box.
    /// </summary>
    internal sealed class MessageBoxAnswerer : IDisposable
    {
        /// <summary>The test classes that answer boxes, or show a window with an OK button, share one screen, so
        /// they run one at a time; else one class's answerer answers (and counts) another's windows.</summary>
        public const string OneScreen = "One screen";

        public readonly HashSet<string> Answered = new HashSet<string>();
        private readonly Thread thread;
        private volatile bool stop;

        public MessageBoxAnswerer()
        {
            thread = new Thread(() => { while (!stop) { AnswerVisible(); Thread.Sleep(500); } }) { IsBackground = true };
            thread.Start();
        }

        private static string Run(string arguments)
        {
            var start = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        private static List<string> Visible()
        {
            var windows = new List<string>();
            foreach (string line in Run("search --onlyvisible --name ^(OK|Yes)$").Split('\n'))
            {
                if (line.Trim() != "")
                {
                    windows.Add(line.Trim());
                }
            }
            return windows;
        }

        private void AnswerVisible()
        {
            List<string> first = Visible();
            // Mono may build a box's button window twice while the box opens: only a window still there a
            // moment later is the box's.
            Thread.Sleep(300);
            foreach (string window in Visible())
            {
                if (first.Contains(window) && Answered.Add(window))
                {
                    Run("key --window " + window + " Return");
                }
            }
        }

        public void Dispose()
        {
            stop = true;
            thread.Join();
        }
    }
}
