/*
 * Builds a ResultsOverview from a text results file by reading all lines into memory. Each private
 * helper scans the whole array for a marker phrase and parses the line that follows it. Markers
 * are matched with case-sensitive substring tests, and numbers are parsed with the invariant
 * culture, so a value that fails to parse becomes null instead of raising. The helpers only read
 * the shared array, so their call order in LoadResultsOverview has no effect on the result.
 */
using CommonLib.Dto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CommonLib
{
    public static class ResultsOverviewReader
    {
        /// <summary>
        /// Read a FASS calculation results file
        /// </summary>
        public static ResultsOverview LoadResultsOverview(string fPath)
        {
            // File.ReadAllLines throws for a missing or unreadable path, and nothing here catches
            // it.
            string[] resFile = File.ReadAllLines(fPath);

            var results = new ResultsOverview();

            var averages = GetAverages(resFile);
            results.AverageMax = averages.Max;
            results.AverageMin = averages.Min;
            results.AverageAbsoluteMax = averages.AbsoluteMax;

            var stdDevs = GetStdDevs(resFile);
            results.StdDevMax = stdDevs.Max;
            results.StdDevMin = stdDevs.Min;
            results.StdDevAbsoluteMax = stdDevs.AbsoluteMax;

            results.DesignDisplacement = GetDesignDisplacement(resFile);

            results.NumberOfTimeSteps = GetNumberOfTimeSteps(resFile);

            results.NumberOfSeeds = GetNumberOfSeeds(resFile);

            results.AllSeedResults = GetSeedResults(resFile);

            return results;
        }

        private static int? GetNumberOfSeeds(string[] resFile)
        {
            for (int i = 0; i < resFile.Length; i++)
            {
                // The first line containing the marker wins. If that line is the last one in the
                // file, resFile[i + 1] throws IndexOutOfRangeException.
                if (resFile[i].Contains("Number of seeds"))
                {
                    string seedCount = resFile[i + 1].Trim();
                    return ToInt(seedCount, CultureInfo.InvariantCulture);
                }
            }
            return null;
        }
        private static int? GetNumberOfTimeSteps(string[] resFile)
        {
            for (int i = 0; i < resFile.Length; i++)
            {
                if (resFile[i].Contains("Number of timesteps"))
                {
                    string timestepCount = resFile[i + 1].Trim();
                    return ToInt(timestepCount, CultureInfo.InvariantCulture);
                }
            }
            return null;
        }
        private static double? GetDesignDisplacement(string[] resFile)
        {
            for (int i = 0; i < resFile.Length; i++)
            {
                if (resFile[i].Contains("DESIGN DISPLACEMENT"))
                {
                    string design = resFile[i + 1].Trim();
                    return ToDouble(design, CultureInfo.InvariantCulture);
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike the seed and time-step lookups, the scan continues after a match, so a later
        /// "Average max" block overwrites earlier values. A following line with fewer than three
        /// tokens stops the scan and keeps what was already parsed. For example, "  1.2   -0.5
        /// 1.2" gives Max 1.2, Min -0.5 and AbsoluteMax 1.2.
        /// </summary>
        private static MinMaxAbsMax GetAverages(string[] resFile)
        {
            var averages = new MinMaxAbsMax();
            for (int i = 0; i < resFile.Length; i++)
            {
                if (resFile[i].Contains("Average max"))
                {
                    // Only spaces separate values. RemoveEmptyEntries collapses runs of spaces,
                    // but a tab would stay inside a token and make it fail to parse.
                    string[] values = resFile[i + 1].Trim().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length < 3)
                        return averages;

                    averages.Max = ToDouble(values[0].Trim(), CultureInfo.InvariantCulture);
                    averages.Min = ToDouble(values[1].Trim(), CultureInfo.InvariantCulture);
                    averages.AbsoluteMax = ToDouble(values[2].Trim(), CultureInfo.InvariantCulture);
                }
            }
            return averages;
        }
        /// <summary>
        /// Same scan-and-overwrite rules as GetAverages, keyed on the "Std. dev. max" marker.
        /// </summary>
        private static MinMaxAbsMax GetStdDevs(string[] resFile)
        {
            var stdDev = new MinMaxAbsMax();
            for (int i = 0; i < resFile.Length; i++)
            {
                if (resFile[i].Contains("Std. dev. max"))
                {
                    string[] values = resFile[i + 1].Trim().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (values.Length < 3)
                        return stdDev;

                    stdDev.Max = ToDouble(values[0].Trim(), CultureInfo.InvariantCulture);
                    stdDev.Min = ToDouble(values[1].Trim(), CultureInfo.InvariantCulture);
                    stdDev.AbsoluteMax = ToDouble(values[2].Trim(), CultureInfo.InvariantCulture);
                }
            }
            return stdDev;
        }
        private static List<SeedResults> GetSeedResults(string[] resFile)
        {
            // The seed count is looked up again here. When it is null, j < nseed is false and no
            // rows are read, giving an empty list.
            int? nseed = GetNumberOfSeeds(resFile);
            var seedResults = new List<SeedResults>();
            for (int i = 0; i < resFile.Length; i++)
            {
                if (resFile[i].Contains("DISPLACEMENT [m]"))
                {
                    for (int j = 0; j < nseed; j++)
                    {
                        // Seed rows start eight lines below the marker, one per seed, so with 3
                        // seeds rows i+8, i+9 and i+10 are read. Columns 0 and 1 are skipped, and
                        // columns 2 to 5 fill Max, Min, AbsoluteMax and NonConvergedSteps.
                        string[] line = resFile[i + 8 + j].Trim().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        // A short row throws instead of yielding nulls, unlike the other lookups.
                        if (line.Length < 6)
                            throw new InvalidDataException($"Corrupt seed def {string.Join(" ", line)}");

                        var res = new SeedResults();
                        res.Max = ToDouble(line[2].Trim(), CultureInfo.InvariantCulture);
                        res.Min = ToDouble(line[3].Trim(), CultureInfo.InvariantCulture);
                        res.AbsoluteMax = ToDouble(line[4].Trim(), CultureInfo.InvariantCulture);
                        res.NonConvergedSteps = ToInt(line[5].Trim(), CultureInfo.InvariantCulture);
                        seedResults.Add(res);
                    }
                }
            }
            return seedResults;
        }

        private static double? ToDouble(string value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            // NumberStyles.Any lets thousands separators through, so "1,234.5" parses as 1234.5
            // under the invariant culture.
            if (double.TryParse(value.Trim(), NumberStyles.Any, cultureInfo, out var doubleValue))
                return doubleValue;

            return null;
        }

        private static int? ToInt(string value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrEmpty(value))
                return null;

            // Text that int.TryParse rejects, including out-of-range values, comes back as null
            // rather than throwing.
            if (int.TryParse(value.Trim(), NumberStyles.Any, cultureInfo, out var intValue))
                return intValue;

            return null;
        }
    }
}
