/*
 * Turns the nullable option enumerations of the input model into the exact display strings of the
 * VBA user interface, and turns a nullable bool into the integer codes its checkboxes use. Each
 * string mapper except MapFlowTypeOption returns null for a null option. Each of them also throws
 * InvalidEnumArgumentException for any value it has no case for, so adding an enum member without
 * a matching case here makes mapping fail at run time. The mappers hold no state and can be called
 * in any order.
 */
using System;
using System.ComponentModel;
using CommonLib.Enums;
namespace CommonLib
{
    /// <summary>
    /// Maps enumerations to strings used by the VBA UI
    /// </summary>
    public static class LegacyParsers
    {

        #region String mappings


        /// <summary>
        /// The numbered labels follow two separate lists. The first four values use 0) to 3), while
        /// DatabaseForceModel and HorizontalSineForce restart at 1) and 2), so a label's number
        /// alone does not identify the option.
        /// </summary>
        public static string MapHydroDynamicLoadOption(HydroDynamicLoadOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case HydroDynamicLoadOption.ForceTimeSeriesFromFile:
                    return "0) Force time series from file";
                case HydroDynamicLoadOption.WakeI:
                    return "1) Wake I";
                case HydroDynamicLoadOption.WakeII:
                    return "2) Wake II";
                case HydroDynamicLoadOption.WakeIIA:
                    return "3) Wake IIA";
                case HydroDynamicLoadOption.DatabaseForceModel:
                    return "1) Database force model";
                case HydroDynamicLoadOption.HorizontalSineForce:
                    return "2) Horizontal sine force";
                default: throw new InvalidEnumArgumentException($"Unknown HydroDynamicLoadOption: {value}");
            }
        }
        /// <summary>
        /// Only the regular and irregular cases have labels; any other value throws.
        /// </summary>
        public static string MapWaveTimeSeriesOption(WaveTimeSeriesOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case WaveTimeSeriesOption.IrregularWaves:
                    return "Irregular waves";
                case WaveTimeSeriesOption.RegularWaves:
                    return "Regular waves";
                default: throw new InvalidEnumArgumentException($"Unknown WaveTimeSeriesOption: {value}");
            }
        }

        /// <summary>
        /// Ignores its argument and returns "N/A" for every value, null included, unlike the other
        /// mappers.
        /// </summary>
        public static string MapFlowTypeOption(FlowTypeOption? value)
        {
            return "N/A";
        }
        /// <summary>
        /// The three soil models map to labels numbered 1) to 3); any other value throws.
        /// </summary>
        public static string MapSoilTypeOption(SoilTypeOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case SoilTypeOption.Coulomb:
                    return "1) Coulomb model";
                case SoilTypeOption.Sand:
                    return "2) Sand model";
                case SoilTypeOption.Clay:
                    return "3) Clay model";
                default: throw new InvalidEnumArgumentException($"Unknown SoilTypeOption: {value}");
            }
        }
        /// <summary>
        /// VerleySotberg has no number prefix, and NotApplicable maps to "N/A" rather than null. A
        /// null result therefore comes only from a null input.
        /// </summary>
        public static string MapInitialPenetrationOption(SoilModelOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case SoilModelOption.VerleyLund:
                    return "1) Verley and Lund (1995)";
                case SoilModelOption.SafeBuck:
                    return "2) SAFEBUCK";
                case SoilModelOption.Geotechnical:
                    return "3) Geotechnical model";
                case SoilModelOption.VerleySotberg:
                    return "Verley and Sotberg (1994)";
                case SoilModelOption.NotApplicable:
                    return "N/A";
                default: throw new InvalidEnumArgumentException($"Unknown SoilModelOption: {value}");
            }
        }
        /// <summary>
        /// UserDefined maps to a label that refers to a Plots sheet; the text is returned verbatim.
        /// </summary>
        public static string MapPlotOption(PlotOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case PlotOption.Default:
                    return "Default";
                case PlotOption.UserDefined:
                    return "User defined (given in Plots sheet)";
                default: throw new InvalidEnumArgumentException($"Unknown PlotOption: {value}");
            }
        }
        /// <summary>
        /// The six leading spaces are part of each returned label and are kept exactly.
        /// </summary>
        public static string MapLayFactorOption(LayFactorOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case LayFactorOption.Pilss:
                    return "      1) Lay factor calculated by PILSS";
                case LayFactorOption.UserDefined:
                    return "      2) User defined lay factor";
                default: throw new InvalidEnumArgumentException($"Unknown LayFactorOption: {value}");
            }
        }
        /// <summary>
        /// Only Jonswap has a label; every other WaveSpectrumOption value throws.
        /// </summary>
        public static string MapWaveSpectrumOption(WaveSpectrumOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case WaveSpectrumOption.Jonswap:
                    return "1) JONSWAP";
                default: throw new InvalidEnumArgumentException($"Unknown WaveSpectrumOption: {value}");
            }
        }
        /// <summary>
        /// The apostrophe in the second-order label is part of the returned text.
        /// </summary>
        public static string MapWaveOrderOption(WaveOrderOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case WaveOrderOption.Linear:
                    return "1) Linear Airy";
                case WaveOrderOption.SecondOrder:
                    return "2) 2nd order Stoke's";
                default: throw new InvalidEnumArgumentException($"Unknown WaveOrderOption: {value}");
            }
        }
        /// <summary>
        /// The three roughness values carry no number prefix, unlike most other labels.
        /// </summary>
        public static string MapPipeRoughnessOption(PipeRoughnessOption? value)
        {
            if (value == null)
                return null;

            switch (value)
            {
                case PipeRoughnessOption.Smooth:
                    return "Smooth";
                case PipeRoughnessOption.Rough:
                    return "Rough";
                case PipeRoughnessOption.VeryRough:
                    return "Very rough";
                default: throw new InvalidEnumArgumentException($"Unknown PipeRoughnessOption: {value}");
            }
        }
        #endregion String mappings
        #region Boolean mappings
        /// <summary>
        /// Maps a boolean variable to a VBA checkbox value
        /// </summary>
        /// <param name="option">The bool to convert</param>
        /// <returns>VBA xlFalse = -4146 or xlTrue = 1</returns>
        public static int MapBoolToVbaCheckBox(bool? option)
        {
            // A null option throws NullReferenceException instead of mapping to unchecked, unlike
            // the string mappers that pass null through.
            if (option == null)
                throw new NullReferenceException("Vba checkbox cannot be set to 'null'");
            if (option == false)
                return -4146;
            return 1;
        }
        #endregion Boolean mappings
    }
}
