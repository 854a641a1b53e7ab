/*
 * Packs one case's input record into the argument bundle for the numerical engine.
 * BuildInputDataFortranCall fills each input section through a private helper that returns a
 * fixed-length array. In each array the position of a value is the contract with the engine. It
 * then sets the scalar step counts, flags and option codes on the result. Missing numbers become 0
 * or false through GetValueOrDefault, while the FortranMappers calls throw on null or unknown
 * options, so a case either yields a complete bundle or fails inside this method. GetNt and
 * GetPlotRowsAdded use the same remainder test, so the plot step count and the added plot row
 * always agree.
 */
using System;
using CommonLib.Enums;

namespace CommonLib.FortranInterface
{
    /// <summary>
    /// Utility class to build Fortran-interface data structures.
    /// </summary>
    public static class FortranBuilders
    {
        /// <summary>
        /// Builds the whole parameter bundle of one engine call from a case's inputs. The option
        /// mappers throw on a null or unknown option, so a bad case stops here.
        /// </summary>
        public static InputDataFortranCall BuildInputDataFortranCall(InputData excelInput)
        {
            // A missing duration or step becomes 0.0; these three values drive the step counts and
            // StepLength below.
            double stormDuration = excelInput.StormDuration.GetValueOrDefault();
            double deltaT = excelInput.DeltaT.GetValueOrDefault();
            double deltaTPlot = excelInput.DeltaTPlot.GetValueOrDefault();

            // The seed arrays have the fixed sizes the engine reads; the given seeds fill them
            // from the start and the remaining entries stay 0.
            int[] seedArrayPhase = new int[6];
            excelInput.SeedPhase.CopyTo(seedArrayPhase);
            // The 36 direction seeds are the 6 by 6 array noted on InputDataFortranCall, stored
            // flat.
            int[] seedArrayDir = new int[36];
            excelInput.SeedDirection.CopyTo(seedArrayDir);

            // Each helper builds a new array, so the bundle shares no array with the input record
            // or with another call.
            var call = new InputDataFortranCall
            {
                InpCrossSection = InpCrossSection(excelInput),
                InpHydroReal = InpHydroReal(excelInput),
                InpHydroInt = InpHydroInt(excelInput),
                SeedArrayPhase = seedArrayPhase,
                SeedArrayDir = seedArrayDir,
                InpSoilReal = InpSoilReal(excelInput),
                InpSoilInt = InpSoilInt(excelInput),
                InpTimeReal = InpTimeReal(excelInput),
                InpTimeInt = InpTimeInt(),
                InpDynReal = InpDynReal(excelInput),
                InpDynInt = InpDynInt(excelInput),
                ResultsPath = excelInput.ResultsPath,
                CaseName = excelInput.CaseName,
            };

            // Step counts include the point at t = 0 and, when the duration is not a whole
            // multiple of the step, one extra point past the end. For example, duration 10 with
            // step 0.5 gives 21, and with step 3 gives 5.
            call.NrOfTimeSteps = GetNt(stormDuration, deltaT);
            // Signal and result counts use their own step sizes, each read as 0.0 when missing.
            call.NrOfTimeStepsSignal = GetNt(stormDuration, excelInput.DeltaTSignal.GetValueOrDefault());
            call.NrOfTimeStepsRes = GetNt(stormDuration, excelInput.DeltaTResults.GetValueOrDefault());
            call.NrOfTimeStepsPlot = GetNt(stormDuration, deltaTPlot);
            // AddedPlotRows is 1 exactly when NrOfTimeStepsPlot got the extra point, because both
            // use the same remainder test.
            call.AddedPlotRows = GetPlotRowsAdded(stormDuration, deltaTPlot);
            call.DeltaTPlot = deltaTPlot;
            // Rounded, because a ratio such as 0.3 / 0.05 is 5.999... in doubles.
            call.StepLength = (int)Math.Round(deltaTPlot / deltaT);
            call.ResultsToFile = FortranMappers.MapWriteResultsOptionFortran(excelInput.WriteResultsToFile);
            // The result is 1 for LoadWaveDataFromFile and 2 for any other wave option, because it
            // goes through MapBoolToFortranFlag.
            call.ReadWaveVelFromFile = FortranMappers.ReadWaveVelocityFromFile(excelInput.WaveTimeSeries);
            // True only when the wave velocity is read from file and the load model is neither
            // ForceTimeSeriesFromFile nor HorizontalSineForce.
            call.ExplicitAcceleration = FortranMappers.ExplicitAcceleration(excelInput.WaveTimeSeries,
                excelInput.HydroDynamicLoad);
            // Commercial maps to 1 and Research to 2.
            call.CallerCode = FortranMappers.MapSetupOptionFortran(excelInput.Setup);
            // A missing value in these three flags is passed as false.
            call.BGeneratePlots = excelInput.GeneratePlots.GetValueOrDefault();
            call.PondusAlignment = excelInput.AlignWithPondus.GetValueOrDefault();
            call.ReducedPenetrationBuildUp = excelInput.ReducedPenetrationBuildUp.GetValueOrDefault();
            return call;
        }

        /// <summary>
        /// Twelve values in the engine's order, each 0.0 when missing, with slot 7 fixed at 0.0.
        /// Moving an entry would shift every later index the engine reads.
        /// </summary>
        private static double[] InpCrossSection(InputData excelInput)
        {
            return new[]
            {
                excelInput.HydroDynamicDiameter.GetValueOrDefault(),             //1, W_PIPE_HYDRO in File_reader.f90
                excelInput.OuterDiameterClean.GetValueOrDefault(),               //2
                excelInput.SubmergedWeightDesign.GetValueOrDefault(),            //3
                excelInput.SubmergedWeightInstallation.GetValueOrDefault(),      //4
                excelInput.SubmergedWeightWaterFilled.GetValueOrDefault(),       //5
                excelInput.MassTotal.GetValueOrDefault(),                        //6
                0.0,                                                             //7, Not used
                excelInput.MarineGrowthLayerThickness.GetValueOrDefault(),       //8
                excelInput.LayFactorUserDefined.GetValueOrDefault(),             //9
                excelInput.BendingStiffness.GetValueOrDefault(),                 //10
                excelInput.EffectiveLayTension.GetValueOrDefault(),              //11
                excelInput.AlphaMass.GetValueOrDefault(),                        //InpCrossSec(12)
            };
        }

        /// <summary>
        /// Seventeen values, each 0.0 when missing, with slot 16 fixed at 0.0. Slot 9 repeats
        /// StormDuration, which the builder also uses for the step counts.
        /// </summary>
        private static double[] InpHydroReal(InputData excelInput) => new[]
        {
            //Double[] InpHydroReal(1:17)
            excelInput.ExternalFluidDensity.GetValueOrDefault(),               //1, RHO
            excelInput.WaveVelocity.GetValueOrDefault(),                       //2
            excelInput.WavePeriod.GetValueOrDefault(),                         //3
            excelInput.CurrentVelocity.GetValueOrDefault(),                    //4, reference velocity
            excelInput.PhaseDisplacement.GetValueOrDefault(),                  //5
            excelInput.HorizontalForceAmplitude.GetValueOrDefault(),           //6
            excelInput.HorizontalForcePeriod.GetValueOrDefault(),              //7, TDON
            excelInput.WaterDepth.GetValueOrDefault(),                         //8
            excelInput.StormDuration.GetValueOrDefault(),                      //9
            excelInput.ReferenceHeight.GetValueOrDefault(),                    //10

            excelInput.Hs.GetValueOrDefault(),                                 //11
            excelInput.Tp.GetValueOrDefault(),                                 //12
            excelInput.PeakednessParameter.GetValueOrDefault(),                //13, 
            excelInput.RelativePipeWaveAngle.GetValueOrDefault(),              //14, Fortran variable name is RETNING
            excelInput.SpreadingParameter.GetValueOrDefault(),                 //15

            0.0,                                                               //InpHydro(16), enforced horizontal current, not used

            excelInput.HydroDynamicLiftReductionFactor.GetValueOrDefault(),    //InpHydro(17), fluctuating lift reduction factor
        };

        /// <summary>
        /// Ten integer codes. Yes/no entries are 1 for true and 2 for false or missing, and slot 2
        /// is always 1. The roughness code is capped at 2 unless the load model is
        /// DatabaseForceModel, so VeryRough gives 3 only with that model. The wave code is 1 for
        /// the ForceTimeSeriesFromFile and HorizontalSineForce models whatever wave option was
        /// chosen. NumberOfSeeds becomes 0 when missing.
        /// </summary>
        private static int[] InpHydroInt(InputData excelInput) => new[]
        {
            FortranMappers.MapHydroDynamicLoadOptionFortran(excelInput.HydroDynamicLoad),           //1, USETDY
            1, //These two, line 2 and 3, seems to be irrelevant                                      //2, not used
            FortranMappers.MapPipeRoughnessOptionFortran(excelInput.SurfaceRoughness,
                excelInput.HydroDynamicLoad),                                                       //3, RUGHL

            FortranMappers.GenerateRegularWave(excelInput.WaveTimeSeries, excelInput.HydroDynamicLoad), //IPHASE, IREGULAR ?
            FortranMappers.MapBoolToFortranFlag(excelInput.ApplySmoothWake),                            //WAKESMOOTH ?
            FortranMappers.MapWaveOrderOptionFortran(excelInput.WaveOrder),                             //WAVEORDER
            FortranMappers.MapWaveSpectrumOptionFortran(excelInput.WaveSpectrum),                       //WAVESPEC

            excelInput.NumberOfSeeds.GetValueOrDefault(),                                               //NSEED
            FortranMappers.MapBoolToFortranFlag(excelInput.ApplyUserDefinedHydroDynamicDiameter),       //10, WAKEDIAMETER
            FortranMappers.MapBoolToFortranFlag(excelInput.IncludeLiftReduction),                       //11, LIFT
        };

        /// <summary>
        /// Twenty-two values in the engine's order, each 0.0 when missing. Entries marked as not
        /// used are still kept, so the later indices stay in place.
        /// </summary>
        private static double[] InpSoilReal(InputData excelInput) => new[]
        {
            excelInput.SoilStiffnessElastic.GetValueOrDefault(),               //1, KSOIL, not used
            excelInput.FrictionFactor.GetValueOrDefault(),                     //2, FF
            excelInput.SubmergedUnitSoilWeight.GetValueOrDefault(),            //3, USW
            excelInput.UnDrainedShearStrengthDepthGradient.GetValueOrDefault(),//4, SU0Z
            excelInput.BearingCapacityFactor.GetValueOrDefault(),              //5, NC
            excelInput.UnDrainedShearStrengthAtSeabed.GetValueOrDefault(),     //6, SU0
            excelInput.MobilisationDistance.GetValueOrDefault(),               //7, RESIST_TREND
            excelInput.Sensitivity.GetValueOrDefault(),                        //8, SENSITIVITY
            excelInput.SoilDampingCoefficient.GetValueOrDefault(),             //9, CDAMP
            excelInput.ShearToNormalStressRatio.GetValueOrDefault(),           //10, TAU_SIG_RATIO, not used

            excelInput.PipeSoilAdhesionFactor.GetValueOrDefault(),             //11, C_ADH
            excelInput.PreLoadingEffect.GetValueOrDefault(),                   //12, OCR_A, ref coulomb soils
            excelInput.OverConsolidationRatioExponent.GetValueOrDefault(),     //13, OCR_B, ref coulomb soils
            excelInput.EarthPressureCoefficientActive.GetValueOrDefault(),     //14, KA, ref coulomb soils ?
            excelInput.EarthPressureCoefficientPassive.GetValueOrDefault(),    //15, KP, ref coulomb soils ?

            excelInput.UnDrainedShearStrengthActive.GetValueOrDefault(),       //16, D_a, ref coulomb soils
            excelInput.UnDrainedShearStrengthPassive.GetValueOrDefault(),      //17, D_p, ref coulomb soils

            excelInput.TotalUnitSoilWeight.GetValueOrDefault(),                // 18, TUW
            excelInput.UnDrainedShearStrength.GetValueOrDefault(),             // 19, SU0 ,Undrained shear strength, in use
            excelInput.InitialPenetrationUserDefined.GetValueOrDefault(),      // 20, USER_W0
            excelInput.TrenchDepth.GetValueOrDefault(),                        // 21, TRENCH_DEPTH, trench depth
            excelInput.TrenchAngle.GetValueOrDefault(),                        // 22, TRENCH_ANG, trench angle
        };

        /// <summary>
        /// Nine integer codes, with yes/no entries written as 1 for true and 2 for false.
        /// </summary>
        private static int[] InpSoilInt(InputData excelInput)
        {
            // Coulomb soil turns off both user penetration flags whatever the inputs say, and a
            // missing input flag counts as false. For example, Clay with
            // ApplyUserDefinedInitialPenetration true gives slot 8 = 1, while Coulomb gives 2.
            bool isUserDefinedInitialPenetration = (excelInput.SoilType != SoilTypeOption.Coulomb &&
                                                    excelInput.ApplyUserDefinedInitialPenetration.GetValueOrDefault(false));

            bool isAccountForBuildUpOfSoilPenetration = (excelInput.SoilType != SoilTypeOption.Coulomb &&
                                                         excelInput.ApplyInitialPenetrationWaterFilled.GetValueOrDefault(false));

            // Slots 2 and 3 are 1 only when IncludeLayFactor is true and the option is Pilss or
            // UserDefined respectively, so at most one of them is 1. Slot 4 throws for Clay with
            // VerleySotberg and for Coulomb or Sand with a model that mapper does not accept for
            // them.
            return new[]
            {
                FortranMappers.MapSoilTypeOptionFortran(excelInput.SoilType),                                        //1, ISOIL
                FortranMappers.MapBoolToFortranFlag(
                    FortranMappers.MapCalculatedLayFactorFortran(excelInput.IncludeLayFactor,
                        excelInput.LayFactorOption)),                                                                //2, ISUSPEND_PIPE
                FortranMappers.MapBoolToFortranFlag(
                    FortranMappers.MapUserDefinedLayFactorFortran(excelInput.IncludeLayFactor,
                        excelInput.LayFactorOption)),                                                                //3, IUSER_FSUS_PIPE
                FortranMappers.MapInitialPenetrationOptionFortran(excelInput.SoilInitialPenetrationModel,
                    excelInput.SoilType), //4, IOPER_1
                FortranMappers.MapBoolToFortranFlag(excelInput.ConsiderRemouldedSoil),                               //5, REMOULD
                FortranMappers.MapBoolToFortranFlag(excelInput.AccountForClaySuction),                               //6, CLAYSUCTION
                FortranMappers.MapBoolToFortranFlag(isAccountForBuildUpOfSoilPenetration),                           //7, USER_WFAC
                FortranMappers.MapBoolToFortranFlag(isUserDefinedInitialPenetration),                                //8, USER_W0
                FortranMappers.MapBoolToFortranFlag(excelInput.ApplyTrenchShielding),                                //9, TRENCH
            };
        }

        /// <summary>
        /// Four time values, each 0.0 when missing. DeltaT and the signal and result steps are the
        /// same values the builder divides into the duration for the step counts.
        /// </summary>
        private static double[] InpTimeReal(InputData excelInput) => new[]
        {             
            excelInput.Tstart.GetValueOrDefault(),       //1, TSTART
            excelInput.DeltaT.GetValueOrDefault(),       //2, DT
            excelInput.DeltaTSignal.GetValueOrDefault(), //3, DT_SIGNAL
            excelInput.DeltaTResults.GetValueOrDefault() //4, DT_RES
        };

        /// <summary>
        /// A single 0 entry, matching the one-element size the bundle declares.
        /// </summary>
        private static int[] InpTimeInt() => new int[1]; // Not used for the moment

        /// <summary>
        /// One value, 0.0 when missing.
        /// </summary>
        private static double[] InpDynReal(InputData excelInput) => new[]
        {
            excelInput.TrampUp.GetValueOrDefault()    //1, TIMETRAMPUP
        };

        /// <summary>
        /// A missing iteration limit becomes 0; the ramp-up flag is 1 for true and 2 for false or
        /// missing.
        /// </summary>
        private static int[] InpDynInt(InputData excelInput) => new[]
        {   
            excelInput.MaximumIterations.GetValueOrDefault(),                //1, ITERMAX, maximum nr. of iterations per time step
            FortranMappers.MapBoolToFortranFlag(excelInput.IncludeRampUp),   //2, IRAMPUP, include or not include ramp up, ref IncludeRampUp
        };

        /// <summary>
        /// Returns 1 when the duration leaves a remainder after the whole steps, else 0, mirroring
        /// the extra point that GetNt adds.
        /// </summary>
        private static int GetPlotRowsAdded(double stormDuration, double deltaT)
        {
            // For example, 10 / 3 = 3.33... leaves a remainder and gives 1, while 10 / 0.5 = 20
            // gives 0.
            return stormDuration / deltaT % 1 == 0 ? 0 : 1;
        }

        /// <summary>
        /// Counts time points from 0 to the duration: the whole steps plus the start point, plus
        /// one more to cover a partial last step.
        /// </summary>
        private static int GetNt(double stormDuration, double deltaT)
        {
            // For example, 10 / 0.5 = 20 gives 21 points, while 10 / 3 truncates to 3 and gives 5.
            if (stormDuration / deltaT % 1 == 0.0)
                return (int)(stormDuration / deltaT) + 1;
            else
                return (int)(stormDuration / deltaT) + 2;
        }
    }
}
