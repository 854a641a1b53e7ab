/*
 * Checks FortranMappers, which turn case options into engine integer codes, flags and strings. The
 * tests cover the single-option mappers, the lay factor flags, the penetration and roughness codes
 * that depend on two inputs, the wave and acceleration choices driven by the load model, and the
 * text labels used for batch runs. Null and out-of-range inputs are part of each contract.
 */
using System;
using System.ComponentModel;
using System.IO;
using CommonLib.Enums;
using CommonLib.FortranInterface;
using Xunit;

namespace CommonLib.Tests
{
    public class FortranMappersTests
    {
        [Fact]
        public void OptionMappers_GiveEngineCodes()
        {
            // The set-up code starts at 1 (Commercial is 1), while the load model follows its
            // zero-based declaration order (HorizontalSineForce is 5).
            Assert.Equal(1, FortranMappers.MapSetupOptionFortran(GuiSetupOption.Commercial));
            Assert.Equal(5, FortranMappers.MapHydroDynamicLoadOptionFortran(HydroDynamicLoadOption.HorizontalSineForce));
            // The write-results codes do not follow the declaration order: None gives 2 and
            // Overview gives 3.
            Assert.Equal(2, FortranMappers.MapWriteResultsOptionFortran(WriteResultsOption.None));
            Assert.Equal(3, FortranMappers.MapWriteResultsOptionFortran(WriteResultsOption.Overview));
            Assert.Equal(3, FortranMappers.MapSoilTypeOptionFortran(SoilTypeOption.Clay));
            Assert.Equal(2, FortranMappers.MapPlotOptionFortran(PlotOption.UserDefined));
            Assert.Equal(1, FortranMappers.MapWaveOrderOptionFortran(WaveOrderOption.NotApplicable));
            Assert.Equal(2, FortranMappers.MapWaveOrderOptionFortran(WaveOrderOption.SecondOrder));
            Assert.Equal(1, FortranMappers.MapWaveSpectrumOptionFortran(WaveSpectrumOption.NotApplicable));
            // Null handling differs between mappers: flow type gives 1, the bool flag gives 2,
            // yes/no gives null, a double gives "null" and an int gives an empty string.
            Assert.Equal(1, FortranMappers.MapFlowTypeOptionFortran(null));
            Assert.Equal(2, FortranMappers.MapBoolToFortranFlag(null));
            Assert.Null(FortranMappers.MapBoolToYesNo(null));
            Assert.Equal("null", FortranMappers.DoubleToStringFortranCompatible(null));
            Assert.Equal("", FortranMappers.IntToStringFortranCompatible(null));
        }

        [Fact]
        public void OptionMappers_RejectNullAndUnknownValues()
        {
            // A null option throws ArgumentNullException, while a value outside the enum, such as
            // 9, throws InvalidEnumArgumentException.
            Assert.Throws<ArgumentNullException>(() => FortranMappers.MapSetupOptionFortran(null));
            Assert.Throws<InvalidEnumArgumentException>(() => FortranMappers.MapSetupOptionFortran((GuiSetupOption)9));
            Assert.Throws<ArgumentNullException>(() => FortranMappers.MapHydroDynamicLoadOptionFortran(null));
            Assert.Throws<InvalidEnumArgumentException>(() => FortranMappers.MapSoilTypeOptionFortran((SoilTypeOption)9));
            Assert.Throws<InvalidEnumArgumentException>(() => FortranMappers.MapWaveSpectrumOptionFortran((WaveSpectrumOption)9));
            Assert.Throws<ArgumentNullException>(() => FortranMappers.MapWriteResultsOptionFortran(null));
        }

        [Fact]
        public void LayFactorFlags_ExcludeEachOtherAndNeedBothInputs()
        {
            // Each lay factor flag is true only when the factor is included and the option matches
            // that flag, so the two flags never both hold. A null in either argument throws, even
            // when the other argument would already decide the result.
            Assert.True(FortranMappers.MapCalculatedLayFactorFortran(true, LayFactorOption.Pilss));
            Assert.False(FortranMappers.MapUserDefinedLayFactorFortran(true, LayFactorOption.Pilss));
            Assert.True(FortranMappers.MapUserDefinedLayFactorFortran(true, LayFactorOption.UserDefined));
            Assert.False(FortranMappers.MapCalculatedLayFactorFortran(false, LayFactorOption.Pilss));
            Assert.Throws<ArgumentNullException>(() => FortranMappers.MapCalculatedLayFactorFortran(false, null));
            Assert.Throws<ArgumentNullException>(() => FortranMappers.MapUserDefinedLayFactorFortran(null, LayFactorOption.Pilss));
        }

        [Fact]
        public void InitialPenetration_DependsOnSoilTypeAndModel()
        {
            // NotApplicable, Verley-Sotberg on sand and Verley-Lund on clay all give 1, and
            // Geotechnical on clay gives 3.
            Assert.Equal(1, FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.NotApplicable, SoilTypeOption.Coulomb));
            Assert.Equal(1, FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.VerleySotberg, SoilTypeOption.Sand));
            Assert.Equal(1, FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.VerleyLund, SoilTypeOption.Clay));
            Assert.Equal(3, FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.Geotechnical, SoilTypeOption.Clay));
            // SafeBuck is rejected on Coulomb and sand soil, and Verley-Sotberg is rejected on
            // clay. These combinations throw InvalidDataException, which is different from the
            // out-of-range and null errors below.
            Assert.Throws<InvalidDataException>(() =>
                FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.SafeBuck, SoilTypeOption.Coulomb));
            Assert.Throws<InvalidDataException>(() =>
                FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.SafeBuck, SoilTypeOption.Sand));
            Assert.Throws<InvalidDataException>(() =>
                FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.VerleySotberg, SoilTypeOption.Clay));
            Assert.Throws<ArgumentOutOfRangeException>(() =>
                FortranMappers.MapInitialPenetrationOptionFortran((SoilModelOption)9, SoilTypeOption.Clay));
            Assert.Throws<ArgumentNullException>(() =>
                FortranMappers.MapInitialPenetrationOptionFortran(SoilModelOption.SafeBuck, null));
        }

        [Fact]
        public void Roughness_IsCappedAtRoughExceptForDatabaseForceModel()
        {
            // VeryRough is kept as 3 only with the database force model; with other models it
            // drops to 2, the Rough code.
            Assert.Equal(3, FortranMappers.MapPipeRoughnessOptionFortran(PipeRoughnessOption.VeryRough,
                HydroDynamicLoadOption.DatabaseForceModel));
            Assert.Equal(2, FortranMappers.MapPipeRoughnessOptionFortran(PipeRoughnessOption.VeryRough,
                HydroDynamicLoadOption.WakeII));
            Assert.Equal(1, FortranMappers.MapPipeRoughnessOptionFortran(PipeRoughnessOption.Smooth,
                HydroDynamicLoadOption.WakeII));
            Assert.Throws<ArgumentNullException>(() =>
                FortranMappers.MapPipeRoughnessOptionFortran(PipeRoughnessOption.Smooth, null));
        }

        [Fact]
        public void GenerateRegularWave_ForceDrivenModelsOverrideWaveOption()
        {
            // Wave data from file gives 3 under WakeII, while the force time series model gives 1
            // even when irregular waves are asked for.
            Assert.Equal(3, FortranMappers.GenerateRegularWave(WaveTimeSeriesOption.LoadWaveDataFromFile,
                HydroDynamicLoadOption.WakeII));
            Assert.Equal(1, FortranMappers.GenerateRegularWave(WaveTimeSeriesOption.NotApplicable,
                HydroDynamicLoadOption.WakeI));
            Assert.Equal(1, FortranMappers.GenerateRegularWave(WaveTimeSeriesOption.IrregularWaves,
                HydroDynamicLoadOption.ForceTimeSeriesFromFile));
            Assert.Throws<ArgumentNullException>(() =>
                FortranMappers.GenerateRegularWave(null, HydroDynamicLoadOption.ForceTimeSeriesFromFile));
        }

        [Fact]
        public void ExplicitAcceleration_OnlyForWaveDataFromFileWithoutForceModel()
        {
            // Explicit acceleration is true only for wave data from file under a wake model; the
            // sine force model turns it off.
            Assert.False(FortranMappers.ExplicitAcceleration(WaveTimeSeriesOption.LoadWaveDataFromFile,
                HydroDynamicLoadOption.HorizontalSineForce));
            Assert.True(FortranMappers.ExplicitAcceleration(WaveTimeSeriesOption.LoadWaveDataFromFile,
                HydroDynamicLoadOption.WakeII));
            Assert.False(FortranMappers.ExplicitAcceleration(WaveTimeSeriesOption.RegularWaves,
                HydroDynamicLoadOption.WakeII));
            Assert.Throws<ArgumentNullException>(() =>
                FortranMappers.ExplicitAcceleration(WaveTimeSeriesOption.RegularWaves, null));
        }

        [Fact]
        public void BatchRunLabels_MergeOptionsTheBatchRunsDoNotTellApart()
        {
            // The batch labels merge options: WakeII is reported as DatabaseForceModel, and wave
            // data from file is reported as IrregularWaves. A null load model or wave option
            // throws InvalidEnumArgumentException, not ArgumentNullException.
            Assert.Equal("DatabaseForceModel", FortranMappers.MapHydroDynamicLoadOptionBatchRuns(HydroDynamicLoadOption.WakeII));
            Assert.Equal("HorizontalSineForce",
                FortranMappers.MapHydroDynamicLoadOptionBatchRuns(HydroDynamicLoadOption.HorizontalSineForce));
            Assert.Throws<InvalidEnumArgumentException>(() => FortranMappers.MapHydroDynamicLoadOptionBatchRuns(null));
            Assert.Equal("IrregularWaves",
                FortranMappers.MapWaveTimeSeriesOptionBatchRuns(WaveTimeSeriesOption.LoadWaveDataFromFile));
            Assert.Equal("RegularWaves", FortranMappers.MapWaveTimeSeriesOptionBatchRuns(WaveTimeSeriesOption.RegularWaves));
            Assert.Throws<InvalidEnumArgumentException>(() => FortranMappers.MapWaveTimeSeriesOptionBatchRuns(null));
            // The soil type decides first: Coulomb gives NotApplicable and sand gives
            // VerleySotberg whatever the model is, and only clay keeps the model's name.
            Assert.Equal("NotApplicable",
                FortranMappers.MapInitialPenetrationOptionBatchRuns(SoilModelOption.SafeBuck, SoilTypeOption.Coulomb));
            Assert.Equal("VerleySotberg",
                FortranMappers.MapInitialPenetrationOptionBatchRuns(SoilModelOption.NotApplicable, SoilTypeOption.Sand));
            Assert.Equal("SafeBuck",
                FortranMappers.MapInitialPenetrationOptionBatchRuns(SoilModelOption.SafeBuck, SoilTypeOption.Clay));
            Assert.Throws<ArgumentNullException>(() =>
                FortranMappers.MapInitialPenetrationOptionBatchRuns(null, SoilTypeOption.Clay));
        }
    }
}
