/*
 * Builds the shared case that the tests start from: a research set-up on clay with the SafeBuck
 * model, the WakeII load model, two seeds, and timing values that the step-count assertions rely
 * on.
 */
using System.Collections.Generic;
using CommonLib.Enums;

namespace CommonLib.Tests
{
    /// <summary>
    /// Builds a full case that every mapper accepts; each test changes only what it checks.
    /// </summary>
    public static class TestCases
    {
        public static InputData FullClayCase()
        {
            // Each call returns a new object, so a test that changes a field does not affect other
            // tests. NumberOfSeeds matches the two entries in SeedPhase and SeedDirection, and EI
            // is left unset so the case file writes "null" for it. The 100 s duration with 0.05,
            // 0.1, 0.5 and 0.3 intervals gives 2001, 1001, 201 and 335 steps.
            return new InputData
            {
                CaseName = "TestCase", ProgramVersion = "2.3.0", CaseFileVersion = "1.0",
                Setup = GuiSetupOption.Research, Plot = PlotOption.Default,
                WriteResultsToFile = WriteResultsOption.Overview, GeneratePlots = true,
                AlignWithPondus = true, ResultsPath = "results",
                LayFactorOption = LayFactorOption.Pilss, IncludeLayFactor = true,
                ApplyInitialPenetrationWaterFilled = true, ApplyUserDefinedHydroDynamicDiameter = false,
                HydroDynamicDiameter = 0.65, OuterDiameterClean = 0.6,
                SubmergedWeightDesign = 1200.0, SubmergedWeightInstallation = 950.0,
                SubmergedWeightWaterFilled = 3100.0, MassTotal = 520.0,
                SoilType = SoilTypeOption.Clay, SoilInitialPenetrationModel = SoilModelOption.SafeBuck,
                ConsiderRemouldedSoil = false, AccountForClaySuction = true,
                ApplyUserDefinedInitialPenetration = true, ApplyTrenchShielding = false,
                ReducedPenetrationBuildUp = false, FrictionFactor = 0.2,
                ShearToNormalStressRatio = 0.25, OverConsolidationRatio = 1.5,
                HydroDynamicLoad = HydroDynamicLoadOption.WakeII,
                WaveTimeSeries = WaveTimeSeriesOption.IrregularWaves,
                WaveSpectrum = WaveSpectrumOption.Jonswap, WaveOrder = WaveOrderOption.Linear,
                SurfaceRoughness = PipeRoughnessOption.VeryRough, ApplySmoothWake = true,
                IncludeLiftReduction = false, StormDuration = 100.0, Hs = 8.5, Tp = 13.0,
                NumberOfSeeds = 2, SeedPhase = new List<int> { 11, 23 },
                SeedDirection = new List<int> { 7, 19 }, IncludeRampUp = true, TrampUp = 10.0,
                DeltaT = 0.05, DeltaTSignal = 0.1, DeltaTResults = 0.5, DeltaTPlot = 0.3,
            };
        }
    }
}
