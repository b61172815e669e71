/*
 * Generates apparent resistivities from LayeredSoilModel for known layer values at a range of
 * equal spacings. It then fits them with LayeredSoilFitter and checks the layers it recovers.
 * SetReferenceMeasurements is called before every fit.
 */
using System;
using System.Collections.Generic;
using A;
using XGSLabGlobals.Enums;
using Xunit;

namespace Tests.Part005
{
    public class LayeredSoilFitterTests
    {
        [Fact]
        public void FitsTwoLayerSoilFromMeasurements()
        {
            // Layer resistivities are 100 and 400 with a top-layer thickness of 3.0. Solution is
            // expected to list resistivities and then thicknesses, as [100, 400, 3.0].
            var lr = new List<double> { 100, 400 }; var lt = new List<double> { 3.0 }; var data = new List<ResistivityMeasurement>(); int id = 1;
            // Spacings run from 0.5 to 50, well past the 3.0 thickness of the top layer.
            foreach (double a in new[] { 0.5, 1, 2, 3, 5, 7, 10, 15, 20, 30, 50 })
                data.Add(new ResistivityMeasurement(id++, a, a, LayeredSoilModel.ApparentResistivity(a, a, lr, lt, ApparentResistivityQuadrature.NN, ApparentResistivityQuadrature.O, ApparentResistivityQuadrature.AN), true));
            var fit = new LayeredSoilFitter(false); fit.SetReferenceMeasurements(data);
            Assert.True(fit.Fit(data, 2, Constraints.FIXED));
            // Resistivities are checked to whole numbers and the thickness to one decimal.
            Assert.Equal(100, fit.Solution[0], 0); Assert.Equal(400, fit.Solution[1], 0); Assert.Equal(3.0, fit.Solution[2], 1);
        }

        // A first three-layer fit with no start guess and no bounds set beforehand builds its
        // start from the default bounds and fits the soil.
        [Fact]
        public void FitsThreeLayerSoilWithoutBoundsSetBeforehand()
        {
            var lr = new List<double> { 100, 400, 50 }; var lt = new List<double> { 2.0, 6.0 }; var data = new List<ResistivityMeasurement>(); int id = 1;
            foreach (double a in new[] { 0.5, 1, 2, 3, 5, 7, 10, 15, 20, 30, 50, 70, 100 })
                data.Add(new ResistivityMeasurement(id++, a, a, LayeredSoilModel.ApparentResistivity(a, a, lr, lt, ApparentResistivityQuadrature.NN, ApparentResistivityQuadrature.O, ApparentResistivityQuadrature.AN), true));
            var fit = new LayeredSoilFitter(false); fit.SetReferenceMeasurements(data);
            Assert.True(fit.Fit(data, 3, Constraints.FIXED));
            // Five values: three resistivities and two thicknesses.
            Assert.Equal(5, fit.Solution.Length);
            // Only the first and third resistivities are checked, each within 10 percent of 100
            // and 50.
            Assert.InRange(fit.Solution[0], 90, 110); Assert.InRange(fit.Solution[2], 45, 55);
        }

        // Fitting with fewer measurements than parameters, under the 60 s limit, hands the
        // solver's refusal to the caller.
        [Fact]
        public void TimedFitWithTooFewMeasurementsThrowsToTheCaller()
        {
            // Two readings against three unknowns for two layers: two resistivities and one
            // thickness.
            var data = new List<ResistivityMeasurement> { new ResistivityMeasurement(1, 1, 1, 100, true), new ResistivityMeasurement(2, 2, 2, 120, true) };
            var fit = new LayeredSoilFitter(false); fit.SetReferenceMeasurements(data);
            // ThrowsAny accepts any exception type, so the test isn't tied to the solver's own.
            Assert.ThrowsAny<Exception>(() => fit.FitWithTimeout(data, 2, Constraints.FIXED));
        }
    }
}
