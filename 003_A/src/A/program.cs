/*
 * Starts the desktop application: Main creates the application object, applies the DevExpress
 * skin, starts background work on a BackgroundWorker when not under Mono, then runs the main
 * window's message loop. App is the shared static holder each of these steps reads, so it must be
 * assigned before ApplySkin and Run.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using XGSLabGlobals;

namespace A
{
    static class ApplicationHost
    {
        private static IApplication application;

        [STAThread]
        static void Main(string[] args)
        {
            App = new MainApplication();
            ApplySkin();
            // The splash runs on a second UI thread; under Mono text drawing (libgdiplus over pango)
            // is not thread-safe, and the two windows' text crashes the process, so Mono starts without it.
            if (Type.GetType("Mono.Runtime") == null)
                StartBackgroundInitialization();
            // An empty string is passed as the file name when there are no arguments.
            Run(args.Length > 0 ? args[0] : "");
        }

        public static IApplication App
        {
            get
            {
                return application;
            }
            set
            {
                application = value;
            }
        }

        /// <summary>
        /// Stores the new window on App before the loop starts, then blocks until that window
        /// closes.
        /// </summary>
        public static void Run(String fileName)
        {
            App.MainWindow = new MainWindow(fileName);
            Application.Run(App.MainWindow);

        }

        private static void StartBackgroundInitialization()
        {
            BackgroundWorker bw = new BackgroundWorker();
            try
            {
                bw.DoWork += new DoWorkEventHandler(OnDoWork);
                if (!bw.IsBusy)
                {
                    bw.RunWorkerAsync();
                }
            }
            finally
            {
                if (bw != null)
                {
                    bw.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not on the UI thread that runs the main window.
        /// </summary>
        private static void OnDoWork(Object sender, DoWorkEventArgs e)
        {
            MainWindow.O(App);
            string sText = App.MainWindow.Text;
            bool found = VL.O(VL.O(IntPtr.Zero, sText));
        }

        private static void ApplySkin()
        {
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            SkinManager.EnableMdiFormSkins();
            try
            {
                // A saved skin name of "Default" is mapped to "Filmment"; if setting the skin
                // throws, the font line is skipped too and startup continues with the current
                // look.
                UserLookAndFeel.Default.SetSkinStyle(App.Settings.SkinName == "Default" ? "Filmment" : App.Settings.SkinName);
                AppearanceObject.DefaultFont = new Font("Segoe UI", 8.25F);
            }
            catch (Exception)
            {
                //ok 
            }
        }
    }
}
