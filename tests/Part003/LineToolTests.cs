using System.Collections.Generic;
using A;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part003
{
    /// <summary>The ribbon's line tools on a harness project.</summary>
    [Collection(MessageBoxAnswerer.OneScreen)]
    public class LineToolTests
    {
        // The touch/step line tool (aez: KX, then MainWindow.AN(First)) on a project with two soil zones: past the zones'
        // points (BVN.O, one per zone) it opens the line's statistics window QJN (whose drawing box stops at a GUID
        // from hidden text, README); no error reaches the message panel or a box.
        [Fact]
        public void TouchStepLineToolRunsPastTheSoilZonesPoints()
        {
            MainWindowHarness.WithProject(app =>
            {
                using (var boxes = new MessageBoxAnswerer())
                {
                    var ctx = app.Project.ctx;
                    ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 1, name = "Z1", X = 10, Y = 20 });
                    ctx.SoilZoneItems.Add(new SoilZoneItems { IDProject = app.Project.IDProject, IDZone = 2, name = "Z2", X = 60, Y = 20 });
                    ctx.SaveChanges();
                    int messages = MainWindow.Messages.Entries.Count;

                    MainWindowHarness.Click(app, "aez");

                    Assert.Empty(boxes.Answered);
                    Assert.Equal(messages, MainWindow.Messages.Entries.Count);
                    Assert.IsType<QJN>(MainWindowHarness.Field<Dictionary<RegionCalcForm, QJN>>(app.MainWindow, "abj")[RegionCalcForm.LineTSV]);
                }
            });
        }
    }
}
