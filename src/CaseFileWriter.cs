/*
 * Writes a readable case file that records a run's inputs as a fixed sequence of text blocks.
 * Write opens the target path and walks the InputData sections in order: version numbers, input
 * options, cross-section, soil, hydrodynamic, random seeds, time series, dynamic solution and
 * IterPILSS. Most entries are a label line naming the input and its solver variable, then a value
 * line, then a blank line. Enum options pass through FortranMappers, numbers through its
 * Fortran-compatible converters, and each boolean option is written twice: once as a GUI checkbox
 * integer and once as a solver flag. Inputs that PILSS fixes internally get a label and a fixed
 * text line instead of a value.
 */
using System;
using System.IO;
using CommonLib.Enums;
using CommonLib.FortranInterface;

namespace CommonLib
{
    public static class CaseFileWriter
    {
        /// <summary>
        /// Members of inputs are read without null checks, so inputs must not be null, and fPath
        /// must name a file that can be created or overwritten. If a mapper or a write throws
        /// partway through, the text written up to that point stays in the file.
        /// </summary>
        public static void Write(InputData inputs, string fPath)
        {

            // The StreamWriter(string) constructor creates the file or overwrites an existing one
            // and writes UTF-8 without a byte-order mark. The using block flushes and closes the
            // file even when a later line throws.
            using (StreamWriter UCF = new StreamWriter(fPath))
            {
                // A section header is a dashed rule, a title and a second rule. Every section
                // below opens with this same three-line shape, and its first entry follows
                // straight after it with no blank line.
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("PILSS version number");
                UCF.WriteLine("------------------------------");
                // ProgramVersion and CaseFileVersion are passed straight to WriteLine with no
                // Fortran-compatible converter, so they appear in their plain text form.
                UCF.WriteLine(inputs.ProgramVersion);
                UCF.WriteLine();

                UCF.WriteLine("------------------------------");
                UCF.WriteLine("PILSS Case File version number");
                UCF.WriteLine("------------------------------");
                UCF.WriteLine(inputs.CaseFileVersion);
                UCF.WriteLine();

                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Input specification");
                UCF.WriteLine("------------------------------");
                // Entries marked (GUI only) are written like all others, so every entry keeps its
                // slot in the fixed order; moving or removing one shifts every later label and
                // value line.
                UCF.WriteLine("PILSS Set-up (GUI only)");
                // The set-up code is mapped here and mapped again with the same call before the
                // dynamic solution block, where it chooses which solver options are written.
                UCF.WriteLine(FortranMappers.MapSetupOptionFortran(inputs.Setup));
                UCF.WriteLine();

                UCF.WriteLine("Hydrodynamic load model (hydromodel)");
                // Each option value line is the code returned by the matching FortranMappers
                // method for the enum value held in InputData.
                UCF.WriteLine(FortranMappers.MapHydroDynamicLoadOptionFortran(inputs.HydroDynamicLoad));
                UCF.WriteLine();

                UCF.WriteLine("Wave time series type (GenerateRegularWave)");
                // The wave series code is derived from both WaveTimeSeries and HydroDynamicLoad,
                // so a change to either input can alter this line, not only the series type.
                UCF.WriteLine(FortranMappers.GenerateRegularWave(inputs.WaveTimeSeries, inputs.HydroDynamicLoad));
                UCF.WriteLine();

                UCF.WriteLine("Select flow type (flowtype)");
                UCF.WriteLine(FortranMappers.MapFlowTypeOptionFortran(inputs.FlowType));
                UCF.WriteLine();

                UCF.WriteLine("Soil type (SoilModel)");
                UCF.WriteLine(FortranMappers.MapSoilTypeOptionFortran(inputs.SoilType));
                UCF.WriteLine();

                UCF.WriteLine("Soil model (InitialPenetrationModel)");
                // The initial penetration model is mapped together with SoilType, so this line
                // depends on the soil type entry written just above it as well.
                UCF.WriteLine(FortranMappers.MapInitialPenetrationOptionFortran(inputs.SoilInitialPenetrationModel,
                    inputs.SoilType));
                UCF.WriteLine();

                UCF.WriteLine("Plot options (plotOption)");
                UCF.WriteLine(FortranMappers.MapPlotOptionFortran(inputs.Plot));
                UCF.WriteLine();

                UCF.WriteLine("Write results to file (sResultsToFile)");
                UCF.WriteLine(FortranMappers.MapWriteResultsOptionFortran(inputs.WriteResultsToFile));
                UCF.WriteLine();

                // ------------------------------
                // Cross-sectional data
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Cross-sectional data");
                UCF.WriteLine("------------------------------");
                // Each boolean option from here on appears as a pair. First comes a checkbox
                // integer from LegacyParsers.MapBoolToVbaCheckBox, rendered by
                // IntToStringFortranCompatible. Then comes the solver flag from
                // MapBoolToFortranFlag for the same input. Both lines encode one bool, so they
                // change together.
                UCF.WriteLine("Include lay factor - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.IncludeLayFactor)));
                UCF.WriteLine();

                UCF.WriteLine("Include calculated lay factor - value (CalculatedLayFactor_int)");
                // The calculated and user-defined lay factor flags are not stored inputs. Each is
                // computed from IncludeLayFactor combined with LayFactorOption, returned as a
                // bool, and only then turned into a solver flag.
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(FortranMappers.MapCalculatedLayFactorFortran(
                    inputs.IncludeLayFactor, inputs.LayFactorOption)));
                UCF.WriteLine();

                UCF.WriteLine("Include user-defined lay factor - value (UserDefinedLayFactor_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(FortranMappers.MapUserDefinedLayFactorFortran(
                    inputs.IncludeLayFactor, inputs.LayFactorOption)));
                UCF.WriteLine();

                UCF.WriteLine("Initial penetration water-filled pipe - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.ApplyInitialPenetrationWaterFilled)));
                UCF.WriteLine();

                // Unlike the lay factor flags, the water-filled flag is the input's own boolean
                // passed straight to MapBoolToFortranFlag.
                UCF.WriteLine("Initial penetration water-filled pipe - value (waterFilled_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.ApplyInitialPenetrationWaterFilled));
                UCF.WriteLine();

                UCF.WriteLine("User defined hydrodynamic diameter - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.ApplyUserDefinedHydroDynamicDiameter)));
                UCF.WriteLine();

                UCF.WriteLine("User defined hydrodynamic diameter - value (HydrodynamicDiameter_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.ApplyUserDefinedHydroDynamicDiameter));
                UCF.WriteLine();

                // Numeric inputs go through DoubleToStringFortranCompatible instead of the
                // writer's default formatting, which follows the current culture.
                UCF.WriteLine("Dhydro (D_hydro)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.HydroDynamicDiameter));
                UCF.WriteLine();

                UCF.WriteLine("Dtotal (D)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.OuterDiameterClean));
                UCF.WriteLine();

                UCF.WriteLine("ws (w_s)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SubmergedWeightDesign));
                UCF.WriteLine();

                UCF.WriteLine("ws,inst (w_s_installation)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SubmergedWeightInstallation));
                UCF.WriteLine();

                // All three submerged weights are written whatever the water-filled flag pair
                // above holds.
                UCF.WriteLine("ws,waterfilled (w_s_waterfilled)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SubmergedWeightWaterFilled));
                UCF.WriteLine();

                UCF.WriteLine("mtotal (m)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.MassTotal));
                UCF.WriteLine();

                UCF.WriteLine("tmgrt (t_mgrt)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.MarineGrowthLayerThickness));
                UCF.WriteLine();

                // The user-defined lay factor value is written even when the lay factor flags are
                // off.
                UCF.WriteLine("klay (k_lay_user)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.LayFactorUserDefined));
                UCF.WriteLine();

                UCF.WriteLine("EI (EI)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.BendingStiffness));
                UCF.WriteLine();

                UCF.WriteLine("T0 (T0)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.EffectiveLayTension));
                UCF.WriteLine();

                UCF.WriteLine("alpha_m (alpha_m)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.AlphaMass));
                UCF.WriteLine();

                // For an input fixed inside PILSS, the value position holds a fixed text line
                // instead of a number. This keeps the label, value, blank rhythm and the count of
                // entries unchanged.
                UCF.WriteLine("kpipe (k)");
                UCF.WriteLine("k is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("alpha_k (alpha_k)");
                UCF.WriteLine("alpha_k is currently hardcoded in PILSS");
                UCF.WriteLine();

                // ------------------------------
                // Soil variables
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Soil variables");
                UCF.WriteLine("------------------------------");
                // The soil switches follow the same checkbox-then-flag pairing as the
                // cross-section options.
                UCF.WriteLine("Consider remoulded soil - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.ConsiderRemouldedSoil)));
                UCF.WriteLine();

                UCF.WriteLine("Consider remoulded soil - value (remoulded_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.ConsiderRemouldedSoil));
                UCF.WriteLine();

                UCF.WriteLine("Account for clay suction - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.AccountForClaySuction)));
                UCF.WriteLine();

                UCF.WriteLine("Account for clay suction - value (suction_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.AccountForClaySuction));
                UCF.WriteLine();

                UCF.WriteLine("User-defined initial penetration - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.ApplyUserDefinedInitialPenetration)));
                UCF.WriteLine();

                UCF.WriteLine("User-defined initial penetration - value (UserDefinedInitialPenetration_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.ApplyUserDefinedInitialPenetration));
                UCF.WriteLine();

                UCF.WriteLine("Consider shielding from trench  - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.ApplyTrenchShielding)));
                UCF.WriteLine();

                UCF.WriteLine("Consider shielding from trench  - value (IncludeTrench_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.ApplyTrenchShielding));
                UCF.WriteLine();

                UCF.WriteLine("ksoil (k_soil)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SoilStiffnessElastic));
                UCF.WriteLine();

                // The µ label is a non-ASCII character, so with the writer's UTF-8 encoding it
                // takes two bytes in the file.
                UCF.WriteLine("µ (mu)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.FrictionFactor));
                UCF.WriteLine();

                UCF.WriteLine("alpha,soil (alpha_soil)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SoilDampingCoefficient));
                UCF.WriteLine();

                UCF.WriteLine("gamma_s_mark (gamma_mark)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SubmergedUnitSoilWeight));
                UCF.WriteLine();

                UCF.WriteLine("gamma_total (gamma_total)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.TotalUnitSoilWeight));
                UCF.WriteLine();

                UCF.WriteLine("su (su)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.UnDrainedShearStrength));
                UCF.WriteLine();

                UCF.WriteLine("su,z=0 (su_z0)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.UnDrainedShearStrengthAtSeabed));
                UCF.WriteLine();

                UCF.WriteLine("rho_su (rho_su)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(
                    inputs.UnDrainedShearStrengthDepthGradient));
                UCF.WriteLine();

                UCF.WriteLine("delta_f (delta_mobilization)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.MobilisationDistance));
                UCF.WriteLine();

                UCF.WriteLine("St (St)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.Sensitivity));
                UCF.WriteLine();

                UCF.WriteLine("Nc (Nc)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.BearingCapacityFactor));
                UCF.WriteLine();

                UCF.WriteLine("su_sigmav_NC (su_sigmav_NC)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.ShearToNormalStressRatio));
                UCF.WriteLine();

                UCF.WriteLine("alpha_brk (alpha_brk)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.PipeSoilAdhesionFactor));
                UCF.WriteLine();

                UCF.WriteLine("gamma_pre (gamma_pre)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.PreLoadingEffect));
                UCF.WriteLine();

                // OCR has no bracketed variable name in its label. Like k and alpha_k, it gets a
                // fixed text line in its value position.
                UCF.WriteLine("OCR");
                UCF.WriteLine("OCR is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("m_OCR (m_OCR)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.OverConsolidationRatioExponent));
                UCF.WriteLine();

                UCF.WriteLine("kappa_passive (kappa_passive)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.EarthPressureCoefficientPassive));
                UCF.WriteLine();

                UCF.WriteLine("su_passive (su_passive)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.UnDrainedShearStrengthPassive));
                UCF.WriteLine();

                UCF.WriteLine("kappa_active (kappa_active)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.EarthPressureCoefficientActive));
                UCF.WriteLine();

                UCF.WriteLine("su_active (su_active)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.UnDrainedShearStrengthActive));
                UCF.WriteLine();

                // The user-defined penetration depth and the trench depth and angle are written
                // unconditionally. The related flag pairs earlier in this section are written
                // separately and do not gate these values.
                UCF.WriteLine("z_ini (z_ini_user)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.InitialPenetrationUserDefined));
                UCF.WriteLine();

                UCF.WriteLine("z_t (z_t)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.TrenchDepth));
                UCF.WriteLine();

                UCF.WriteLine("theta_t (theta_t)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.TrenchAngle));
                UCF.WriteLine();

                // ------------------------------
                // Hydrodynamic variables
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Hydrodynamic variables");
                UCF.WriteLine("------------------------------");
                // Wave spectrum and wave order are enum options mapped to codes, not numeric
                // values.
                UCF.WriteLine("Wave Spectrum (SpectrumSpecification)");
                UCF.WriteLine(FortranMappers.MapWaveSpectrumOptionFortran(inputs.WaveSpectrum));
                UCF.WriteLine();

                UCF.WriteLine("Wave Order (WaveOrder)");
                UCF.WriteLine(FortranMappers.MapWaveOrderOptionFortran(inputs.WaveOrder));
                UCF.WriteLine();

                // Two more checkbox-then-flag pairs follow, for wake smoothing and lift reduction.
                UCF.WriteLine("Smooth wake velocity - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.ApplySmoothWake)));
                UCF.WriteLine();

                UCF.WriteLine("Smooth wake velocity - value (SmoothWakeVelocity)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.ApplySmoothWake));
                UCF.WriteLine();

                UCF.WriteLine("Include lift reduction factor - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.IncludeLiftReduction)));
                UCF.WriteLine();

                UCF.WriteLine("Include lift reduction factor - value (IncludeLiftReduction_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.IncludeLiftReduction));
                UCF.WriteLine();

                UCF.WriteLine("Tstorm (Tstorm)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.StormDuration));
                UCF.WriteLine();

                UCF.WriteLine("rho_water (rho_w)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.ExternalFluidDensity));
                UCF.WriteLine();

                UCF.WriteLine("depth (depth)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.WaterDepth));
                UCF.WriteLine();

                UCF.WriteLine("href (WaveVelRefHeight)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.ReferenceHeight));
                UCF.WriteLine();

                UCF.WriteLine("Hs (Hs)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.Hs));
                UCF.WriteLine();

                UCF.WriteLine("Tp (Tp)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.Tp));
                UCF.WriteLine();

                UCF.WriteLine("gamma (SpectrumPeakedness)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.PeakednessParameter));
                UCF.WriteLine();

                UCF.WriteLine("theta_w (theta_w)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.RelativePipeWaveAngle));
                UCF.WriteLine();

                UCF.WriteLine("n (n_spreading)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.SpreadingParameter));
                UCF.WriteLine();

                UCF.WriteLine("ks/D (roughness)");
                // Surface roughness is mapped together with HydroDynamicLoad, so like the wave
                // series line it reflects two inputs rather than one.
                UCF.WriteLine(FortranMappers.MapPipeRoughnessOptionFortran(inputs.SurfaceRoughness, inputs.HydroDynamicLoad));
                UCF.WriteLine();

                // The regular-wave and force parameters are written every time, whatever wave
                // series type or load model was chosen above.
                UCF.WriteLine("Um (U_m)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.WaveVelocity));
                UCF.WriteLine();

                UCF.WriteLine("T (T)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.WavePeriod));
                UCF.WriteLine();

                UCF.WriteLine("Uc (U_c)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.CurrentVelocity));
                UCF.WriteLine();

                UCF.WriteLine("Phi_t (Phi_t)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.PhaseDisplacement));
                UCF.WriteLine();

                UCF.WriteLine("FH,m (FH_m)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.HorizontalForceAmplitude));
                UCF.WriteLine();

                UCF.WriteLine("TF,H (T_FH)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.HorizontalForcePeriod));
                UCF.WriteLine();

                UCF.WriteLine("r_y (r_H)");
                UCF.WriteLine("r_y is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("r_perm,z (r_L)");
                // r_perm,z comes from the lift reduction factor value and is written whatever the
                // IncludeLiftReduction flag pair holds.
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.HydroDynamicLiftReductionFactor));
                UCF.WriteLine();

                // ------------------------------
                // Random seed generation
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Random seed generation");
                UCF.WriteLine("------------------------------");
                // Nseeds is written from NumberOfSeeds, while the table rows below come from
                // SeedPhase.Count; this method does not compare the two.
                UCF.WriteLine("Nseeds (numseeds)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(inputs.NumberOfSeeds));
                UCF.WriteLine();

                // Header cells use PadRight(15), which pads to at least 15 characters but never
                // truncates. Headers longer than that are written whole, with no padding added.
                UCF.Write("Seed no.".PadRight(15));
                UCF.Write("Phase (seedArray_phase)".PadRight(15));
                UCF.Write("Direction (seedArray_dir)".PadRight(15));
                // Environment.NewLine ends the header row explicitly, because Write, unlike
                // WriteLine, adds no line break.
                UCF.Write(Environment.NewLine);

                // SeedDirection is indexed with the same i as SeedPhase, so it must hold at least
                // SeedPhase.Count entries or the indexing throws. An empty SeedPhase writes the
                // header row only.
                for (int i = 0; i < inputs.SeedPhase.Count; i++)
                {
                    // Rows are numbered from one. For example, i = 0 gives "Seed 1:", which is
                    // seven characters and is padded with eight spaces to fill 15.
                    UCF.Write(String.Format("Seed {0}:", i + 1).PadRight(15));
                    // A null result from the converter becomes an empty string, giving a blank
                    // 15-space cell instead of a NullReferenceException from PadRight.
                    UCF.Write((FortranMappers.IntToStringFortranCompatible(inputs.SeedPhase[i]) ?? "").PadRight(15));
                    UCF.Write((FortranMappers.IntToStringFortranCompatible(inputs.SeedDirection[i]) ?? "").PadRight(15));
                    UCF.Write(Environment.NewLine);
                }
                // One blank line closes the table, the same separator used after single entries.
                UCF.WriteLine();

                // ------------------------------
                // Timeseries variables
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Timeseries variables");
                UCF.WriteLine("------------------------------");
                // The ramp-up flag pair comes before the time settings. T,ramp further down is
                // written even when ramp-up is off.
                UCF.WriteLine("Include ramp-up period - checkbox (GUI only)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(
                    LegacyParsers.MapBoolToVbaCheckBox(inputs.IncludeRampUp)));
                UCF.WriteLine();

                UCF.WriteLine("Include ramp-up period - value (RampUp_int)");
                UCF.WriteLine(FortranMappers.MapBoolToFortranFlag(inputs.IncludeRampUp));
                UCF.WriteLine();

                UCF.WriteLine("tstart (t_start)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.Tstart));
                UCF.WriteLine();

                UCF.WriteLine("delta_t (delta_t)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.DeltaT));
                UCF.WriteLine();

                // Step counts are integers, so they go through IntToStringFortranCompatible rather
                // than the double converter.
                UCF.WriteLine("Nt (NrOfTimesteps)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(inputs.NumberOfTimeSteps));
                UCF.WriteLine();

                UCF.WriteLine("delta_t,signal (delta_t_signal)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.DeltaTSignal));
                UCF.WriteLine();

                UCF.WriteLine("Nt,signal (NrOfTimesteps_signal)");
                UCF.WriteLine(FortranMappers.IntToStringFortranCompatible(inputs.NumberOfTimeStepsSignal));
                UCF.WriteLine();

                UCF.WriteLine("T,ramp (RampUpPeriod)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.TrampUp));
                UCF.WriteLine();

                UCF.WriteLine("delta_t,results (delta_t_res)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.DeltaTResults));
                UCF.WriteLine();

                UCF.WriteLine("delta_t,plot (delta_t_plot)");
                UCF.WriteLine(FortranMappers.DoubleToStringFortranCompatible(inputs.DeltaTPlot));
                UCF.WriteLine();

                // ------------------------------
                // Dynamic solution variables
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("Dynamic solution variables");
                UCF.WriteLine("------------------------------");
                // This uses the same mapping as the set-up entry at the top of the file. The
                // resulting code decides which pair of solver options follows.
                var setupOption = FortranMappers.MapSetupOptionFortran(inputs.Setup);

                // A set-up code of 1 writes two entries labelled Spaceholder, each with the value
                // N/A. Any other code writes the PONDUS alignment and reduced penetration build-up
                // options. Both branches write exactly five lines (label, value, blank, label,
                // value) and share the blank line after the if, so the entries that follow sit at
                // the same position either way.
                if (setupOption == 1)
                {
                    UCF.WriteLine("Spaceholder");
                    UCF.WriteLine("N/A");
                    UCF.WriteLine();
                    UCF.WriteLine("Spaceholder");
                    UCF.WriteLine("N/A");
                }
                else
                {
                    UCF.WriteLine("Align with PONDUS - value (PondusAlignment)");
                    // AlignWithPondus, ReducedPenetrationBuildUp and, further down,
                    // MaximumIterations are passed straight to WriteLine. They therefore appear in
                    // the writer's default text form for their type, not through a FortranMappers
                    // converter.
                    UCF.WriteLine(inputs.AlignWithPondus);
                    UCF.WriteLine();
                    UCF.WriteLine("Allow only reduced penetration build-up on clay - value (ReducedPenetrationBuildUp)");
                    UCF.WriteLine(inputs.ReducedPenetrationBuildUp);
                }
                UCF.WriteLine();

                // The solver constants beta, gamma_sol, yconv,min and epsilon get fixed text lines
                // in their value positions.
                UCF.WriteLine("beta");
                UCF.WriteLine("beta is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("gamma_sol");
                UCF.WriteLine("gamma_sol is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("yconv,min");
                UCF.WriteLine("gamma_conv_min is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("epsilon");
                UCF.WriteLine("epsilon is currently hardcoded in PILSS");
                UCF.WriteLine();

                UCF.WriteLine("N_iter,max (maxNrOfIterations)");
                UCF.WriteLine(inputs.MaximumIterations);
                UCF.WriteLine();

                // ------------------------------
                // IterPILSS variables
                // ------------------------------
                UCF.WriteLine("------------------------------");
                UCF.WriteLine("IterPILSS variables");
                UCF.WriteLine("------------------------------");
                // The IterPILSS block writes fixed descriptive text about iterating displacement
                // against submerged weight; it reads no InputData member.
                UCF.WriteLine("Iterate");
                UCF.WriteLine("_Displacement_", "as");
                UCF.WriteLine();
                UCF.WriteLine("function of");
                UCF.WriteLine("_submerged weight_");
                UCF.WriteLine();
            }
        }
    }
}
