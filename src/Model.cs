/*
 * Groups the input parameters and the results overview in one object.
 */
using CommonLib.Dto;

namespace CommonLib
{
    public class Model
    {
        public InputData InputData { get; set; }
        public ResultsOverview Results { get; set; }
    }
}
