/*
 * Handles the main window's file-tab ribbon commands and a few hidden input gestures: opening
 * help, opening, saving and delivering the project, showing the about and personalization screens,
 * and refreshing the calculations view. Most handlers read or change state on the shared `moApp`
 * object. Longer operations are wrapped between `JJ` and `LJ`, which set and clear the wait
 * cursor. The about and personalization commands sit behind the same expiry-date gate.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using PRIROBEXLibrary.Classes;

using XGSLabGlobals;
using XGSLabGlobals.Enums;

using XGSLabData.Classes;

using ValvoZa.Classes.Support;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Diagnostics;
using XGSLabData.db;
using DevExpress.Utils;
using XGSLab.Classes;
using System.Globalization;
using System.Data.Entity.Validation;
using XGSLab.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data.Entity;
using A;

namespace A
{
    public partial class MainWindow : XtraForm
    {
        public BarEditItem BackGround { get; }


        /// <summary>
        /// Ctrl+Shift+Backslash flips the `BackG` setting. An exact Ctrl+Backslash, with no other
        /// modifier, flips `SnapGrid` instead. The early return keeps one keystroke from flipping
        /// both settings.
        /// </summary>
        private void BackGround_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.OemBackslash)
            {
                if (e.Control)
                    {
                        if (e.Shift)
                    {
                        XGSLab.Properties.Settings.Default.BackG = !XGSLab.Properties.Settings.Default.BackG;
                        return;
                    }
                }
            }
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.OemBackslash)
            {
                XGSLab.Properties.Settings.Default.SnapGrid = !XGSLab.Properties.Settings.Default.SnapGrid;
            }
        }
        //*******************************************HELP**************************************************

        //Al pulsar en el botón Help de la ribbon abre el archivo de ayuda
        private void HelpFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Ayuda .CHM
            HelpNavigator nav = HelpNavigator.Topic;

            string exePath = Path.GetDirectoryName(Application.ExecutablePath);
            // The `mk:@MSITStore:` prefix is the HTML Help moniker for a compiled .chm file, which
            // is expected next to the executable.
            string helpFilePath = "mk:@MSITStore:" + Path.Combine(exePath, "XGSLabHelp.chm");

            // Opens at the default topic, because the keyword is empty.
            Help.ShowHelp(this, helpFilePath, nav, "");
        }


        private void ProjectOpenFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The file name `HFX.AF` is joined to the folder from `VL.FN()` with a hard-coded
            // backslash.
            string pr0jectPath = A.VL.FN() + '\\' + HFX.AF;
            if (!File.Exists(pr0jectPath))
            {
                // When the file is missing, a localized message (resource 35502) is shown and
                // nothing is opened.
                A.VL.AN(((A.MainApplication)moApp).O.O(GDN.O(35502)));
                return;
            }

            A.VL.JN(pr0jectPath);

        }


        private void ProjectSaveAs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // After the dialog is closed with OK, the handler takes no further step.
            SaveFileDialog sfd = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = "rap",
                Filter = @"Project Audition|*.rap",
                FilterIndex = 1,
                RestoreDirectory = true,
                FileName = "",
                InitialDirectory = moApp.Project.DocumentsFolder
            };


            DialogResult dr = sfd.ShowDialog();
            if (dr != DialogResult.OK) return;

        }

        public void JJ()
        {
            // When the scheduler is on, the wait cursor is not set.
            if (moApp.Properties.Scheduler.On)
                return;
            A.WaitCursor.O();
        }

        public void LJ()
        {
            // Unlike `JJ`, this runs whatever the scheduler state, so the cursor is cleared even
            // if `JJ` skipped setting it.
            A.WaitCursor.AN();
        }

        //********************************PRGRAMA PROPETARIO*****************************************************************************

        #region ABOUT
        private void AboutItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CultureInfo ci = new CultureInfo("en-us");
            DateTime HoyEnDias = DateTime.MinValue;
            // An empty `ExpiryDate` leaves the date at `DateTime.MinValue`. `Now` is then always
            // later, so the command is refused unless a debugger is attached. A non-empty value is
            // parsed with US rules, month first.
            if (moApp.PrLic.ExpiryDate != "")
                HoyEnDias = DateTime.Parse(moApp.PrLic.ExpiryDate, ci);
            if (DateTime.Now > HoyEnDias && !Debugger.IsAttached)
            {
                A.VL.NN(((A.MainApplication)moApp).O.O(GDN.O(39694)));
                return;
            }

            // The shell opens `HFX.ZL` with its associated program.
            Process ventanaProcesada = Process.Start(new ProcessStartInfo { FileName = HFX.ZL, UseShellExecute = true });
        }





        #endregion



        public void PN(bool O)
        {
            // These four items are always enabled or disabled together.
            this.aip.Enabled = O;
            this.ajo.Enabled = O;
            this.aep.Enabled = O;
            this.aeo.Enabled = O;
        }




        /// <summary>
        /// True when `QL.O`, read as an unsigned integer, equals 1, or when a debugger is attached.
        /// </summary>
        private bool kum() => (uint)A.QL.O == 1U || Debugger.IsAttached;



        #region PESTAÑA ARCHIVO



        public void UN(string O = "")
        {
            ProjectInfo curPrj = YB.krv(moApp);
            // An empty argument (the default) keeps the project's own name. Any other value
            // replaces it before `YB.O` is called with `false`.
            if (O == "")
                curPrj.Name = moApp.Project.ProjectName;
            else
                curPrj.Name = O;
            YB.O(moApp, false);
        }



        private void XW_MouseDown(object sender, MouseEventArgs e)
        {
            // Works as a toggle. While `BrinotiaIsHere` is false, a left click with Ctrl, Shift
            // and Alt all held sets it and shows the calculation and tool items. While it is true,
            // only a right click with the same three keys clears it and hides them. Any other
            // click does nothing.
            if (!moApp.BrinotiaIsHere)
            {
                if (e.Button.IsLeft())
                {
                    if (Control.ModifierKeys.HasFlag(Keys.Control) && Control.ModifierKeys.HasFlag(Keys.Shift) && Control.ModifierKeys.HasFlag(Keys.Alt))
                    {
                        moApp.BrinotiaIsHere = true;
                        ShowCalculationItems(true);
                        ShowToolItems(true);
                    }
                }
            }
            else
            {
                if (e.Button.IsRight())
                {
                    if (Control.ModifierKeys.HasFlag(Keys.Control) && Control.ModifierKeys.HasFlag(Keys.Shift) && Control.ModifierKeys.HasFlag(Keys.Alt))
                    {
                        moApp.BrinotiaIsHere = false;
                        ShowCalculationItems(false);
                        ShowToolItems(false);
                    }
                }
            }
        }

        private void OpenLoads_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The clicked button's caption becomes the argument for the new Loads form.
            OpenNewForm(((BarItem)(e.Item as BarButtonItem)).Caption, LibFormsType.Loads);
        }

        private void Propriedades_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // `ToList` copies the CAD entities at the moment the form opens, so later changes to
            // the context don't reach the grid.
            DataEntryForm mM = new DataEntryForm(moApp) { djd = { DataSource = moApp.Project.ctx.CadEntities.ToList() } };
            DialogResult db = mM.ShowDialog();
        }

        private void XW_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void FormView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            JJ();
            // Only the call to `KJ().O()` runs under the wait cursor. The resulting lines are
            // joined with newlines, shown, and copied to the clipboard.
            List<string> fdD = new KJ().O();
            LJ();
            A.VL.O(string.Join(Environment.NewLine, fdD));
            Clipboard.SetText(string.Join(Environment.NewLine, fdD));
        }
        public void ON(bool O)
        {
            try
            {
                BVN.kwt(moApp);
                BN();
                DetailPanel.Refresh();
                // Only the Calculations module is handled; for any other module the switch does
                // nothing after the refresh.
                switch (this.moApp.Module)
                {
                    case XGSLabModule.Calculations:
                        List<Form> documents3 = BVN.kxf(moApp, EnumerationGraph.Calculations);

                        // An open Calculations document is reused: the first one found is redrawn
                        // and brought to the front. Otherwise a new graph is created from the
                        // debug project's warnings and errors.
                        if (documents3.Count > 0)
                        {
                            LT ss = (LT)documents3[0];
                            ss.RN(1, O, (List<TextBoxDistrib>)null, EnumerationGraph.Calculations);
                            ss.BringToFront();
                        }
                        else
                        {
                            moApp.MainWindow.O(EnumerationGraph.Calculations,
                                moApp.DebugPrj.Warnings, moApp.DebugPrj.Errors, O, (List<TextBoxDistrib>)null, 0);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                A.VL.NN($"Error al actualizar la ventana" + ex.Message);
            }
        }

        #endregion

        #region COMPILATION

        private void ProjectSaveCompiled_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            JJ();

            bool goodCompile;
            string msgCompile;


            // The outcome and message of this first call decide the final report below. The later
            // `XN(true, out compiled)` call does not change that report.
            goodCompile = moApp.CadManager.XN(out msgCompile, NSN.NN);
            moApp.Project.SaveProject(true);
            moApp.CadManager.XN(moApp);

            // Removes the file at `Project.RN` after saving, if it exists.
            if (File.Exists(moApp.Project.RN)) File.Delete(moApp.Project.RN);



            NumericalInputForm forms = FormsHelper.GetForm<NumericalInputForm>(this);


            // Runs only when a `NumericalInputForm` is open.
            forms?.RestoreDB(moApp);

            // The cursor is restored before the question, so the user isn't answering under a wait
            // cursor.
            LJ();

            if (A.VL.O("Entregar el projecte amb la compilació actual?", ""))
            {
                bool compiled;
                bool obraEstacion = moApp.CadManager.XN(true, out compiled);
            }
            else
                return;
            if (goodCompile)
            {
                A.VL.O("El projecte s'ha entregat correctament");
                return;
            }
            A.VL.O(msgCompile);
        }

        private void ProjectDeliver_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Cancelling the confirmation (resource 39841) leaves the project unsaved and
                // unchanged.
                if (!A.VL.O(GDN.O(39841), ""))
                    return;

                // Same save, `XN` and restore steps as the compiled save, but without checking the
                // compile result.
                moApp.Project.SaveProject(true);
                moApp.CadManager.XN(moApp);

                NumericalInputForm forms = FormsHelper.GetForm<NumericalInputForm>(this);
                forms?.RestoreDB(moApp);

                A.VL.O("El projecte s'ha entregat correctament");
            }
            catch (Exception ex)
            {
                // Any exception from saving or delivering is shown, not raised further.
                A.VL.NN("Error en entregar el projecte: " + ex.Message);
            }
        }

        #endregion

        #region RIBBON PERSONALIZATION

        private void PersonalizationBtn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CultureInfo ci = new CultureInfo("en-us");
            DateTime HoyEnDias = DateTime.MinValue;
            // Uses the same expiry gate as the About command.
            if (moApp.PrLic.ExpiryDate != "")
                HoyEnDias = DateTime.Parse(moApp.PrLic.ExpiryDate, ci);
            if (DateTime.Now > HoyEnDias && !Debugger.IsAttached)
            {
                A.VL.NN(((A.MainApplication)moApp).O.O(GDN.O(39694)));
                return;
            }

            DialogResult dg = new SB(moApp) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
        }

        private void MenuTerm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form is shown without a modal loop first so that `IN` runs on a visible form. It
            // is then hidden, because `ShowDialog` refuses a form that is already visible.
            ZNN mF = new ZNN(moApp);
            mF.Show();
            mF.IN();
            mF.Hide();

            DialogResult dg = mF.ShowDialog();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // `abp` is disposed only on an explicit dispose and before the base form releases
                // its own components.
                if (abp != null)
                    abp.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
