/*
 * Checks AQX licence handling: a licence written and read back with no key stays refused, and Set
 * fills fixed size, count and layer limits for each edition.
 */
using System.Collections.Generic;
using System.IO;
using A;
using VeldaVik;
using Xunit;

namespace Tests.Part001
{
    public class LicenceTests
    {
        [Fact]
        public void LicenceCheckRefusesWithoutKey()
        {
            var lic = new AQX(Path.GetTempPath(), "prod");
            lic.Set(XGSLabVersion.ProfessionalM, "full", new List<LicModule> { LicModule.GSA, LicModule.NETS });
            lic.SetTimeOut("01/01/2030", "365");
            lic.Write();
            lic.Read();

            Assert.False(lic.LicensePresent);
            Assert.False(lic.KeyActive);
            // Any status other than 0 passes, so the test only expects a failure code, not a
            // particular one.
            Assert.NotEqual(0, lic.GetKeyStatus());
            Assert.Equal("", lic.LicenceString);
            // A refused query is expected to return false and leave the out value null.
            Assert.False(lic.Query("GSA", out string value));
            Assert.Null(value);
            // A new instance on the same folder must also report no licence, so the earlier Write
            // did not leave a licence that counts as present.
            Assert.False(new AQX(Path.GetTempPath(), "prod").LicensePresent);
        }

        /// <summary>
        /// Editions ending in M expect 20 layers, those ending in 2 or 3 expect that many.
        /// Professional editions expect 100000 and 5000 for the size and count limits.
        /// </summary>
        [Theory]
        [InlineData(XGSLabVersion.Demo, 2000, 20, 2)]
        [InlineData(XGSLabVersion.DemoM, 2000, 20, 20)]
        [InlineData(XGSLabVersion.Light2, 2000, 20, 2)]
        [InlineData(XGSLabVersion.Light3, 2000, 20, 3)]
        [InlineData(XGSLabVersion.LightM, 2000, 20, 20)]
        [InlineData(XGSLabVersion.Standard2, 5000, 50, 2)]
        [InlineData(XGSLabVersion.Standard3, 5000, 50, 3)]
        [InlineData(XGSLabVersion.StandardM, 5000, 50, 20)]
        [InlineData(XGSLabVersion.Professional2, 100000, 5000, 2)]
        [InlineData(XGSLabVersion.Professional3, 100000, 5000, 3)]
        [InlineData(XGSLabVersion.ProfessionalM, 100000, 5000, 20)]
        [InlineData(XGSLabVersion.ResearchM, 5000, 50, 20)]
        [InlineData(XGSLabVersion.Educational, 1000, 20, 2)]
        public void SetAppliesEditionLimits(XGSLabVersion ver, int size, int count, int layers)
        {
            var lic = new AQX();
            // The null description is expected to come back as an empty Description.
            lic.Set(ver, null, new List<LicModule> { LicModule.Null });

            Assert.Equal(size, lic.SizeLimit);
            Assert.Equal(count, lic.CountLimit);
            Assert.Equal(layers, lic.Layers);
            Assert.Equal("", lic.Description);
        }
    }
}
