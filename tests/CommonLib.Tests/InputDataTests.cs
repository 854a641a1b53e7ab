/*
 * Checks the step counts from InputData: 100 s at 0.5 gives 200 intervals plus the start, which is
 * 201; at 0.3 it gives 333 intervals plus the start and a remainder, which is 335; a zero interval
 * gives null.
 */
using Xunit;

namespace CommonLib.Tests
{
    public class InputDataTests
    {
        [Fact]
        public void NumberOfTimeSteps_CountsPointsIncludingStartAndRemainder()
        {
            var inputs = new InputData { StormDuration = 100.0, DeltaT = 0.5, DeltaTPlot = 0.3, DeltaTSignal = 0.0 };
            Assert.Equal(201, inputs.NumberOfTimeSteps);
            Assert.Equal(335, inputs.NumberOfTimeStepsPlot);
            Assert.Null(inputs.NumberOfTimeStepsSignal);
        }
    }
}
