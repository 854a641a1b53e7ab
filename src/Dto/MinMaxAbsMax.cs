namespace CommonLib.Dto
{
    /// <summary>
    /// A maximum, a minimum and an absolute maximum read from one value line.
    /// </summary>
    public class MinMaxAbsMax
    {
        public double? Max { get; set; }
        public double? Min { get; set; }
        public double? AbsoluteMax { get; set; }
    }
}
