using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using CommonLib.Enums;

namespace CommonLib.FortranInterface
{
    /// <summary>
    /// Utility class for mapping Enums.
    /// </summary>
    public static class FortranMappers
    {
        /// <summary>
        /// Converts the GUI setup option to the engine code: Commercial is 1 and Research is 2.
        /// </summary>
        public static int MapSetupOptionFortran(GuiSetupOption? value)
        {
            switch (value)
            {
                case null: throw new ArgumentNullException(nameof(value), $"{nameof(GuiSetupOption)} not specified");
                case GuiSetupOption.Commercial:
                    return 1;
                case GuiSetupOption.Research:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(GuiSetupOption)}: {value}");
            }
        }

        /// <summary>
        /// Returns true only for an included lay factor of type Pilss; it throws when either input
        /// is null, even if the lay factor is excluded.
        /// </summary>
        public static bool MapCalculatedLayFactorFortran(bool? includeLayFactor, LayFactorOption? layFactorOption)
        {
            if (includeLayFactor == null)
            {
                throw new ArgumentNullException(nameof(includeLayFactor), $"{nameof(LayFactorOption)} not specified");
            }

            if (layFactorOption == null)
            {
                throw new ArgumentNullException(nameof(layFactorOption), $"{nameof(LayFactorOption)} not specified");
            }

            return (bool)includeLayFactor && layFactorOption == LayFactorOption.Pilss;
        }

        /// <summary>
        /// Returns true only for an included, user-defined lay factor; both inputs must be
        /// non-null.
        /// </summary>
        public static bool MapUserDefinedLayFactorFortran(bool? includeLayFactor, LayFactorOption? layFactorOption)
        {
            if (includeLayFactor == null)
            {
                throw new ArgumentNullException(nameof(includeLayFactor), $"{nameof(LayFactorOption)} not specified");
            }

            if (layFactorOption == null)
            {
                throw new ArgumentNullException(nameof(layFactorOption), $"{nameof(LayFactorOption)} not specified");
            }

            return (bool)includeLayFactor && layFactorOption == LayFactorOption.UserDefined;
        }
        /// <summary>
        /// Engine code for USETDY: 0 to 5 in declaration order. Other mappers check these same
        /// options by name, so changing a code affects roughness and wave generation too.
        /// </summary>
        public static int MapHydroDynamicLoadOptionFortran(HydroDynamicLoadOption? value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException(nameof(value), $"{nameof(HydroDynamicLoadOption)} not specified");
                case HydroDynamicLoadOption.ForceTimeSeriesFromFile:
                    return 0;
                case HydroDynamicLoadOption.WakeI:
                    return 1;
                case HydroDynamicLoadOption.WakeII:
                    return 2;
                case HydroDynamicLoadOption.WakeIIA:
                    return 3;
                case HydroDynamicLoadOption.DatabaseForceModel:
                    return 4;
                case HydroDynamicLoadOption.HorizontalSineForce:
                    return 5;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(HydroDynamicLoadOption)}: {value}");
            }
        }

        /// <summary>
        /// Batch runs only tell apart DatabaseForceModel and HorizontalSineForce; every other load
        /// model is written as DatabaseForceModel. Null throws InvalidEnumArgumentException, not
        /// ArgumentNullException.
        /// </summary>
        public static string MapHydroDynamicLoadOptionBatchRuns(HydroDynamicLoadOption? value)
        {
            switch (value)
            {
                case null:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(HydroDynamicLoadOption)}: {value}");
                case HydroDynamicLoadOption.DatabaseForceModel:
                case HydroDynamicLoadOption.HorizontalSineForce:
                    return value.ToString();
                default:
                    return HydroDynamicLoadOption.DatabaseForceModel.ToString();
            }
        }

        /// <summary>
        /// The codes are not in enum order: Detailed is 1, None is 2 and Overview is 3.
        /// </summary>
        public static int MapWriteResultsOptionFortran(WriteResultsOption? value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException(nameof(value), $"{nameof(WriteResultsOption)} not specified");
                case WriteResultsOption.Detailed:
                    return 1;
                case WriteResultsOption.Overview:
                    return 3;
                case WriteResultsOption.None:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(WriteResultsOption)}: {value}");
            }
        }

        /// Explicit acceleration (or direct acceleration):
        /// ----------------------------------------------
        /// In some cases direct acceleration of particles are preferred. In these cases the following procedure is followed:
        ///
        /// Example: 3 GroundCurrents (not wave or forced) and wave-Velocity is taken from file
        /// In this case we get wave-velocity from file (real numbers in twodim_waveVel.txt)
        ///
        /// Calculations: one point at time t0
        /// ----------------
        /// Rv0 = Ramp(t0)*(F0+F1+F2+F3+Fe)  (Input to ode_1)
        ///       ode_1 => new velocities valid at t0.
        ///		  Then LOOP THROUGH ALL: New forces is calculated via ode_2 and calc_one_twodim_Fi in order, we get F0'+F1'+F2'+F3'+fe' = Ras(t0).
        ///		  If Fe not calculated => Fe'=Fe.
        ///       For point at t1: Ras(t1) = -(F0'+F1'+F2'+F3'+fe')/(mass+added_mass)
        ///
        ///       The contact routines(plas, stat) are called to give updated forces due to possible contact.
        ///       Two correction loops and corresponding preditcions for Ras(t1) and the velocity is done.
        ///
        /// At time t1:
        /// --------------
        ///  No ode is calculated. Ras(t1) = -(F0'+F1'+F2'+F3'+fe')/(mass+added_mass), where the forces are calculated for t1 using velocities valid  at time t0.
        ///  Rv(t1) = Ramp(t1)*(F0+F1+F2+F3+Fe), and then Fi-loop and prediction loop are done ( "same as for t0" ), IF wave force is not time_series, then correction loop also for wave force.
        /// ----------- 
        ///
        public static bool ExplicitAcceleration(WaveTimeSeriesOption? waveTimeSeriesOption, HydroDynamicLoadOption? hLoadOption)
        {
            // Both arguments are checked for null before the load model can short-circuit the
            // result.
            if (waveTimeSeriesOption == null)
            {
                throw new ArgumentNullException(nameof(waveTimeSeriesOption), $"{nameof(WaveTimeSeriesOption)} not specified");
            }

            if (hLoadOption == null)
            {
                throw new ArgumentNullException(nameof(hLoadOption), $"{nameof(HydroDynamicLoadOption)} not specified");
            }

            //This one is usually not applied
            if (hLoadOption == HydroDynamicLoadOption.ForceTimeSeriesFromFile ||
                hLoadOption == HydroDynamicLoadOption.HorizontalSineForce)
            {
                // File-based and sine force models never use explicit acceleration, whatever the
                // wave option.
                return false;
            }

            // Otherwise explicit acceleration is on only when the wave velocity is read from file,
            // where the flag is 1.
            return ReadWaveVelocityFromFile(waveTimeSeriesOption) == 1;
        }

        /// Regular Wave Generation:
        /// ------------
        /// Index 1: Regular waves are generate (for WAKE-II (= 1), WAKE-IIA(=2) or WAVE-III(=3))
        /// Index 2: Irregular waves are generated (for WAKE-II (= 1), WAKE-IIA(=2) or WAVE-III(=3))
        /// Index 3: the actual wave velocity from file (= 3), applicable for WAKE-II (= 1), WAKE-IIA(=2) or WAVE-III(=3)
        ///
        /// For some cases with ForceTimeSeriesFromFile, the regular waves are still selected
        /// to obtain the correct wave velocity
        public static int GenerateRegularWave(WaveTimeSeriesOption? waveTimeSeriesOption, HydroDynamicLoadOption? hLoadOption)
        {
            // Both arguments must be non-null even when the load model overrides the wave option
            // below.
            if (waveTimeSeriesOption == null)
            {
                throw new ArgumentNullException(nameof(waveTimeSeriesOption), $"{nameof(WaveTimeSeriesOption)} not specified");
            }

            if (hLoadOption == null)
            {
                throw new ArgumentNullException(nameof(hLoadOption), $"{nameof(HydroDynamicLoadOption)} not specified");
            }

            WaveTimeSeriesOption? waveOption = waveTimeSeriesOption;

            //This one is usually not applied
            if (hLoadOption == HydroDynamicLoadOption.ForceTimeSeriesFromFile ||
                hLoadOption == HydroDynamicLoadOption.HorizontalSineForce)
            {
                // Force-from-file and sine-force models always report regular waves (1),
                // whatever the user picked, to obtain the correct wave velocity.
                waveOption = WaveTimeSeriesOption.RegularWaves;
            }

            switch (waveOption)
            {
                // Cannot be reached: both nulls were rejected above, and waveOption is either the
                // checked input or a fixed value.
                case null:
                    throw new NullReferenceException("WaveTimeSeriesOption cannot be null");
                case WaveTimeSeriesOption.RegularWaves:
                    return 1;
                case WaveTimeSeriesOption.IrregularWaves:
                    return 2;
                case WaveTimeSeriesOption.LoadWaveDataFromFile:
                    return 3;
                // NotApplicable maps to the regular-wave code 1, the same as RegularWaves.
                case WaveTimeSeriesOption.NotApplicable:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(WaveTimeSeriesOption)}: {waveOption}");
            }
        }

        /// <summary>
        /// Batch runs only tell apart regular and irregular waves; file-loaded and NotApplicable
        /// are written as IrregularWaves.
        /// </summary>
        public static string MapWaveTimeSeriesOptionBatchRuns(WaveTimeSeriesOption? value)
        {
            switch (value)
            {
                case null:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(WaveTimeSeriesOption)}: {value}");
                case WaveTimeSeriesOption.RegularWaves:
                case WaveTimeSeriesOption.IrregularWaves:
                    return value.ToString();
                default:
                    return WaveTimeSeriesOption.IrregularWaves.ToString();
            }
        }

        /// IReadWaveVel: From file (= 1) or from constant in wave module (= 0)
        public static int ReadWaveVelocityFromFile(WaveTimeSeriesOption? value)
        {
            // Returns 1 only for LoadWaveDataFromFile and 2 otherwise, through
            // MapBoolToFortranFlag; the engine flag is therefore 1 or 2, never 0.
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value), $"{nameof(WaveTimeSeriesOption)} not specified");
            }

            return MapBoolToFortranFlag(value == WaveTimeSeriesOption.LoadWaveDataFromFile);
        }

        public static int MapWaveOrderOptionFortran(WaveOrderOption? value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException(nameof(value), $"{nameof(WaveOrderOption)} cannot be null");
                // NotApplicable is sent as linear (1) so that the engine always gets a valid
                // order.
                case WaveOrderOption.Linear:
                case WaveOrderOption.NotApplicable:
                    return 1;
                case WaveOrderOption.SecondOrder:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(WaveOrderOption)}: {value}");
            }
        }

        public static int MapWaveSpectrumOptionFortran(WaveSpectrumOption? value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException(nameof(value), $"{nameof(WaveSpectrumOption)} cannot be null");
                // JONSWAP is the only spectrum mapped; NotApplicable also sends 1.
                case WaveSpectrumOption.Jonswap:
                case WaveSpectrumOption.NotApplicable:
                    return 1;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(WaveSpectrumOption)}: {value}");
            }
        }

        /// <summary>
        /// Codes 1 to 3 here are also tested by other mappers through the enum, so this mapping and
        /// the penetration rules must stay in step.
        /// </summary>
        public static int MapSoilTypeOptionFortran(SoilTypeOption? value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException(nameof(value), $"{nameof(SoilTypeOption)} cannot be null");
                case SoilTypeOption.Coulomb:
                    return 1;
                case SoilTypeOption.Sand:
                    return 2;
                case SoilTypeOption.Clay:
                    return 3;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(SoilTypeOption)}: {value}");
            }
        }

        /// <summary>
        /// The IOPER_1 matrix determines the initial penetration (PfloatOnsetDepthInOpeningLis.f90), meaning the particles doesn't need to start at seabed.
        /// Notice that the 0 option means that both options are accounted for.
        /// </summary>
        /// <param name="penetrationOption">User defined initial penetration depth</param>
        /// <param name="soilTypeOption">Selected soil type</param>
        /// <exception cref="ArgumentNullException">Throws exception if any of the input is null</exception>
        /// <exception cref="InvalidDataException">Throws exception of trying to use an invalid Soil Type option</exception>
        /// <exception cref="ArgumentOutOfRangeException">Throws exception if Soil Type is out of range</exception>
        public static int MapInitialPenetrationOptionFortran(SoilModelOption? penetrationOption, SoilTypeOption? soilTypeOption)
        {
            // The checks run in order; any pair that matches none of them ends in
            // InvalidDataException at the end.
            if (penetrationOption == null)
            {
                throw new ArgumentNullException(nameof(penetrationOption), $"{nameof(SoilModelOption)} not specified");
            }

            if (soilTypeOption == null)
            {
                throw new ArgumentNullException(nameof(soilTypeOption), $"{nameof(SoilTypeOption)} not specified");
            }

            // Uses non-short-circuit &, which gives the same result here because both sides are
            // plain comparisons.
            if (soilTypeOption == SoilTypeOption.Coulomb & penetrationOption == SoilModelOption.NotApplicable)
            {
                return 1;
            }

            // Sand accepts only VerleySotberg or NotApplicable, and both give 1; any other sand
            // model falls through to the final throw.
            if (soilTypeOption == SoilTypeOption.Sand & penetrationOption == SoilModelOption.VerleySotberg)
            {
                return 1;
            }

            if (soilTypeOption == SoilTypeOption.Sand & penetrationOption == SoilModelOption.NotApplicable)
            {
                return 1;
            }

            // This pair is rejected on purpose before the clay switch, where it would otherwise
            // hit the out-of-range default.
            if (soilTypeOption == SoilTypeOption.Clay & penetrationOption == SoilModelOption.VerleySotberg)
            {
                throw new InvalidDataException($"Invalid combination {soilTypeOption} and {penetrationOption}");
            }

            // Clay is the only soil with codes above 1: SafeBuck is 2 and Geotechnical is 3.
            if (soilTypeOption == SoilTypeOption.Clay)
            {
                switch (penetrationOption)
                {
                    case SoilModelOption.NotApplicable:
                        return 1;
                    case SoilModelOption.VerleyLund:
                        return 1;
                    case SoilModelOption.SafeBuck:
                        return 2;
                    case SoilModelOption.Geotechnical:
                        return 3;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(penetrationOption), penetrationOption, null);
                }
            }

            throw new InvalidDataException($"Invalid combination {soilTypeOption} and {penetrationOption}");
        }

        /// <summary>
        /// The batch label ignores the chosen model for Coulomb (NotApplicable) and Sand
        /// (VerleySotberg); only clay keeps it.
        /// </summary>
        public static string MapInitialPenetrationOptionBatchRuns(SoilModelOption? penetrationOption, SoilTypeOption? soilTypeOption)
        {
            if (penetrationOption == null)
            {
                throw new ArgumentNullException(nameof(penetrationOption), $"{nameof(SoilModelOption)} not specified");
            }

            if (soilTypeOption == null)
            {
                throw new ArgumentNullException(nameof(soilTypeOption), $"{nameof(SoilTypeOption)} not specified");
            }

            if (soilTypeOption == SoilTypeOption.Coulomb)
            {
                return "NotApplicable";
            }

            if (soilTypeOption == SoilTypeOption.Sand)
            {
                return SoilModelOption.VerleySotberg.ToString();
            }

            return penetrationOption.ToString();
        }
        /// <summary>
        /// Always 1, with no null check, so a null or any flow type is accepted.
        /// </summary>
        public static int MapFlowTypeOptionFortran(FlowTypeOption? value)
        {
            return 1; //All differences in friction models are accounted for in the Soil module.
        }
        public static int MapPlotOptionFortran(PlotOption? value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException(nameof(value), $"{nameof(PlotOption)} not specified");
                case PlotOption.Default:
                    return 1;
                case PlotOption.UserDefined:
                    return 2;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(PlotOption)}: {value}");
            }
        }

        /// <summary>
        /// Returns current pipe surface roughness.
        /// </summary>
        /// <param name="roughnessOption">(Sm)ooth, (R)ough or (V)ery (R)ough.</param>
        /// <param name="hLoadOption">The type of hydrodynamic model used</param>
        /// <returns>Referring to roughness:  (Sm)ooth flow, (R)ough flow or (V)ery (R)ough flow. Returns fully rough when hydrodynamic models (WAKE-II, WAKE-IIA and WAVE-III) are used.</returns>
        ///
        /// Defines which resistance law (COLEBROOK_WHITE or NIKURADSE) to use. RUGHL = 1 => smooth, RUGHL = 2 => rough, RUGHL = 3 => very rough
        /// Also used to define fully rough flow in cases where roughness is unknown, e.g. when WAKE-II (IUSETDY = 1), WAKE-IIA (IUSETDY = 2) or WAVE-III (IUSETDY = 3) is used, RUGHL = OneIfGreaterThanTwo(RUGHL)
        public static int MapPipeRoughnessOptionFortran(PipeRoughnessOption? roughnessOption, HydroDynamicLoadOption? hLoadOption)
        {
            // Both inputs are checked for null first, even though the load model only caps the
            // result afterwards.
            if (roughnessOption == null)
            {
                throw new ArgumentNullException(nameof(roughnessOption), $"{nameof(PipeRoughnessOption)} not specified");
            }

            if (hLoadOption == null)
            {
                throw new ArgumentNullException(nameof(hLoadOption), $"{nameof(HydroDynamicLoadOption)} not specified");
            }

            int rughl;

            switch (roughnessOption)
            {
                case PipeRoughnessOption.Smooth:
                    rughl = 1;
                    break;
                case PipeRoughnessOption.Rough:
                    rughl = 2;
                    break;
                case PipeRoughnessOption.VeryRough:
                    rughl = 3;
                    break;
                default:
                    throw new InvalidEnumArgumentException($"Unknown {nameof(PipeRoughnessOption)}: {roughnessOption}");
            }

            // Only the database force model keeps very rough (3); every other model is capped at
            // 2. Example: VeryRough with WakeII gives 2.
            if (hLoadOption != HydroDynamicLoadOption.DatabaseForceModel)
            {
                return Math.Min(rughl, 2);
            }

            return rughl;
        }

        /// <summary>
        /// Uses the engine convention 1 for true and 2 for false; null counts as false and also
        /// gives 2.
        /// </summary>
        public static int MapBoolToFortranFlag(bool? option)
        {
            if (!option.GetValueOrDefault(false))
            {
                return 2;
            }

            return 1;
        }

        /// <summary>
        /// Null is passed on as null and not turned into "No".
        /// </summary>
        public static string MapBoolToYesNo(bool? value)
        {
            return value switch
            {
                null => null,
                true => "Yes",
                false => "No"
            };
        }

        /// <summary>
        /// Fixed 15 decimals, using the invariant culture, so the decimal separator is always a point; a
        /// null value is written as the text "null".
        /// </summary>
        public static string DoubleToStringFortranCompatible(double? value)
        {
            return value != null ? ((double)value).ToString("0.000000000000000", CultureInfo.InvariantCulture) : "null";
        }

        /// <summary>
        /// Uses the invariant culture, so a negative value keeps a plain minus sign; a null value
        /// gives an empty string, unlike the double formatter, which writes "null".
        /// </summary>
        public static string IntToStringFortranCompatible(int? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture) ?? "";
        }
    }
}
