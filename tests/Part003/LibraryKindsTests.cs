using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A;
using DevExpress.XtraGrid.Views.Grid;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;
using static Tests.Part003.MainWindowHarness;

namespace Tests.Part003
{
    /// <summary>
    /// The library editors besides the conductors' (LibraryEditorTests), each opened as the main window opens it
    /// (OpenNewForm with the kind its caller passes, or the library kind where no caller names one), on a project
    /// opened with the harness; a row appended through the editor's navigator is stored in the project database.
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class LibraryKindsTests
    {
        private static T Open<T>(MainApplication app, LibFormsType kind)
        {
            app.MainWindow.OpenNewForm("Library", kind);
            Application.DoEvents();
            return app.MainWindow.GetForm<T>();
        }

        /// <summary>A click on the navigator's button (the stand-in shows Append as "+", EndEdit as "OK").</summary>
        private static void Click(DataEntryForm form, string button)
        {
            form.djp.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Closes the dialog of type T as soon as it shows, with the result given.</summary>
        private static EventHandler Answer<T>(DialogResult result) where T : Form
        {
            EventHandler answer = null;
            answer = (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                Application.Idle -= answer;
                dialog.DialogResult = result;
            };
            return answer;
        }

        /// <summary>A job on the editor of the kind, opened on a harness project (after the seed's rows are saved), boxes answered.</summary>
        private static void WithEditor<T>(LibFormsType kind, Action<MainApplication, T, MessageBoxAnswerer> job, Action<GsDataEntities> seed = null) where T : DataEntryForm
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    if (seed != null)
                    {
                        seed(app.Project.ctx);
                        app.Project.ctx.SaveChanges();
                    }
                    T form = Open<T>(app, kind);
                    job(app, form, boxes);
                    form.Close();
                }
            });
        }

        // DNN (EN constants, TrolleyData): Append takes the binding source's new row, the save stores it.
        [Fact]
        public void AppendedConstantEnIsStored()
        {
            WithEditor<DNN>(LibFormsType.LibConstantsEN, (app, form, boxes) =>
            {
                Click(form, "+");
                Click(form, "OK");
                using (var stored = Stored(app))
                {
                    LibConstantsEN row = stored.LibConstantsEN.Single();
                    Assert.Equal("New entry", row.Description);
                    Assert.Equal(226f, row.K);
                    Assert.Equal(234.5f, row.Beta);
                }
                Assert.Empty(boxes.Answered);
            });
        }

        // The grid's shortcuts (DataEntryForm.grid_KeyDown): Ctrl+S in the grid saves as "OK" does.
        [Fact]
        public void ConstantEnEditedInTheGridIsStoredByCtrlS()
        {
            WithEditor<DNN>(LibFormsType.LibConstantsEN, (app, form, boxes) =>
            {
                ((GridView)form.dji.MainView).SetRowCellValue(0, "Description", "Copper");
                DataGridView table = form.dji.Controls.OfType<DataGridView>().Single();
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(table, new object[] { new KeyEventArgs(Keys.Control | Keys.S) });
                using (var stored = Stored(app))
                {
                    Assert.Equal("Copper", stored.LibConstantsEN.Single().Description);
                }
            }, ctx => ctx.LibConstantsEN.Add(new LibConstantsEN { Description = "Cu", K = 234.5f, Beta = 226f }));
        }

        // NXN (IEEE constants, FormBuilder): its own new row, the same way.
        [Fact]
        public void AppendedConstantIeeeIsStored()
        {
            WithEditor<NXN>(LibFormsType.LibConstantsIEEE, (app, form, boxes) =>
            {
                Click(form, "+");
                Click(form, "OK");
                using (var stored = Stored(app))
                {
                    LibConstantsIEEE row = stored.LibConstantsIEEE.Single();
                    Assert.Equal("* New Metal", row.Description);
                    Assert.Equal(1083f, row.Tmax);
                }
                Assert.Empty(boxes.Answered);
            });
        }

        // CXN (lines): the project panel's lines shortcut passes LibLines; each Append stores a new line, then opens its
        // editor JK (the grid's editor, opened on the current row, leaves the first line's name as it is).
        [Fact]
        public void AppendedLinesAreStored()
        {
            WithEditor<CXN>(LibFormsType.LibLines, (app, form, boxes) =>
            {
                for (int i = 0; i < 2; i++)
                {
                    EventHandler answer = Answer<JK>(DialogResult.OK);
                    Application.Idle += answer;
                    Click(form, "+");
                    Application.Idle -= answer;
                }
                using (var stored = Stored(app))
                {
                    List<LibLines> rows = stored.LibLines.ToList();
                    Assert.Equal(2, rows.Select(r => r.Description).Where(d => !string.IsNullOrEmpty(d)).Distinct().Count());
                    Assert.All(rows, row => Assert.Equal(4, row.IdCondType));
                    Assert.All(rows, row => Assert.Equal(10.0, row.cndr_d1));
                    Assert.All(rows, row => Assert.Equal(60.0, row.cndr_s1));
                }
                Assert.Empty(boxes.Answered);
            });
        }

        // SoilsLibraryForm (soils, LoadG_F): Append adds a sandy soil (its row code filled in as the grid reloads); named in the grid
        // and saved, it is stored.
        [Fact]
        public void AppendedSoilIsStoredWithItsRowCode()
        {
            WithEditor<SoilsLibraryForm>(LibFormsType.LibSoils, (app, form, boxes) =>
            {
                Click(form, "+");
                var view = (GridView)form.dji.MainView;
                view.FocusedRowHandle = 0;
                view.SetRowCellValue(0, "Name", "Sand 1");
                view.SetRowCellValue(0, "Rho", 250.0);
                Click(form, "OK");
                using (var stored = Stored(app))
                {
                    LibSoils row = stored.LibSoils.Single();
                    Assert.Equal("Sand 1", row.Description);
                    Assert.Equal("Sandy", row.Type);
                    Assert.False(string.IsNullOrEmpty(row.CrcCode));
                }
                Assert.Empty(boxes.Answered);
            });
        }

        // RXN (cables): the project panel's cables shortcut passes LibCables; Append stores a default cable before
        // its dialog CableEditForm opens (CableEditForm then stops as it loads, at QR.O: README).
        [Fact]
        public void AppendedCableIsStoredBeforeItsDialog()
        {
            WithEditor<RXN>(LibFormsType.LibCables, (app, form, boxes) =>
            {
                var errors = new List<Exception>();
                System.Threading.ThreadExceptionEventHandler stop = (s, e) => errors.Add(e.Exception);
                EventHandler answer = Answer<CableEditForm>(DialogResult.Cancel);
                Application.ThreadException += stop;
                Application.Idle += answer;
                try
                {
                    Click(form, "+");
                }
                finally
                {
                    Application.Idle -= answer;
                    Application.ThreadException -= stop;
                }
                using (var stored = Stored(app))
                {
                    Assert.NotNull(stored.LibCables.Single().Description);
                }
                Assert.All(errors, e => Assert.IsType<NotSupportedException>(e));
            });
        }

        // The mechanical data library's calculator (BW, as MechanicalDataLibraryForm's calculate action opens it on the selected row): OK
        // stores a round record's diameter and area, and a flat record's two sides and area, as they were.
        [Fact]
        public void MechanicalCalculatorKeepsTheRecordsDimensions()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    var ctx = app.Project.ctx;
                    var round = ctx.LibMechanicalData.Add(new LibMechanicalData { Description = "Round", mchn_d = 10.0, mchn_s = 50.0 });
                    var flat = ctx.LibMechanicalData.Add(new LibMechanicalData { Description = "Flat", mchn_b = 40.0, mchn_c = 20.0, mchn_s = 224.0 });
                    ctx.SaveChanges();
                    foreach (var row in new[] { round, flat })
                    {
                        var dialog = new BW(app, row);
                        dialog.Show();
                        Application.DoEvents();
                        Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CMDOk").PerformClick();
                    }
                    using (var stored = Stored(app))
                    {
                        var r = stored.LibMechanicalData.Single(m => m.ID == round.ID);
                        var f = stored.LibMechanicalData.Single(m => m.ID == flat.ID);
                        Assert.Equal(new[] { 10.0, 0.0, 0.0, 50.0 }, new[] { r.mchn_d, r.mchn_b, r.mchn_c, r.mchn_s });
                        Assert.Equal(new[] { 0.0, 40.0, 20.0, 224.0 }, new[] { f.mchn_d, f.mchn_b, f.mchn_c, f.mchn_s });
                    }
                    Assert.Empty(boxes.Answered);
                }
            });
        }

        // SoilsLibraryForm's row check (ValidateRow): a soil the user names as another soil in the grid is refused as the user
        // clicks another row, and the focus stays on it.
        [Fact]
        public void SoilRowNamedAsAnotherSoilIsRefused()
        {
            WithEditor<SoilsLibraryForm>(LibFormsType.LibSoils, (app, form, boxes) =>
            {
                var view = (GridView)form.dji.MainView;
                view.FocusedRowHandle = 1;
                Assert.True(view.UpdateCurrentRow());
                DataGridView table = form.dji.Controls.OfType<DataGridView>().Single();
                table.CurrentCell = table.Rows[1].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.HeaderText == view.Columns["Name"].Caption);
                table.BeginEdit(true);
                table.EditingControl.Text = "Sand 1";
                table.CurrentCell = table.Rows[0].Cells[0];
                Assert.Equal("Sand 1", view.GetRowCellValue(1, "Name"));
                Assert.Equal(1, view.FocusedRowHandle);
                Assert.Equal(1, table.CurrentCell.RowIndex);
                Assert.Single(boxes.Answered);
            }, ctx =>
            {
                ctx.LibSoils.Add(new LibSoils { Description = "Sand 1", Type = "Sandy", Rho = 250.0, Notes = "", Reference = "" });
                ctx.LibSoils.Add(new LibSoils { Description = "Sand 2", Type = "Sandy", Rho = 300.0, Notes = "", Reference = "" });
            });
        }

        // SoilsLibraryForm's row check marks the cell it refuses: a sandy soil's negative Rho, entered in the grid, on the Rho cell.
        [Fact]
        public void SandySoilNegativeRhoIsMarkedOnItsRhoCell()
        {
            WithEditor<SoilsLibraryForm>(LibFormsType.LibSoils, (app, form, boxes) =>
            {
                var view = (GridView)form.dji.MainView;
                view.FocusedRowHandle = 1;
                DataGridView table = form.dji.Controls.OfType<DataGridView>().Single();
                Func<string, DataGridViewCell> cell = field => table.Rows[1].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == view.Columns[field]);
                table.CurrentCell = cell("Rho");
                table.BeginEdit(true);
                table.EditingControl.Text = "-5";
                table.CurrentCell = table.Rows[0].Cells[0];
                Assert.Equal(1, view.FocusedRowHandle);
                Assert.NotEqual("", cell("Rho").ErrorText);
                Assert.Equal("", cell("Tcut").ErrorText);
            }, ctx =>
            {
                ctx.LibSoils.Add(new LibSoils { Description = "Sand 1", Type = "Sandy", Rho = 250.0, Notes = "", Reference = "" });
                ctx.LibSoils.Add(new LibSoils { Description = "Sand 2", Type = "Sandy", Rho = 300.0, Notes = "", Reference = "" });
            });
        }

        // SoilsLibraryForm's row check: a second appended soil named as the first one, neither saved yet, is refused as the user
        // clicks another row, and the focus stays on it.
        [Fact]
        public void AppendedSoilNamedAsAnotherAppendedSoilIsRefused()
        {
            WithEditor<SoilsLibraryForm>(LibFormsType.LibSoils, (app, form, boxes) =>
            {
                var view = (GridView)form.dji.MainView;
                DataGridView table = form.dji.Controls.OfType<DataGridView>().Single();
                for (int i = 0; i < 2; i++)
                {
                    Click(form, "+");
                    table.CurrentCell = table.Rows[i].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == view.Columns["Name"]);
                    table.BeginEdit(true);
                    table.EditingControl.Text = "Sand 1";
                    table.CurrentCell = table.Rows[i].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == view.Columns["Rho"]);
                    table.BeginEdit(true);
                    table.EditingControl.Text = "250";
                    table.CurrentCell = table.Rows[i].Cells[0];
                }
                table.CurrentCell = table.Rows[0].Cells[0];
                Assert.All(new[] { 0, 1 }, r => Assert.Equal("Sand 1", view.GetRowCellValue(r, "Name")));
                Assert.Equal(1, view.FocusedRowHandle);
                Assert.Single(boxes.Answered);
            });
        }

        // The ground map editor's Remove (frmMapEdit.AN, the navigator's Remove) with no row selected, on a project with mesh
        // data: nothing is removed, so nothing is asked and the mesh results stay.
        [Fact]
        public void GroundMapRemoveWithNoRowSelectedKeepsTheMeshData()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                using (var form = new XGSLab.gDefinition.Dialogs.frmMapEdit(app))
                {
                    app.Status.O = XGSLabStatusEnum.HasMeshData;
                    form.AN();
                    Assert.Equal(XGSLabStatusEnum.HasMeshData, app.Status.O);
                    Assert.Empty(boxes.Answered);
                }
            });
        }
    }
}
