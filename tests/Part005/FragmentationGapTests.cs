using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using A;
using XGSLabData.db;
using XGSLabData.Utils;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    /// <summary>The fragmentation's gap step (EVX), on a project made from the shipped template.</summary>
    public class FragmentationGapTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p005frag-" + Guid.NewGuid().ToString("N"));

        public FragmentationGapTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        [Fact]
        public void ConductorsThatNearlyMeetAreJoinedAtTheirCommonPoint()
        {
            string file = Path.Combine(dir, "project.sdf");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf"), file);
            using (var ctx = new GsDataEntities(EFHelper.GetConnectionString(file)))
            {
                var copper = ctx.LibMaterials.Add(new LibMaterials { Description = "Copper", Type = MaterialType.Conductor.ToString() });
                ctx.SaveChanges();
                var rod = ctx.LibConductors.Add(new LibConductors { Description = "Rod", cndr_material = copper.ID, cndr_d = 0.01 });
                ctx.SaveChanges();
                // An L of two buried conductors: the second starts 5 cm short of the first one's end.
                var conductors = new List<Conductors>
                {
                    new Conductors { IDProject = 1, IdCond = rod.ID, dv_Nref = 4, ly_Xs = 0, ly_Ys = 0, ly_Zs = -0.5, ly_Xe = 10, ly_Ye = 0, ly_Ze = -0.5, ly_L = 10 },
                    new Conductors { IDProject = 1, IdCond = rod.ID, dv_Nref = 4, ly_Xs = 10, ly_Ys = 0.05, ly_Zs = -0.5, ly_Xe = 10, ly_Ye = 10, ly_Ze = -0.5, ly_L = 9.95 },
                };
                ctx.Conductors.AddRange(conductors);
                ctx.SaveChanges();

                // As EVX.O builds the segments and hands them to the gap step (gap 0.1 m, in memory).
                int i = 0;
                List<Segments> segments = conductors.Select(c => EVX.O(c, i++, c.IDMain, 0)).ToList();
                EVX.O(ctx, conductors, segments, segments, 0.1, false, i, HFXCalc.XX, true);

                Assert.Equal(2, segments.Count);
                Segments first = segments[0], second = segments[1];
                Assert.Equal(new[] { 10.0, 0.0, -0.5 }, new[] { first.ly_Xe, first.ly_Ye, first.ly_Ze });
                Assert.Equal(new[] { 10.0, 0.0, -0.5 }, new[] { second.ly_Xs, second.ly_Ys, second.ly_Zs });
                Assert.Equal(10.0, second.ly_L, 9);
                Assert.Equal(10.0, first.ly_L, 9);
            }
        }
    }
}
