using System;
using System.Linq;
using System.Reflection;
using A;
using DevExpress.XtraBars;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>
    /// MainWindowHarness.StartWithProject under a project name of its own: the program keeps a project's working
    /// copy in a folder named after the project only (Project), so harness projects (all "project") opened by
    /// test runs side by side share one working copy and break each other's database.
    /// </summary>
    /// <summary>
    /// The main calculation on a one-conductor project, from the ribbon's calculate button (ahb: MainWindow.UX, which
    /// runs MainWindow.kuk). The calculation's own licence check (ZJX) refuses with the key stand-in, and behind it the
    /// calculation start MainWindow.EN stops at its first step YB.VN, which is in no file. (Further on EN checks the
    /// licence's layer limit, BVN.kxm, and the worker's run of a gridding calculation, CalculationManager, is in no file.)
    /// </summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class MainCalculationTests
    {
        /// <summary>
        /// One buried conductor of 10 m at 0.5 m with 1000 A injected, in a uniform 100 ohm-m soil of a grounding
        /// project, written through the project's own get-or-create rows (soil, variables, project info).
        /// </summary>
        private static void AddOneConductor(MainApplication app)
        {
            GsDataEntities ctx = app.Project.ctx;
            UFX.O(ctx, app.Project.IDProject).rhoe_lf = 100.0;
            UFX.iq(ctx, app.Project.IDProject).od_Fq = 50.0;
            UFX.O(ctx, "one conductor", app.Project.IDProject).Module = (int)XGSLabModule.Grounds;
            ctx.Conductors.Add(new Conductors { IDProject = app.Project.IDProject, idx = 1, ly_Zs = -0.5, ly_Xe = 10.0, ly_Ze = -0.5, ly_L = 10.0, ly_a = 0.005, dv_N = 10, el_I_Re_source = 1000.0, Enabled = true });
            ctx.SaveChanges();
        }

        [Fact]
        public void CalculateButtonStopsAtTheLicenceCheckAndTheStartBehindItIsInNoFile()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    AddOneConductor(app);
                    XGSLabStatusEnum status = app.Status.Value;

                    MainWindowHarness.Click(app, "ahb");

                    // kuk clears the message window and posts the check's reason there; it sets no calculation
                    // kind and stores nothing.
                    string reason = "";
                    Assert.False(new ZJX().O(app.O, app.Project.ctx, app.PrLic, 0, 0, true, ref reason));
                    MessageEntry refusal = Assert.Single(MainWindow.Messages.Entries);
                    Assert.Equal(MessageKind.Info, refusal.Type);
                    Assert.Equal(reason, refusal.Message);
                    Assert.Equal(0, app.qs);
                    Assert.Equal(status, app.Status.Value);
                    Assert.Empty(app.Project.ctx.GPRItems);
                    Assert.Empty(boxes.Answered);

                    // Behind the check (kuk's last step): the start's first step is in no file.
                    Assert.Contains("YB.VN", Assert.Throws<NotSupportedException>(() => app.MainWindow.EN(false)).Message);
                }
            });
        }
    }
}
