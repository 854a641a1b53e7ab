/*
 * Carries every user-supplied setting for one calculation case as settable properties, covering
 * case and output options, pipe data, soil parameters, hydrodynamic loading, seeds, time stepping
 * and solver settings. Most properties are nullable with no initializer, so an unset value stays
 * null rather than taking a type default. Four read-only properties derive time-step counts from
 * StormDuration and one of the step sizes through GetNt. They are recomputed on every read, so
 * they always follow the current inputs.
 */
using CommonLib.Enums;
using System.Collections.Generic;

namespace CommonLib
{
    /// <summary>
    /// A class which holds ALL user-defined input parameters
    /// </summary>
    public class InputData : IPilssInput
    {
        #region properties

        public string CaseName { get; set; }
        public string ProgramVersion { get; set; }
        public string CaseFileVersion { get; set; }
        public GuiSetupOption Setup { get; set; }
        public PlotOption? Plot { get; set; }
        public WriteResultsOption? WriteResultsToFile { get; set; }
        public bool? GeneratePlots { get; set; }
        public bool? AlignWithPondus { get; set; }
        public string ResultsPath { get; set; }
        public LayFactorOption? LayFactorOption { get; set; }

        /// <summary>
        /// Starts as false rather than null, so readers see false when it was never assigned.
        /// </summary>
        public bool? IncludeLayFactor { get; set; } = false;
        public bool? ApplyInitialPenetrationWaterFilled { get; set; }
        public bool? ApplyUserDefinedHydroDynamicDiameter { get; set; }
        public double? HydroDynamicDiameter { get; set; }
        public double? OuterDiameterClean { get; set; }
        public double? SubmergedWeightDesign { get; set; }
        public double? SubmergedWeightInstallation { get; set; }
        public double? SubmergedWeightWaterFilled { get; set; }
        public double? MassTotal { get; set; }
        public double? MarineGrowthLayerThickness { get; set; }
        public double? LayFactorUserDefined { get; set; }
        public double? BendingStiffness { get; set; }
        public double? EffectiveLayTension { get; set; }
        public double? AlphaMass { get; set; }
        public double? AlphaStiffness { get; set; }
        public double? LateralDisplacementStiffness { get; set; }
        public SoilTypeOption? SoilType { get; set; }
        public SoilModelOption? SoilInitialPenetrationModel { get; set; }
        public bool? ConsiderRemouldedSoil { get; set; }
        public bool? AccountForClaySuction { get; set; }
        public bool? ApplyUserDefinedInitialPenetration { get; set; }
        public bool? ApplyTrenchShielding { get; set; }
        public bool? ReducedPenetrationBuildUp { get; set; }
        public double? SoilStiffnessElastic { get; set; }
        public double? FrictionFactor { get; set; }
        public double? SoilDampingCoefficient { get; set; }
        public double? SubmergedUnitSoilWeight { get; set; }
        public double? TotalUnitSoilWeight { get; set; }
        public double? UnDrainedShearStrength { get; set; }
        public double? UnDrainedShearStrengthAtSeabed { get; set; }
        public double? UnDrainedShearStrengthDepthGradient { get; set; }
        public double? MobilisationDistance { get; set; }
        public double? Sensitivity { get; set; }
        public double? BearingCapacityFactor { get; set; }
        public double? ShearToNormalStressRatio { get; set; }
        public double? PipeSoilAdhesionFactor { get; set; }
        public double? PreLoadingEffect { get; set; }
        public double? OverConsolidationRatio { get; set; }
        public double? OverConsolidationRatioExponent { get; set; }
        public double? EarthPressureCoefficientPassive { get; set; }
        public double? EarthPressureCoefficientActive { get; set; }
        public double? UnDrainedShearStrengthPassive { get; set; }
        public double? UnDrainedShearStrengthActive { get; set; }
        public double? InitialPenetrationUserDefined { get; set; }
        public double? TrenchDepth { get; set; }
        public double? TrenchAngle { get; set; }
        public HydroDynamicLoadOption? HydroDynamicLoad { get; set; }
        public WaveTimeSeriesOption? WaveTimeSeries { get; set; }
        public FlowTypeOption? FlowType { get; set; }
        public WaveSpectrumOption? WaveSpectrum { get; set; }
        public WaveOrderOption? WaveOrder { get; set; }
        public PipeRoughnessOption? SurfaceRoughness { get; set; }
        public bool? ApplySmoothWake { get; set; }
        public bool? IncludeLiftReduction { get; set; }
        public double? StormDuration { get; set; }
        /// <summary>
        /// Tstart starts at 0.0 instead of null.
        /// </summary>
        public double? Tstart { get; set; } = 0.0;
        public double? ExternalFluidDensity { get; set; }
        public double? WaterDepth { get; set; }
        public double? ReferenceHeight { get; set; }
        public double? Hs { get; set; }
        public double? Tp { get; set; }
        public double? PeakednessParameter { get; set; }
        public double? SpreadingParameter { get; set; }
        public double? RelativePipeWaveAngle { get; set; }
        public double? WaveVelocity { get; set; }
        public double? WavePeriod { get; set; }
        public double? CurrentVelocity { get; set; }
        public double? PhaseDisplacement { get; set; }
        public double? HorizontalForceAmplitude { get; set; }
        public double? HorizontalForcePeriod { get; set; }

        public double? HydroDynamicLiftReductionFactor { get; set; }

        public int? NumberOfSeeds { get; set; }
        /// <summary>
        /// Both seed lists start as null, not empty. NumberOfSeeds is a separate value, and nothing
        /// here keeps the list lengths equal to it.
        /// </summary>
        public List<int> SeedPhase { get; set; }
        public List<int> SeedDirection { get; set; }
        public bool? IncludeRampUp { get; set; }
        public double? TrampUp { get; set; }
        public double? DeltaT { get; set; }
        public double? DeltaTSignal { get; set; }
        public double? DeltaTResults { get; set; }
        public double? DeltaTPlot { get; set; }
        /// <summary>
        /// The four step counts coalesce a missing duration or step size to 0 before calling GetNt.
        /// An unset step size therefore yields null from GetNt rather than an exception.
        /// </summary>
        public int? NumberOfTimeSteps => GetNt(StormDuration ?? 0, DeltaT ?? 0);
        public int? NumberOfTimeStepsSignal => GetNt(StormDuration ?? 0, DeltaTSignal ?? 0);
        public int? NumberOfTimeStepsResults => GetNt(StormDuration ?? 0, DeltaTResults ?? 0);
        public int? NumberOfTimeStepsPlot => GetNt(StormDuration ?? 0, DeltaTPlot ?? 0);
        public double? MinimumReferenceDisplacement { get; set; }

        /// <summary>
        /// Counts the time points over the storm, counting both the start and the end. When the
        /// duration divides evenly by the step, the count is the quotient + 1; for example, 100 s
        /// at 0.5 s gives 200 + 1 = 201. Otherwise it adds 2 to the truncated quotient; for
        /// example, 100 s at 0.3 s gives 333.3, truncated to 333, so the count is 335.
        /// </summary>
        private static int? GetNt(double? stormDuration, double? deltaT)
        {
            // With deltaT = 0 the division gives infinity, or NaN when the duration is also 0. In
            // both cases % 1 yields NaN, which fails the == 0 test below.
            var rest = stormDuration / deltaT % 1; // remainder
            if (rest == 0)
            {
                // A zero duration with any positive step gives 0 + 1 = 1.
                return (int)(stormDuration / deltaT) + 1;
            }

            // Reached for a fractional quotient or a zero step; the zero case falls through to
            // null.
            if (deltaT != 0 && deltaT != null)
                return (int?)(stormDuration / deltaT) + 2;

            // Null marks a count that can't be formed because the step size is zero or missing.
            return null;
        }

        /// <summary>
        /// BetaSolution 0.25, GammaSolution 0.5, RequiredAccuracy 0.00001 and MaximumIterations 10
        /// are preset, so these four hold values even when never assigned.
        /// </summary>
        public double? BetaSolution { get; set; } = 0.25;
        public double? GammaSolution { get; set; } = 0.5;
        public double? RequiredAccuracy { get; set; } = 0.00001;
        public int? MaximumIterations { get; set; } = 10;
        #endregion properties
    }
}
