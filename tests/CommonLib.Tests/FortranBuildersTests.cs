/*
 * Checks the engine parameter bundle from FortranBuilders on the full clay case: the fixed array
 * sizes, chosen slots, step counts worked out from the durations and intervals, and flags mapped
 * from options. The bundle is then rebuilt after the soil options change, and a case without a
 * load model must throw.
 */
using System;
using CommonLib.Enums;
using CommonLib.FortranInterface;
using Xunit;

namespace CommonLib.Tests
{
    public class FortranBuildersTests
    {
        [Fact]
        public void BuildInputDataFortranCall_FillsEveryPartOfTheBundle()
        {
            InputData inputs = TestCases.FullClayCase();
            InputDataFortranCall call = FortranBuilders.BuildInputDataFortranCall(inputs);

            // The array sizes are fixed whatever the case holds; they are listed in the same order
            // as the properties below.
            Assert.Equal(new[] { 12, 17, 10, 6, 36, 22, 9, 4, 1, 1, 2 }, new[]
            {
                call.InpCrossSection.Length, call.InpHydroReal.Length, call.InpHydroInt.Length,
                call.SeedArrayPhase.Length, call.SeedArrayDir.Length, call.InpSoilReal.Length,
                call.InpSoilInt.Length, call.InpTimeReal.Length, call.InpTimeInt.Length,
                call.InpDynReal.Length, call.InpDynInt.Length
            });
            Assert.Equal(950.0, call.InpCrossSection[3]);
            // The phase array has six slots; the two seeds fill the first two and the rest stay 0.
            // The direction array has 36 slots and is filled the same way.
            Assert.Equal(new[] { 11, 23, 0, 0, 0, 0 }, call.SeedArrayPhase);
            Assert.Equal(19, call.SeedArrayDir[1]);
            Assert.Equal(0, call.SeedArrayDir[35]);
            Assert.Equal(2, call.InpHydroInt[2]);
            Assert.Equal(1, call.InpSoilInt[7]);
            // 100 s / 0.05 = 2000 intervals plus the start gives 2001; at 0.1 this gives 1001 and
            // at 0.5 it gives 201. At 0.3 there are 333 whole intervals, plus the start and a
            // remainder, which gives 335.
            Assert.Equal(2001, call.NrOfTimeSteps);
            Assert.Equal(1001, call.NrOfTimeStepsSignal);
            Assert.Equal(201, call.NrOfTimeStepsRes);
            Assert.Equal(335, call.NrOfTimeStepsPlot);
            Assert.Equal(1, call.AddedPlotRows);
            // StepLength is the plot interval divided by the time step: 0.3 / 0.05 = 6.
            Assert.Equal(6, call.StepLength);
            Assert.Equal(0.3, call.DeltaTPlot);
            // WriteResultsOption.Overview maps to 3, which matches the mapper test.
            Assert.Equal(3, call.ResultsToFile);
            Assert.Equal(2, call.ReadWaveVelFromFile);
            Assert.Equal(2, call.CallerCode);
            Assert.False(call.ExplicitAcceleration);
            Assert.True(call.BGeneratePlots);
            Assert.True(call.PondusAlignment);
            Assert.False(call.ReducedPenetrationBuildUp);
            Assert.Equal("TestCase", call.CaseName);

            // With Coulomb soil and no penetration model, slot 7 changes from 1 to 2 and slot 6
            // holds 2.
            inputs.SoilType = SoilTypeOption.Coulomb;
            inputs.SoilInitialPenetrationModel = SoilModelOption.NotApplicable;
            call = FortranBuilders.BuildInputDataFortranCall(inputs);
            Assert.Equal(2, call.InpSoilInt[6]);
            Assert.Equal(2, call.InpSoilInt[7]);
        }

        [Fact]
        public void BuildInputDataFortranCall_CaseWithoutLoadModel_Throws()
        {
            InputData inputs = TestCases.FullClayCase();
            inputs.HydroDynamicLoad = null;
            Assert.Throws<ArgumentNullException>(() => FortranBuilders.BuildInputDataFortranCall(inputs));
        }
    }
}
