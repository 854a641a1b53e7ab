/*
 * Holds the argument bundle that FortranBuilders fills for one engine call. Input arrays are
 * settable properties, while scalar counts, flags and codes are ref-returning properties over
 * private fields. A ref property hands out a reference to its field, so an assignment such as
 * call.NrOfTimeSteps = 5 writes the field, and the reference can be passed on by ref.
 */
namespace CommonLib.FortranInterface
{
    public class InputDataFortranCall
    {
        #region Properties

        /// <summary>
        /// The size notes are the lengths FortranBuilders produces, and the engine reads each entry
        /// by position.
        /// </summary>
        public double[] InpCrossSection { get; set; }                   // size 12
        public double[] InpHydroReal { get; set; }                      // size 17
        public int[] InpHydroInt { get; set; }                          // size 10
        public int[] SeedArrayPhase { get; set; }                       // size 6
        /// <summary>
        /// Holds 36 entries, the 6 by 6 array stored flat.
        /// </summary>
        public int[] SeedArrayDir { get; set; }                         // size (6,6)
        public double[] InpSoilReal { get; set; }                       // size 22
        public int[] InpSoilInt { get; set; }                           // size 9
        public double[] InpTimeReal { get; set; }                       // size 4
        public int[] InpTimeInt { get; set; }                           // size 1
        /// <summary>
        /// Reading through the ref gives the current field value, which is 0 or false until the
        /// builder assigns it.
        /// </summary>
        public ref int NrOfTimeSteps => ref _nrOfTimeSteps;
        public ref int NrOfTimeStepsSignal => ref _nrOfTimeStepsSignal;
        public ref int NrOfTimeStepsRes => ref _nrOfTimeStepsRes;
        public double[] InpDynReal { get; set; }                        // size 1
        public int[] InpDynInt { get; set; }                            // size 2
        public ref int NrOfTimeStepsPlot => ref _nrOfTimeStepsPlot;
        public ref int AddedPlotRows => ref _addedPlotRows;
        public ref double DeltaTPlot => ref _deltaTPlot;
        public ref int StepLength => ref _stepLength;
        public ref int ResultsToFile => ref _resultsToFile;
        public string ResultsPath { get; set; }
        public string CaseName { get; set; }
        public ref int ReadWaveVelFromFile => ref _readWaveVelFromFile;
        public ref bool BGeneratePlots => ref _bGeneratePlots;
        public ref bool ExplicitAcceleration => ref _explicitAcceleration;
        public ref bool PondusAlignment => ref _pondusAlignment;
        public ref bool ReducedPenetrationBuildUp => ref _reducedPenetrationBuildUp;
        public ref int CallerCode => ref _callerCode;
        #endregion
        #region Private fields
        /// <summary>
        /// Backing storage for the ref properties above; each field is reached only through its
        /// matching property.
        /// </summary>
        private int _nrOfTimeSteps;
        private int _nrOfTimeStepsSignal;
        private int _nrOfTimeStepsRes;
        private int _nrOfTimeStepsPlot;
        private int _addedPlotRows;
        private double _deltaTPlot;
        private int _stepLength;
        private int _resultsToFile;
        private int _readWaveVelFromFile;
        private bool _bGeneratePlots;
        private bool _explicitAcceleration;
        private bool _pondusAlignment;
        private bool _reducedPenetrationBuildUp;
        private int _callerCode;
        #endregion
    }
}
