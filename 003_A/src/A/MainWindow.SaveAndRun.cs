/*
 * Handles the main window's project housekeeping, state reset, saving, licence checks, result and
 * import windows, and calculation runs, all through the shared application object moApp. Save-as
 * through the dialog (JF) saves the project, closes it, clears every study setting with FF,
 * reopens the new file and sets it up again with InitializeProject. The licence check kuj ends the
 * process through KillTmrAndThreadWorker when a check fails, and otherwise hands over to
 * CheckSpecificLicenses. EN, CN and UN share one gate on the element limit, then choose a
 * calculation type, count the invocation and run. The run happens either in place followed by
 * PostproResults, or, for EN's finite-element types, on the BackgroundWorker adu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using PRIROBEXLibrary.Classes;
using XGSLab.Classes;
using XGSLab.Controls;
using XGSLab.Forms;
using XGSLabGlobals.Enums;
using ValvoZa.Classes.Support;
using VeldaVik;

namespace A
{
	public partial class MainWindow : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Get-only auto-property, so it can be assigned only in a constructor or in an initializer
        /// of this class.
        /// </summary>
        public BarEditItem DisciplineResistance { get; }

		/// <summary>
		/// Clears old folders from the working and activity directories and then posts an info
		/// message. There is no try block here, so a folder that cannot be deleted stops the method
		/// and the exception goes to the caller.
		/// </summary>
		private void GetAll()
		{
			// Collecting and then waiting for finalizers lets unreachable objects run their
			// finalizers, which may release file handles, before the recursive directory deletions
			// below.
			GC.Collect();
			GC.WaitForPendingFinalizers();

			//Revisa directorio Temp
			var dirs=Directory.GetDirectories(moApp.Project.ZN);
			// Each subfolder of the temporary directory is removed with all its contents when
			// A.VLData.O (its file count) returns exactly 0 for it, as Project does for the working folder. Any other value keeps the folder.
			foreach (var d in dirs)
			{

				if (A.VLData.O(d)==0f)
					Directory.Delete(d,true);
			}

			#region Registros de Actividad

			var actualDate = DateTime.Now;

			// The date is formatted with the pattern from GDN.O(34351), and that text is what
			// decides which activity folders are kept.
			var formatted = actualDate.ToString(GDN.O(34351));

			dirs = Directory.GetDirectories(moApp.Project.AN);
			foreach (var d in dirs)
			{
				// The test is a substring match on the full path. A folder is kept when the
				// formatted date appears anywhere in it, including in the parent path AN. If AN
				// itself contains the date text, no folder is deleted.
				if (!d.Contains(formatted))
				{
					Directory.Delete(d, true);
				}
			}

			// The message text goes through the translator ((MainApplication)moApp).O.O before it
			// is shown.
			Messages.O(MessageKind.Info, GDN.O(34368), ((MainApplication)moApp).O.O(GDN.O(34389)), false);
			#endregion


		}
        /// <summary>
        /// Event handler that passes the working folder moApp.Project.ZN to A.VL.JN. Its sender and
        /// event arguments are not read.
        /// </summary>
        private void _loadBackupFiles(object sender, EventArgs e)
        {
            A.VL.JN(moApp.Project.ZN);
        }

        /// <summary>
        /// Sets the image and caption of the ribbon item ahc for the given module. NotDefined, or
        /// any module not listed, leaves the item unchanged.
        /// </summary>
        void modeLaunc(XGSLabModule xGSLabModule)
        {
            if (xGSLabModule == XGSLabModule.GsPro)
            {
                this.ahc.ImageOptions.Image = OZ._01_gsa;
                this.ahc.Caption = GDN.O(34412);
            }
            else if (xGSLabModule == XGSLabModule.GssPro)
            {
                this.ahc.ImageOptions.Image = OZ._02_gsa_fd;
                this.ahc.Caption = GDN.O(34419);
            }
            else if (xGSLabModule == XGSLabModule.XgsPro)
            {
                this.ahc.ImageOptions.Image = OZ._03_xgsa_fd;
                this.ahc.Caption = GDN.O(34432);
            }
            else if (xGSLabModule == XGSLabModule.TsPro)
            {
                this.ahc.ImageOptions.Image = OZ._04_xgsa_td;
                this.ahc.Caption = GDN.O(34447);
            }
            else if (xGSLabModule == XGSLabModule.FDPro)
            {
                this.ahc.ImageOptions.Image = OZ._05_nets;
                this.ahc.Caption = GDN.O(34462);
            }
            else if (xGSLabModule == XGSLabModule.ShieldPro)
            {
                this.ahc.ImageOptions.Image = OZ._06_shield;
                this.ahc.Caption = GDN.O(34471);
            }
            else if (xGSLabModule == XGSLabModule.ShieldAPro)
            {
                this.ahc.ImageOptions.Image = OZ._07_shield_A;
                this.ahc.Caption = GDN.O(34484);
            }
        }

        /// <summary>
        /// Returns the window and moApp to an empty-study state. It clears captions, detaches the
        /// context and the CAD manager, empties the element, node, line and result collections, and
        /// resets module, standard, display choices and flags before saving the settings. The whole
        /// body sits in a try with an empty catch, so an exception partway through stops the reset
        /// silently and leaves the later fields as they were.
        /// </summary>
        public void FF()
        {
            try
            {
                moApp.Project.ctx = null;
                moApp.CadManager = null;
                adz.Caption = GDN.O(7398);
                ahc.Caption = GDN.O(7398);
                ahc.ImageOptions.Image = null;
                aea.Caption=GDN.O(7398);
                agg.Caption = GDN.O(7398);
                aec.Caption=GDN.O(7398);
                aeb.Caption=GDN.O(7398);
                this.Text = Application.ProductName;
                // Switches the ribbon control ady back to page afd.
                ady.SelectedPage=afd;

                // The panel reset and KX run only when the detail panel exists.
                if (DetailPanel!=null)
                {
                    DetailPanel.Reset();
                    KX();
                }

                moApp.CadManager?.JN();

                moApp.OnElements.Clear();
                moApp.OffElements.Clear();
                moApp.Lines.On3D = null;
                moApp.Lines.Off3D = null;
                moApp.ON = true;

                moApp.Calc.FN();

                moApp.Module = XGSLabModule.NotDefined;
                moApp.Standard = Standard.NotDefined;
                moApp.pb.Clear();
                moApp.Results.O();

                moApp.Properties.Gui.SystColBy = EnumLYColBy.Color;

                moApp.qe = A.GF.Racet;
                moApp.pu = 0;
                moApp.pz = 0;
                moApp.qa = 0;
                moApp.qb = 0;

                moApp.DebugPrj.ConductorsChanged = true;

                moApp.ot.Clear();

                // Settings are saved in the middle of the reset, after the display-related fields
                // above have been set.
                XGSLab.Properties.Settings.Default.Save();

                // New 4×4 arrays with only [0,0] true. Because fresh arrays are assigned, any code
                // still holding the old arrays keeps their values.
                moApp.qd = new bool[4, 4]
                {
                    { true,false ,false,false},
                    { false,false,false,false},
                    { false,false,false,false},
                    { false,false,false,false}
                };

                moApp.qc = new bool[4, 4]
                {
                    { true,false ,false,false},
                    { false,false,false,false},
                    { false,false,false,false},
                    { false,false,false,false}
                };

                moApp.Properties.Gui.AcPot.ComplexPart = A.ComplexPart.RealPart;
                moApp.Properties.Gui.AcMF.PhasorPart = PhasorPart.Value;
                moApp.Properties.Gui.AcEF.PhasorPart = PhasorPart.Value;

                moApp.pw = A.ComplexPart.RealPart;

                // New lists are assigned rather than the old ones cleared, so other references to
                // the previous lists keep their contents.
                moApp.oa = new List<string>();
                moApp.od = new List<string>();
                moApp.oe = new List<string>();

                moApp.pr = 0;

                moApp.qq = true;

                moApp.qi = true;
                moApp.qj = true;

                moApp.Properties.Gui.GprsAcSubset?.Clear();
                moApp.Properties.Gui.AN?.Clear();

                moApp.pp = "";

                moApp.pl = null;
                moApp.pm = null;

                moApp.PostPro.ResEMaF = null;
                // A fresh AC_SHIELD replaces the previous one, and the ResEMaF result is dropped.
                moApp.PostPro.AC_Shield = new AC_SHIELD();

                moApp.Properties.Gui.Fragmentation.Reset();

                O(typeof(WT));

                moApp.Status.Value = XGSLabStatusEnum.NotDefined;

                moApp.ZN = false;

                // Results and pb are cleared a second time here, this time with null-conditional
                // calls.
                moApp.Results?.O();
                moApp.pb?.Clear();
                moApp.Lines?.O();
                moApp.rh?.Clear();
                moApp.Nodes?.XN();
                moApp.Nodes?.FN();
                moApp.ElectrodesEx?.Electrodes.Clear();
                // IN is set to 1, and the same value 1 is passed to BVN.O and MainWindow.NN.
                moApp.IN = 1;
                EnableRootsButton(true);
                BVN.O(moApp,1);
                moApp.MainWindow.NN(1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Follows the enabled argument only when the licence version is Forest, Junior, Senior or
        /// Profesional and at least one of GSA, GSA_FD or XGSA_FD is licensed. For example, Junior
        /// with only GSA_FD gives aiy.Enabled = enabled, while a Free licence always gives false.
        /// </summary>
        private void EnableRootsButton(bool enabled)
        {
            if (moApp.PrLic.Version == XGSLabVersion.Forest ||
                moApp.PrLic.Version == XGSLabVersion.Junior ||
                moApp.PrLic.Version == XGSLabVersion.Senior ||
                moApp.PrLic.Version == XGSLabVersion.Profesional
                )
            {
                if (moApp.PrLic.GSA ||
                    moApp.PrLic.GSA_FD ||
                    moApp.PrLic.XGSA_FD)
                {
                    aiy.Enabled = enabled;
                }
                else
                {
                    aiy.Enabled = false;
                }
            }
            else
            {
                aiy.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the open project in place. With no project name it shows a message (only when
        /// showMessages is true) and returns. A project that is not open returns silently.
        /// Otherwise kuh, VQN.NN and SaveProject(true) run in that order, followed by an info
        /// message. Exceptions are caught and reported only when showMessages is true.
        /// </summary>
        public void JN(bool showMessages = true)
        {
            try
            {
                if (moApp.Project.ProjectName == "")
                {
                    string message;

                    message = ((MainApplication)moApp).O.O(GDN.O(34610));

                    if (showMessages)
                    {
                        A.VL.AN(message);
                    }

                    return;
                }

                if (moApp.Project.IsOpen == false)
                {
                    return;
                }

                var saved = kuh();

                VQN.NN(moApp);

                moApp.Project.SaveProject(true);

                // Runs only after SaveProject returns without throwing.
                Messages.O(MessageKind.Info, HFX.CF, ((MainApplication)moApp).O.O(GDN.O(34633)), false);
            }
            catch (Exception e)
            {
                if (showMessages)
                {
                    A.VL.NN(GDN.O(34656) + e.Message);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="path"></param>
        public void O(string path, bool showMessages = true)
        {
            // Same guards as JN, then kuh, YB.O(moApp, false) and SaveProjectAs(path). Unlike JN,
            // it then closes the project, so after a successful call no project is open.
            try
            {
                if (moApp.Project.ProjectName == "")
                {
                    var message = ((MainApplication)moApp).O.O(GDN.O(34610));

                    if (showMessages)
                    {
                        A.VL.AN(message);
                    }

                    return;
                }

                if (moApp.Project.IsOpen == false)
                {
                    return;
                }

                var saved = kuh();

                YB.O(moApp,false);

                moApp.Project.SaveProjectAs(path, true);

                moApp.Project.CloseProject(false, false);

                Messages.O(MessageKind.Info, HFX.CF, ((MainApplication)moApp).O.O(GDN.O(34633)), false);
            }
            catch (Exception e)
            {
                if (showMessages)
                {
                    // Uses a different message prefix from JN, so the two save paths can be told
                    // apart in the error text.
                    A.VL.NN(GDN.O(34681) + e.Message);
                }
            }
        }

        /// <summary>
        /// Scans name left to right and stops at the first character found in the set from
        /// GDN.O(34710). It shows a message naming that character and returns false. An empty name
        /// returns true. Example: for "ab" with 'b' in the set, 'a' passes, 'b' triggers the
        /// message, and no later character is checked.
        /// </summary>
        public bool kuc(string name)
        {
            var invalidChars = GDN.O(34710);

            for (int i = 0; i < name.Length; i++)
            {
                if (invalidChars.Contains(name[i]))
                {
                    A.VL.AN(((MainApplication)moApp).O.O(GDN.O(32976)) + GDN.O(24466) + name[i] + GDN.O(34727));

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Save-as through a file dialog. After OK and a passing PR.O check, it records the folder,
        /// saves under the new name, copies ShieldPro results, closes the project, resets
        /// everything with FF, reopens the saved file and sets it up again with InitializeProject.
        /// </summary>
        public void JF()
        {
            try
            {
                // Filled by the reopen call further down through its ref argument, and then passed
                // to InitializeProject.
                var tabIndex = 0;

                var o = new SaveFileDialog();

                o.AddExtension = true;
                o.DefaultExt = GDN.O(29321);
                o.Filter = GDN.O(29228);
                o.FilterIndex = 1;
                o.RestoreDirectory = true;
                o.FileName = moApp.Project.ProjectName;

                //Path del último proyecto abierto
                var path = moApp.Registry.LastPrjPath;
                // The dialog starts in the last project folder, or in DocumentsFolder when the
                // current database file does not exist.
                o.InitialDirectory = path;

                if (!File.Exists(moApp.Project.DatabasePath))
                {
                    o.InitialDirectory = moApp.Project.DocumentsFolder;
                }

                // Cancelling the dialog leaves the project and the registry untouched.
                if (o.ShowDialog() == DialogResult.OK)
                {
                    // When PR.O returns true for the chosen file, the save is abandoned before
                    // anything is written.
                    if (PR.O(o.FileName, ((MainApplication)moApp).O.O(GDN.O(32976)), true))
                    {
                        A.WaitCursor.AN();
                        return;
                    }

                    A.WaitCursor.O();
                    // The new folder is saved to the registry before the project save, so it is
                    // kept even if the save later throws.
                    moApp.Registry.LastPrjPath = Path.GetDirectoryName(o.FileName);
                    moApp.Registry.Save();

                    moApp.Project.DocumentsFolder = Path.GetDirectoryName(o.FileName);

                    kuh();

                    moApp.Project.SaveProjectAs(o.FileName, true);

                    // A ShieldPro study that already has results also has its result file copied
                    // next to the new project. The target folder is created when needed, and the
                    // copy is skipped when there is no source file. An existing target file is
                    // overwritten.
                    if (moApp.Module == XGSLabModule.ShieldPro)
                    {
                        if (moApp.Status.Value == XGSLabStatusEnum.Resultado)
                        {
                            string sourceFile = "";
                            string targetFile = "";
                            string targetFolder = "";

                            sourceFile = moApp.Project.WorkingFolder + GDN.O(34730);
                            // String.Replace removes every occurrence of the GDN.O(34336) text in
                            // the path, not only a trailing one.
                            targetFolder = o.FileName.Replace(GDN.O(34336), "") + GDN.O(33501);
                            targetFile = targetFolder + GDN.O(34761);

                            if (System.IO.File.Exists(sourceFile))
                            {
                                if (System.IO.Directory.Exists(targetFolder) == false)
                                {
                                    System.IO.Directory.CreateDirectory(targetFolder);
                                }

                                System.IO.File.Copy(sourceFile, targetFile, true);
                            }
                        }
                    }


                    // This call, the translator assignment and CloseProject all come before FF, so
                    // the reset runs with the project already closed.
                    O(typeof(WT));

                    moApp.Project.Translator = ((MainApplication)moApp).O;
                    var saved = moApp.Project.CloseProject(false, false);

                    // FF swallows its own exceptions, so the reopen below runs even if the reset
                    // stopped partway.
                    FF();

                    // If the reopen fails, the method returns without the project's set-up.
                    if (!O(ref tabIndex, o.FileName,true,true,true))
                        return;

                    InitializeProject(tabIndex, true);
                }




                return;
            }
            catch (Exception ex)
            {
                // The catch calls AN itself, and the finally block calls it again.
                A.WaitCursor.AN();

                A.VL.O(GDN.O(34794), ex, null);

                return;
            }
            finally
            {
                // The finally block runs A.WaitCursor.AN on every path, including the early return and the
                // catch.
                A.WaitCursor.AN();
            }
        }

        /// <summary>
        /// Shows the YAN form modally with XW_OnAccept subscribed before ShowDialog. The form is
        /// disposed in the finally block even if showing it throws.
        /// </summary>
        private void _openStudy()
        {
            YAN f = new YAN(moApp);

            try
            {
                f.RN += XW_OnAccept;

                f.ShowDialog();
            }
            finally
            {
                f?.Dispose();
            }
        }

        /// <summary>
        /// Applies the chosen language to the translator and saves the project with JN with
        /// messages on, so with no project name the user sees JN's message. It then refreshes the
        /// caption, the detail panel (only when qf is true), the messages and a visible start form.
        /// </summary>
        private void XW_OnAccept(object sender, EventArgs e)
        {
            ((MainApplication)moApp).O.NN(moApp.Settings.Language);

            JN();

            ajq.Caption = moApp.Settings.FN;

            if (DetailPanel!=null)
            {
                if (moApp.qf)
                {
                    DetailPanel.RefreshLanguage();
                
                    DetailPanel.SetInputUM();

                    DetailPanel.InitComboSteps();
                }

            }

            if (Messages!=null)
                Messages.O(moApp);

            if (_startForm != null)
            {
                if (_startForm.Visible)
                {
                    _startForm.RN();
                }
            }

            var ep = moApp.Project.ctx;
        }

        /* Eventos de la ventana */

        private void ExitApp()
        {
            // The return inside the try still runs the finally block, so Close is called whether
            // stopping the timer and worker succeeds or throws. Any exception is swallowed.
            try
            {
                StopTmrAndThreadWorker();

                return;
            }
            catch (Exception)
            {
            }
            finally
            {
                Close();
            }
        }

        private void StopTmrAndThreadWorker()
        {
            // Stops the timer adv.
            this.adv.Stop();

            if (this.adu.IsBusy)
            {
                // CancelAsync only requests cancellation. The 100 ms sleep gives the worker time
                // to react but does not wait for it to finish.
                this.adu.CancelAsync();
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Environment.Exit(0) ends the process at once, so nothing the caller does after this call
        /// runs.
        /// </summary>
        private void KillTmrAndThreadWorker()
        {
            StopTmrAndThreadWorker();
            abm = true;

            Environment.Exit(0);
            

        }

        /// <summary>
        /// Checks the licensing options.
        /// </summary>
        /// <returns>True if your license is valid; false if invalid or expired.</returns>
        private bool kuj(bool reportMessage = false)
        {
            try
            {
                // moApp.O() runs first, and NN runs only when a report is asked for. Both come
                // before any licence field is checked.
                moApp.O();
                
                if (reportMessage == true)
                    moApp.NN();

                // 3.ToString() is "3", so any other LicenceId ends the process through
                // KillTmrAndThreadWorker.
                if (moApp.PrLic.LicenceId != 3.ToString())
                { 
                    A.VL.NN(((MainApplication)moApp).O.O(GDN.O(34819)));
                    ApplicationHost.App.O(((MainApplication)moApp).O.O(GDN.O(34819)), false);
                    
                    KillTmrAndThreadWorker();
                }

                if (!moApp.PrLic.LicensePresent)
                {
                    A.VL.NN(((MainApplication)moApp).O.O(GDN.O(34819)));
                    ApplicationHost.App.O(((MainApplication)moApp).O.O(GDN.O(34819)), false);
                    KillTmrAndThreadWorker();
                }              

                // When the licence date is empty, WCX is run on the licence and on the value
                // PrLic.GetKeyStatus() returns, before the date is read.
                if (moApp.PrLic.ExpiryDate == "")
                {
                    string __;

                    WCX.O(moApp.PrLic, out __);
                    WCX.O(moApp.PrLic.GetKeyStatus(),"");
                }

                // The culture from GDN.O(27147) is used for both parses. Text it cannot read makes
                // DateTime.Parse throw, and the catch below then returns false.
                var culture= new System.Globalization.CultureInfo(GDN.O(27147));

                // It stays DateTime.MinValue while ExpiryDate is empty, so any date from A.VL.O is
                // later and the block below runs.
                DateTime DataLicense = DateTime.MinValue;
                if (moApp.PrLic.ExpiryDate != "")
                {
                    DataLicense = DateTime.Parse( moApp.PrLic.ExpiryDate,culture);
                }

                // The date that A.VL.O gives for the entry assembly is compared with the licence
                // date.
                DateTime CompileDateHour = A.VL.O(Assembly.GetEntryAssembly(), null);

                // Verify expiration dates
                if (CompileDateHour > DataLicense)
                {
                    string __;

                    WCX.O(moApp.PrLic, out __);
                    WCX.O(moApp.PrLic.GetKeyStatus(),"");
                }
                
                // ExpiryDate is read again after the WCX calls, so the final comparison uses
                // whatever value it holds now. An empty date keeps MinValue, and the method then
                // takes the expiry branch.
                if (moApp.PrLic.ExpiryDate != "")
                {
                    DataLicense = DateTime.Parse(moApp.PrLic.ExpiryDate,culture);
                }                  

                // The expiry branch shows a message, closes the licence, shows the PJX form
                // modally and then ends the process whatever the dialog returns.
                if (CompileDateHour > DataLicense)
                {
                    A.VL.NN(((MainApplication)moApp).O.O(GDN.O(34842)));
                    ApplicationHost.App.O(((MainApplication)moApp).O.O(GDN.O(34842)), false);

                    moApp.PrLic.Close();

                    var form = new PJX(moApp.PrLic, ((MainApplication)moApp).O,false);

                    var result = form.ShowDialog();

                    KillTmrAndThreadWorker();
                }

                // The licence is read again before the add-on check, and the result of that check
                // is what kuj returns.
                moApp.PrLic.Read();

                return CheckSpecificLicenses();
            }
            catch (Exception ex)
            {
                // On any exception both messages are shown and the method returns false without
                // ending the process.
                ApplicationHost.App.O(GDN.O(34865)+ex.Message, false);

                A.VL.NN(GDN.O(34865)+ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The Free and Free2 versions skip the add-on check. When PrLic.TOEnable is set, a failed TOLic
        /// check opens the licence form once and checks again. The method returns false only when
        /// that second check still fails.
        /// </summary>
        private bool CheckSpecificLicenses()
        {
            if (moApp.PrLic.Version == XGSLabVersion.Free || moApp.PrLic.Version == XGSLabVersion.Free2)
                return true;

            if (moApp.PrLic.TOEnable)
            {
                // VF runs before each TOLic check, so each check sees state refreshed by VF.
                VF();

                if (moApp.TOLic.O != OQX.Good)
                {
                    PJX licenseForm = new PJX(moApp.PrLic, ((MainApplication)moApp).O,true);
                    licenseForm.BringToFront();
                    var DlgRes = licenseForm.ShowDialog();

                    // The licence is read again after the form closes, so the second VF and check
                    // can see a licence entered in the form.
                    moApp.PrLic.Read();

                    VF();

                    if (moApp.TOLic.O != OQX.Good)
                    {
                        A.VL.NN(((MainApplication)moApp).O.O(GDN.O(34898)));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only one ProjectInfoForm window can exist at a time. An open one is brought to the front instead of
        /// creating a second one.
        /// </summary>
        private void RibbonImport()
        {
            ProjectInfoForm f = null;

            if (FormsHelper.Exists<ProjectInfoForm>(this))
            {
                f = (ProjectInfoForm)FormsHelper.GetForm<ProjectInfoForm>(this);
                f.BringToFront();
                return;
            }
            else
            {
                // The new form is registered with DocumentsHelper, cast to OJX, before Show. That
                // cast throws if DocumentsHelper is not an OJX.
                f = new ProjectInfoForm(moApp);
                ((OJX)DocumentsHelper).O(f);
                f.Show();
            }

        }

        /// <summary>
        /// Reuses an open NetsResForm or creates one, loads it with the NETS result items whose
        /// aurh flag is set, shows it and switches the panel to Results. Failures are reported with
        /// a message.
        /// </summary>
        public void QF()
        {
            NetsResForm resultWindow = null;
            bool createdwindow = false;

            if (FormsHelper.Exists<NetsResForm>(this))
            {
                resultWindow = FormsHelper.GetForm<NetsResForm>(this);
            }
            else
            {
                createdwindow = true;
                resultWindow = new NetsResForm(moApp);
            }

            try
            {
                // ToList takes a snapshot, so later changes to gei do not change what the window
                // was given.
                List<NETSResItem> newListResult = moApp.Results.gei.Where(p => p.aurh).ToList();

                resultWindow.Initialize(newListResult);

                // Only a newly created window is registered, so an existing one is not added to
                // DocumentsHelper twice.
                if (createdwindow)
                {
                    ((OJX)DocumentsHelper).O(resultWindow);
                }

                resultWindow.Show();
                resultWindow.BringToFront();

                O(PanelPages.Results);
            }
            catch (Exception e)
            {
                A.VL.NN(GDN.O(34921) + e.Message);
            }
        }

        void ShowImportForm()
        {
            ImportForm f = null;              

            // The panel switches to the Data page before either branch runs.
            O(PanelPages.Data);

            if (FormsHelper.Exists<ImportForm>(this))
            {
                f = FormsHelper.GetForm<ImportForm>(this);
                f.ShowBoxes(true);
                f.BringToFront();

                // The existing-form branch activates the same group boxes as a new form, but skips
                // the event wiring, LJ, BVN.AN and RefreshBinds.
                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport,true,true);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn,true,true);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding,true,true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug,true,false);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute,true,false);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, true, false);
                return;
            }
            else
            {
                f = new ImportForm(moApp);

                // Handlers are attached only when the form is created, so bringing back an
                // existing form does not subscribe them twice.
                f.OnImport += new EventHandler(ImportForm_OnImport);
                f.OnAfterImport += new EventHandler(ImportForm_OnAfterImport);

                LJ();

                ((OJX)DocumentsHelper).O(f);

                // Muestra los cuadros de texto en el panel de detalles para la selección necesaria
                f.ShowBoxes(true);
                f.Show();

                // BVN.AN runs after the form is shown and before the group boxes are activated.
                BVN.AN(moApp);

                DetailPanel.ActivateGroupBox(DataBoxes.ElectrodeDataReport, true, true);
                DetailPanel.RefreshBinds(PanelPages.Data);
                DetailPanel.ActivateGroupBox(DataBoxes.SetConn, true, true);
                DetailPanel.ActivateGroupBox(DataBoxes.Draw, true, false);
                DetailPanel.ActivateGroupBox(DataBoxes.Shielding, true, true);
                DetailPanel.ActivateGroupBox(StudyBoxes.Debug, true, false);
                DetailPanel.ActivateGroupBox(StudyBoxes.Compute, true, false);
            }

        }

        /// <summary>
        /// After an import finishes, O is called with 0.
        /// </summary>
        private void ImportForm_OnAfterImport(object sender, EventArgs e)
        {
            O(0);
        }

        private void ImportForm_OnImport(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts the main calculation. YB.VN, YB.IN and A.VL.RN run first, then the element-limit
        /// gate, moApp.EN, the choice of calculation type, the invocation counter, ZF and the
        /// BVN.kxm check on the layer count. The run then happens either in place or on the worker
        /// adu.
        /// </summary>
        public void EN(bool silent = false)
        {
            YB.VN(moApp);
            YB.IN(moApp);

            A.VL.RN(GDN.O(34960));

            // The run is refused when the number of elements with aok == false is greater than the
            // element limit in PrLic.SizeLimit.
            if (moApp.OnElements.Where(i => i.aok == false).ToList().Count > moApp.PrLic.SizeLimit || moApp.OnElements.Where(od => od.aok == false).ToList().Count > moApp.PrLic.SizeLimit)
            {
                // The message is filled with the licence version and the limit. With SizeLimit
                // 100, 101 such elements refuse the run while exactly 100 let it go on. silent
                // hides only the message, not the refusal.
                string text = ((MainApplication)moApp).O.O(GDN.O(28524), new object[] { moApp.PrLic.Version, moApp.PrLic.SizeLimit });
                if (!silent)
                {
                    A.VL.NN(text);
                }
                return;
            }

            moApp.EN();

            try
            {
                // A uniform layer model or a uniform zone model selects the homogeneous method,
                // and any layer model above UniformM selects the layered one. In every other case
                // CurrentCalculation keeps its earlier value, which may be one of the
                // finite-element types that go to the worker below.
                if (moApp.SoilModelLayer == EnumSoilLayers.UniformM || moApp.SoilModelZone == EnumSoilZones.Uniform)
                {
                    moApp.CurrentCalculation = CalculationType.HomogeneousGriddingMethod;
                }
                else if (moApp.SoilModelLayer > EnumSoilLayers.UniformM)
                {
                    moApp.CurrentCalculation = CalculationType.LayeredGriddingMethod;
                }

                CounterSet counters = moApp.Properties.Counters;
                // The counter rises before BVN.kxm, so a run refused there is still counted.
                counters[CounterEnum.COUNTER_INVOCATIONS]++;

                ZF();

                var layers = YB.ksh(moApp);


                // If BVN.kxm rejects the layer count, the status becomes ReticularData and nothing
                // is computed.
                if (!BVN.kxm(moApp, layers.Count))
                {
                    moApp.MainWindow.moApp.Status.Value = XGSLabStatusEnum.ReticularData;
                    return;
                }

                // In silent mode the window is not locked and no forms are closed, but the
                // calculation and post-processing still run.
                if (!silent)
                {
                    JJ();

                    DetailPanel.ReadOnlyAllBoxes(true);

                    if (FormsHelper.Exists<NumericalInputForm>(this))
                    {
                        var inn = FormsHelper.GetForm<NumericalInputForm>(this);
                        inn.Close();
                    }
                    if (FormsHelper.Exists<ZD>(this))
                    {
                        var f = (ZD)FormsHelper.GetForm<ZD>(this);
                        f.Close();
                    }
                }

                // Only the five finite-element types listed go to the worker adu. Every other type
                // is computed in this call and post-processed straight away.
                if (moApp.CurrentCalculation != CalculationType.FiniteElementMethod_FEM_12T &&
                        moApp.CurrentCalculation != CalculationType.FiniteElementMethod_FEM_12NT &&
                        moApp.CurrentCalculation != CalculationType.FiniteElementMethod_P12 &&
                        moApp.CurrentCalculation != CalculationType.FiniteElementMethod_TL12 &&
                        moApp.CurrentCalculation != CalculationType.FiniteElementMethod_WM12)
                {
                    if (!silent)
                    {
                        moApp.Calc.XN();
                        O(moApp.Calc.BckWorker);
                    }

                    // PostproResults runs even when silent is true.
                    PostproResults(true, true);

                    DetailPanel?.EnableAndSetDebug(0, 0, false);
                }
                else
                {
                    if (!adu.IsBusy)
                    {
                        if (!silent)
                        {
                            O(this.adu);
                        }

                        // The worker starts only when it is idle, with the GDN.O(34993) text as
                        // its argument.
                        adu.RunWorkerAsync(GDN.O(34993));
                    }
                    else
                    {
                        if (!silent)
                        {
                            // When the worker is already busy, the new run is not started, and the
                            // busy worker is asked to cancel and is then disposed.
                            A.VL.O(((MainApplication)moApp).O.O(GDN.O(35038)));
                        }

                        adu?.CancelAsync();
                        adu?.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                // In silent mode an exception ends the run with no message.
                if (!silent)
                {
                    A.VL.NN(GDN.O(35061) + e.Message);
                }
            }
        }

        /// <summary>
        /// Runs the root-element electric-field calculation behind the same element-limit gate as
        /// EN, without EN's YB calls or the BVN.kxm check, and always in this call rather than on
        /// the worker.
        /// </summary>
        public void CN(bool silent = false)
        {
            A.VL.RN(GDN.O(34960));

            if (moApp.OnElements.Where(i => i.aok == false).ToList().Count > moApp.PrLic.SizeLimit || moApp.OnElements.Where(od => od.aok == false).ToList().Count > moApp.PrLic.SizeLimit)
            {
                string text = ((MainApplication)moApp).O.O(GDN.O(28524), new object[] { moApp.PrLic.Version, moApp.PrLic.SizeLimit });
                if (!silent)
                {
                    A.VL.NN(text);
                }
                return;
            }

            // moApp.EN and the calculation type are set outside the try, so an exception from them
            // goes to the caller even in silent mode.
            moApp.EN();

            moApp.CurrentCalculation = CalculationType.RootElement_ElectricField;

            try
            {

                CounterSet counters = moApp.Properties.Counters;
                counters[CounterEnum.COUNTER_INVOCATIONS]++;

                ZF();

                if (!silent)
                {
                    JJ();

                    DetailPanel.ReadOnlyAllBoxes(true);

                    if (FormsHelper.Exists<NumericalInputForm>(this))
                    {
                        var inn = FormsHelper.GetForm<NumericalInputForm>(this);
                        inn.Close();
                    }
                }

                // Calc.XN and the worker display run only when silent is false, and PostproResults
                // follows either way.
                if (!silent)
                {
                    moApp.Calc.XN();
                    O(moApp.Calc.BckWorker);
                }

                PostproResults(true, true);
                DetailPanel?.EnableAndSetDebug(0, 0, false);
            }
            catch (Exception e)
            {
                if (!silent)
                {
                    A.VL.NN(GDN.O(35092) + e.Message);
                }
            }

        }

        /// <summary>
        /// Same flow as CN but with the PowerStationWithElectrodesOnly calculation and its own
        /// error prefix.
        /// </summary>
        public void UN(bool silent = false)
        {
            A.VL.RN(GDN.O(34960));

            if (moApp.OnElements.Where(i => i.aok == false).ToList().Count > moApp.PrLic.SizeLimit || moApp.OnElements.Where(od => od.aok == false).ToList().Count > moApp.PrLic.SizeLimit)
            {
                string text = ((MainApplication)moApp).O.O(GDN.O(28524), new object[] { moApp.PrLic.Version, moApp.PrLic.SizeLimit });
                if (!silent)
                {
                    A.VL.NN(text);
                }
                return;
            }

            // Outside the try, as in CN, so a failure here reaches the caller.
            moApp.EN();

            moApp.CurrentCalculation = CalculationType.PowerStationWithElectrodesOnly;

            try
            {

                CounterSet counters = moApp.Properties.Counters;
                counters[CounterEnum.COUNTER_INVOCATIONS]++;

                ZF();

                if (!silent)
                {
                    JJ();

                    DetailPanel.ReadOnlyAllBoxes(true);

                    if (FormsHelper.Exists<NumericalInputForm>(this))
                    {
                        var inn = FormsHelper.GetForm<NumericalInputForm>(this);
                        inn.Close();
                    }
                }

                if (!silent)
                {
                    moApp.Calc.XN();
                    O(moApp.Calc.BckWorker);
                }

                // Post-processing and the debug reset run whether or not silent is set.
                PostproResults(true, true);
                DetailPanel?.EnableAndSetDebug(0, 0, false);
            }
            catch (Exception e)
            {
                if (!silent)
                {
                    A.VL.NN(GDN.O(35135) + e.Message);
                }
            }

        }
    }
}
