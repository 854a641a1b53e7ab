using System;
using System.IO;
using CommonLib;
using CommonLib.FortranInterface;
using Newtonsoft.Json;

namespace Example
{
    /// <summary>
    /// A caller's use of the library: a case's inputs become a case file and an engine parameter
    /// bundle, and its results overview is paired with the inputs and saved as JSON.
    /// Usage: dotnet run --project example -- CASE.json RESULTS.txt OUTDIR
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string casePath = args[0];
            string resultsPath = args[1];
            string outDir = args[2];

            InputData inputs = JsonConvert.DeserializeObject<InputData>(File.ReadAllText(casePath));
            Directory.CreateDirectory(outDir);

            string caseFilePath = Path.Combine(outDir, inputs.CaseName + ".txt");
            CaseFileWriter.Write(inputs, caseFilePath);
            Console.WriteLine($"Case file written: {caseFilePath}");

            InputDataFortranCall call = FortranBuilders.BuildInputDataFortranCall(inputs);
            Console.WriteLine($"NrOfTimeSteps: {call.NrOfTimeSteps}");
            Console.WriteLine($"NrOfTimeStepsPlot: {call.NrOfTimeStepsPlot}");
            Console.WriteLine($"AddedPlotRows: {call.AddedPlotRows}");

            var model = new Model
            {
                InputData = inputs,
                Results = ResultsOverviewReader.LoadResultsOverview(resultsPath)
            };
            string modelPath = Path.Combine(outDir, inputs.CaseName + ".json");
            FileIO.SerializeAndPrint(model, modelPath);
            Console.WriteLine($"Model saved: {modelPath}");
            Console.WriteLine($"Design displacement: {model.Results.DesignDisplacement}");
            Console.WriteLine($"Seeds read: {model.Results.AllSeedResults.Count}");
        }
    }
}
