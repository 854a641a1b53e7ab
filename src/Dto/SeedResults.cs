namespace CommonLib.Dto
{
    /// <summary>
    /// The displacement figures of one seed and its count of non-converged steps.
    /// </summary>
    public class SeedResults
    {
        public double? Max { get; set; }
        public double? Min { get; set; }
        public double? AbsoluteMax { get; set; }
        public int? NonConvergedSteps { get; set; }
    }
}
