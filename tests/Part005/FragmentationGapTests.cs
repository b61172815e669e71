/*
 * Each test copies the template project database into its own temporary folder, adds a copper
 * material, a rod conductor type and two buried conductors, builds one segment per conductor and
 * runs the gap step on those segments. The assertions then read the same segment list, because the
 * step changes the segments in place. The constructor creates the folder and Dispose deletes it
 * with everything in it. GapStep can run only once per instance, since File.Copy without overwrite
 * throws when project.sdf already exists; xUnit makes a new instance for every test, so each test
 * gets a fresh folder.
 */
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
    /// <summary>The fragmentation's gap step (Fragmentation), on a project made from the shipped template.</summary>
    public class FragmentationGapTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every instance gets a folder name
        /// of its own under the temp path.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "p005frag-" + Guid.NewGuid().ToString("N"));

        public FragmentationGapTests() { Directory.CreateDirectory(dir); }

        /// <summary>
        /// An IOException during cleanup is ignored, so a folder that can't be removed does not
        /// turn a passing test into a failure.
        /// </summary>
        public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }

        /// <summary>
        /// Two buried conductors: (0,0)-(10,0) and a second one from (x, 0.05) to (x, 10), at -0.5 m. Their
        /// segments are built by Fragmentation's own builder and handed to the gap step (gap 0.1 m, in memory) as
        /// Fragmentation.O's in-memory overload does.
        /// </summary>
        private List<Segments> GapStep(double x)
        {
            string file = Path.Combine(dir, "project.sdf");
            // The template has to sit next to the test assembly. This copy throws if GapStep is
            // called twice in one instance.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GsData.sdf"), file);
            using (var ctx = new GsDataEntities(EFHelper.GetConnectionString(file)))
            {
                // SaveChanges runs after each Add so that copper.ID and rod.ID are filled in
                // before the next row refers to them.
                var copper = ctx.LibMaterials.Add(new LibMaterials { Description = "Copper", Type = MaterialType.Conductor.ToString() });
                ctx.SaveChanges();
                var rod = ctx.LibConductors.Add(new LibConductors { Description = "Rod", cndr_material = copper.ID, cndr_d = 0.01 });
                ctx.SaveChanges();
                // The second conductor starts 0.05 m off the first conductor's line (y = 0.05), so
                // its length is 10 − 0.05 = 9.95.
                var conductors = new List<Conductors>
                {
                    new Conductors { IDProject = 1, IdCond = rod.ID, dv_Nref = 4, ly_Xs = 0, ly_Ys = 0, ly_Zs = -0.5, ly_Xe = 10, ly_Ye = 0, ly_Ze = -0.5, ly_L = 10 },
                    new Conductors { IDProject = 1, IdCond = rod.ID, dv_Nref = 4, ly_Xs = x, ly_Ys = 0.05, ly_Zs = -0.5, ly_Xe = x, ly_Ye = 10, ly_Ze = -0.5, ly_L = 9.95 },
                };
                ctx.Conductors.AddRange(conductors);
                ctx.SaveChanges();

                // ToList forces the lambda to run for both conductors, so after this step i is 2
                // and is passed on as the next segment index.
                int i = 0;
                List<Segments> segments = conductors.Select(c => Fragmentation.O(c, i++, c.IDMain, 0)).ToList();
                // The same list is passed twice with a 0.1 gap. The caller reads its segments
                // afterwards to see the result.
                Fragmentation.O(ctx, conductors, segments, segments, 0.1, false, i, HFXCalc.XX, true);
                return segments;
            }
        }

        [Fact]
        public void ConductorsThatNearlyMeetAreJoinedAtTheirCommonPoint()
        {
            // With x = 10 the second conductor starts at (10, 0.05), only 0.05 m from the first
            // one's end (10, 0). That is inside the 0.1 gap.
            List<Segments> segments = GapStep(10);

            Assert.Equal(2, segments.Count);
            Segments first = segments[0], second = segments[1];
            Assert.Equal(new[] { 10.0, 0.0, -0.5 }, new[] { first.ly_Xe, first.ly_Ye, first.ly_Ze });
            Assert.Equal(new[] { 10.0, 0.0, -0.5 }, new[] { second.ly_Xs, second.ly_Ys, second.ly_Zs });
            // The second segment's start moves from y = 0.05 to y = 0, so its length grows from
            // 9.95 to 10. The first segment keeps its length.
            Assert.Equal(10.0, second.ly_L, 9);
            Assert.Equal(10.0, first.ly_L, 9);
        }

        [Fact]
        public void ConductorsWhoseLinesMeetBeyondAnEndByMoreThanTheGapAreLeftAlone()
        {
            // The lines cross at (10.5, 0), half a metre past the first conductor's end.
            List<Segments> segments = GapStep(10.5);

            Assert.Equal(2, segments.Count);
            // The first end and the second start are unchanged, because (10, 0) and (10.5, 0.05)
            // are about 0.502 m apart, far more than 0.1.
            Assert.Equal(new[] { 10.0, 0.0 }, new[] { segments[0].ly_Xe, segments[0].ly_Ye });
            Assert.Equal(new[] { 10.5, 0.05 }, new[] { segments[1].ly_Xs, segments[1].ly_Ys });
        }
    }
}
