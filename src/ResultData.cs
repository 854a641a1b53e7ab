/*
 * Holds three non-nullable displacement statistics: total, average and standard deviation.
 */
namespace CommonLib
{
    public class ResultData
    {
        public double TotalDisplacement { get; set; }
        public double AverageDisplacement { get; set; }
        public double StandardDeviationDisplacement { get; set; }
    }
}
