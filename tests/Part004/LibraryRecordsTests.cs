/*
 * Checks Validate on library records built in memory, breaking one field at a time and counting
 * the errors. It also checks the equivalent diameter and conductor count that LinkProperties
 * derives for a single-conductor line.
 */
using System.Collections.Generic;
using A;
using PRIROBEXLibrary.Enums;
using XGSLabData.Classes.Support;
using XGSLabData.db;
using Xunit;

namespace Tests.Part004
{
    /// <summary>Library records: their checks and the link properties read from them.</summary>
    public class LibraryRecordsTests
    {
        /// <summary>
        /// Built once and shared by all tests, it is only passed to Validate.
        /// </summary>
        private static readonly Translator Language = new Translator(typeof(Translator).Assembly, "Tests.Part004.None", "");

        /// <summary>
        /// Returns a new record on each call, so breaking a field in one check can't leak into the
        /// next.
        /// </summary>
        private static LibTransformers3WExp Transformer3W() => new LibTransformers3WExp
        {
            Description = "TR 3W", Phases = 3, ConnGroup = 11, RatedPowerIn = 40, RatedPowerOut1 = 20, RatedPowerOut2 = 20,
            RatedFrequency = 50, Vin = 132, Vout1 = 20, Vout2 = 10, vsc_in_out1 = 12, vsc_in_out2 = 12, vsc_out1_out2 = 12,
            psc_in_out1 = 0.5, psc_in_out2 = 0.5, psc_out1_out2 = 0.5, i0 = 1, p0 = 0.1
        };

        private static LibTransformers2WExp Transformer2W() => new LibTransformers2WExp
        {
            Description = "TR 2W", Phases = 3, ConnGroup = 11, RatedPower = 40, RatedFrequency = 50, Vin = 132, Vout = 20,
            vsc = 12, psc = 0.5, i0 = 1, p0 = 0.1
        };

        [Fact]
        public void ARecordWithABadFieldFailsItsCheckAndAGoodOnePasses()
        {
            var materials = new List<LibMaterials>();
            List<string> errors;

            // A complete record passes first, so the single error after Rho is set to 0 can only
            // come from that field.
            var material = new LibMaterialsExp { Description = "Copper", Rho = 1.7e-8f, AlphaRho = 0.0039, Epsr = 1, Mur = 1 };
            Assert.True(material.Validate(ProjectUnits.Metric, materials, Language, out errors));
            material.Rho = 0;
            Assert.False(material.Validate(ProjectUnits.Metric, materials, Language, out errors));
            Assert.Single(errors);

            // A record with only a description fails, and the test requires at least one error
            // without fixing a count.
            Assert.False(new LibSCExp { Description = "SC" }.Validate(ProjectUnits.Metric, materials, Language, out errors));
            Assert.NotEmpty(errors);

            Assert.True(Transformer3W().Validate(ProjectUnits.Metric, materials, Language, out errors));
            var transformer3W = Transformer3W();
            // A zero output voltage alone must produce exactly one error, the same rule as for
            // Vout on the two-winding record below.
            transformer3W.Vout2 = 0;
            Assert.False(transformer3W.Validate(ProjectUnits.Metric, materials, Language, out errors));
            Assert.Single(errors);

            Assert.True(Transformer2W().Validate(ProjectUnits.Metric, materials, Language, out errors));
            var transformer2W = Transformer2W();
            transformer2W.Vout = 0;
            Assert.False(transformer2W.Validate(ProjectUnits.Metric, materials, Language, out errors));
            Assert.Single(errors);
        }

        [Fact]
        public void ASingleConductorLineTakesTheLargerConductorDiameter()
        {
            // bndl_n = 1 with bndl_D = 0 is a single conductor, and the diameters 0.012 and 0.02
            // differ so the check can tell which one is used.
            var lines = new List<LibLines> { new LibLines { ID = 5, Description = "Line", bndl_n = 1, bndl_D = 0, cndr_d1 = 0.012, cndr_d2 = 0.02 } };

            // The second argument, 5, equals the line's ID, and the other sources are null or
            // empty.
            var link = new LinkProperties(4, 5, null, null, lines, null, new List<LibMaterials>());

            Assert.Equal(0.02, link.DbEq);
            Assert.Equal(1, link.Nb);
        }
    }
}
