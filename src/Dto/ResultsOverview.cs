using System.Collections.Generic;

namespace CommonLib.Dto
{
    /// <summary>
    /// The summary figures of a results overview file, with one entry per seed.
    /// </summary>
    public class ResultsOverview
    {
        public double? AverageMax { get; set; }
        public double? AverageMin { get; set; }
        public double? AverageAbsoluteMax { get; set; }
        public double? StdDevMax { get; set; }
        public double? StdDevMin { get; set; }
        public double? StdDevAbsoluteMax { get; set; }
        public double? DesignDisplacement { get; set; }
        public int? NumberOfTimeSteps { get; set; }
        public int? NumberOfSeeds { get; set; }
        public List<SeedResults> AllSeedResults { get; set; }
    }
}
