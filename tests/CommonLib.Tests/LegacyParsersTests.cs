/*
 * Checks LegacyParsers, which turn options into the text labels and checkbox numbers of the
 * spreadsheet case format. Known values give fixed labels, null mostly passes through as null,
 * values that have no label throw, and the checkbox mapper needs a value.
 */
using System;
using System.ComponentModel;
using CommonLib.Enums;
using Xunit;

namespace CommonLib.Tests
{
    public class LegacyParsersTests
    {
        [Fact]
        public void StringMappers_GiveSpreadsheetLabels()
        {
            // Each label is compared as a whole string, so the numbered prefixes and the leading
            // spaces, such as the six spaces before the lay factor label, must match exactly.
            Assert.Equal("1) Database force model",
                LegacyParsers.MapHydroDynamicLoadOption(HydroDynamicLoadOption.DatabaseForceModel));
            Assert.Equal("Regular waves", LegacyParsers.MapWaveTimeSeriesOption(WaveTimeSeriesOption.RegularWaves));
            // Flow type is the exception to null passing through: null gives "N/A", the same text
            // that NotApplicable gives for the penetration model.
            Assert.Equal("N/A", LegacyParsers.MapFlowTypeOption(null));
            Assert.Equal("3) Clay model", LegacyParsers.MapSoilTypeOption(SoilTypeOption.Clay));
            Assert.Equal("Verley and Sotberg (1994)", LegacyParsers.MapInitialPenetrationOption(SoilModelOption.VerleySotberg));
            Assert.Equal("N/A", LegacyParsers.MapInitialPenetrationOption(SoilModelOption.NotApplicable));
            Assert.Equal("User defined (given in Plots sheet)", LegacyParsers.MapPlotOption(PlotOption.UserDefined));
            Assert.Equal("      2) User defined lay factor", LegacyParsers.MapLayFactorOption(LayFactorOption.UserDefined));
            Assert.Equal("1) JONSWAP", LegacyParsers.MapWaveSpectrumOption(WaveSpectrumOption.Jonswap));
            Assert.Equal("2) 2nd order Stoke's", LegacyParsers.MapWaveOrderOption(WaveOrderOption.SecondOrder));
            Assert.Equal("Very rough", LegacyParsers.MapPipeRoughnessOption(PipeRoughnessOption.VeryRough));
        }

        [Fact]
        public void StringMappers_PassNullThroughAndRejectUnlistedValues()
        {
            Assert.Null(LegacyParsers.MapHydroDynamicLoadOption(null));
            Assert.Null(LegacyParsers.MapSoilTypeOption(null));
            // LoadWaveDataFromFile and the NotApplicable wave spectrum and wave order have no
            // label, so they throw instead of returning null.
            Assert.Throws<InvalidEnumArgumentException>(() =>
                LegacyParsers.MapWaveTimeSeriesOption(WaveTimeSeriesOption.LoadWaveDataFromFile));
            Assert.Throws<InvalidEnumArgumentException>(() =>
                LegacyParsers.MapWaveSpectrumOption(WaveSpectrumOption.NotApplicable));
            Assert.Throws<InvalidEnumArgumentException>(() => LegacyParsers.MapWaveOrderOption(WaveOrderOption.NotApplicable));
            Assert.Throws<InvalidEnumArgumentException>(() =>
                LegacyParsers.MapHydroDynamicLoadOption((HydroDynamicLoadOption)9));
        }

        [Fact]
        public void MapBoolToVbaCheckBox_GivesExcelValuesAndRejectsNull()
        {
            Assert.Equal(1, LegacyParsers.MapBoolToVbaCheckBox(true));
            Assert.Equal(-4146, LegacyParsers.MapBoolToVbaCheckBox(false));
            // Null is not checked with an argument check; it fails with NullReferenceException.
            Assert.Throws<NullReferenceException>(() => LegacyParsers.MapBoolToVbaCheckBox(null));
        }
    }
}
