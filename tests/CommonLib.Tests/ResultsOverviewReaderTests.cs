/*
 * Checks ResultsOverviewReader against a small two-seed results file: the seed and step counts,
 * the design displacement, the averages, the standard deviations and each seed row. A seed row
 * with too few columns must throw.
 */
using System.IO;
using CommonLib.Dto;
using Xunit;

namespace CommonLib.Tests
{
    public class ResultsOverviewReaderTests
    {
        /// <summary>
        /// The layout puts each label line above its values, with blank lines between sections;
        /// only the second seed row changes between tests.
        /// </summary>
        private static string WriteResults(string secondSeedRow)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "Number of seeds", "2", "",
                "Number of timesteps", "2001", "",
                "DISPLACEMENT [m]", "---", "text", "text", "---", "",
                "Seed No. Max Min AbsMax NonConverged", "---",
                "Seed 1    0.4120  -0.3180  0.4120  0",
                secondSeedRow, "",
                "Average max    Average min    Average abs. max",
                "0.3945    -0.3595    0.4065", "",
                "Std. dev. max  Std. dev. min  Std. dev. abs. max",
                "0.0175    0.0415    0.0055", "",
                "DESIGN DISPLACEMENT", "0.5030",
            });
            return path;
        }

        [Fact]
        public void LoadResultsOverview_ReadsEveryFigure()
        {
            // A full row has "Seed 2" followed by Max, Min, AbsMax and the count of non-converged
            // steps.
            string path = WriteResults("Seed 2    0.3770  -0.4010  0.4010  3");
            ResultsOverview results = ResultsOverviewReader.LoadResultsOverview(path);
            File.Delete(path);

            Assert.Equal(2, results.NumberOfSeeds);
            Assert.Equal(2001, results.NumberOfTimeSteps);
            Assert.Equal(0.503, results.DesignDisplacement);
            Assert.Equal(new double?[] { 0.3945, -0.3595, 0.4065 },
                new[] { results.AverageMax, results.AverageMin, results.AverageAbsoluteMax });
            Assert.Equal(new double?[] { 0.0175, 0.0415, 0.0055 },
                new[] { results.StdDevMax, results.StdDevMin, results.StdDevAbsoluteMax });
            Assert.Equal(2, results.AllSeedResults.Count);
            SeedResults second = results.AllSeedResults[1];
            Assert.Equal(new double?[] { 0.377, -0.401, 0.401 }, new[] { second.Max, second.Min, second.AbsoluteMax });
            Assert.Equal(3, second.NonConvergedSteps);
            // The first seed's trailing 0 is read as zero steps, not as null.
            Assert.Equal(0, results.AllSeedResults[0].NonConvergedSteps);
        }

        [Fact]
        public void LoadResultsOverview_ShortSeedRow_Throws()
        {
            // This row stops after Min, so AbsMax and the step count are missing.
            string path = WriteResults("Seed 2    0.3770  -0.4010");
            Assert.Throws<InvalidDataException>(() => ResultsOverviewReader.LoadResultsOverview(path));
            File.Delete(path);
        }
    }
}
