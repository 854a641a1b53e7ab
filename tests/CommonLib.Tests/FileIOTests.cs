/*
 * Tests FileIO's folder lookups, its change to the process PATH and its JSON save, each in a fresh
 * temporary folder that Dispose removes. These tests set environment variables and the working
 * folder for the whole process, so parallel test runs are turned off for the assembly.
 */
using System;
using System.IO;
using CommonLib.Dto;
using Newtonsoft.Json;
using Xunit;

// These tests change the process's environment and working folder, which other tests must not see.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommonLib.Tests
{
    public class FileIOTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string _temp = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            Directory.Delete(_temp, true);
        }

        [Fact]
        public void GetFortranBinariesFolder_FindsBitnessFolderUnderInstallDir()
        {
            // Only the x64 folder exists, so passing true finds it and passing false looks for a
            // folder that was never created.
            Directory.CreateDirectory(Path.Combine(_temp, "bin", "x64"));
            Environment.SetEnvironmentVariable(CommonConstants.InstallDirSysEnVar, _temp);
            try
            {
                Assert.Equal(Path.Combine(_temp, "bin", "x64"), FileIO.GetFortranBinariesFolder(true));
                Assert.Throws<DirectoryNotFoundException>(() => FileIO.GetFortranBinariesFolder(false));
            }
            finally
            {
                // Setting the variable to null removes it, so the final lookup throws even though
                // the folder still exists.
                Environment.SetEnvironmentVariable(CommonConstants.InstallDirSysEnVar, null);
            }
            Assert.Throws<DirectoryNotFoundException>(() => FileIO.GetFortranBinariesFolder(true));
        }

        [Fact]
        public void SetPathToRedistDlls_AppendsFolderToProcessPath()
        {
            // PATH is saved so that it can be put back whatever happens, because the change
            // affects the whole process.
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                FileIO.SetPathToRedistDlls(_temp);
                // The folder is expected to be appended at the end, after a ';' separator.
                Assert.Equal(path + ";" + _temp, Environment.GetEnvironmentVariable("PATH"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void GetRepoDirectoryInfo_WalksUpToSolutionFolder()
        {
            // The marker .sln file sits at the temp root, and the search starts two levels below
            // it in a/b.
            File.WriteAllText(Path.Combine(_temp, "TestFrameworkProjects.sln"), "");
            string start = Directory.CreateDirectory(Path.Combine(_temp, "a", "b")).FullName;
            string current = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(start);
                Assert.Equal(new DirectoryInfo(_temp).FullName, FileIO.GetRepoDirectoryInfo().FullName);
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
        }

        [Fact]
        public void FindSubDirectoryByName_SkipsPackagesFolders()
        {
            var root = new DirectoryInfo(_temp);
            Directory.CreateDirectory(Path.Combine(_temp, "packages", "target"));
            // The only match lies under a "packages" folder, which the search skips, so the result
            // is null.
            Assert.Null(FileIO.FindSubDirectoryByName(root, "target"));

            Directory.CreateDirectory(Path.Combine(_temp, "src", "Target"));
            // "Target" is found when searching for "target", so the name match ignores case.
            Assert.Equal(Path.Combine(_temp, "src", "Target"), FileIO.FindSubDirectoryByName(root, "target").FullName);
        }

        [Fact]
        public void SerializeAndPrint_ReplacesFileWithModelJson()
        {
            string path = Path.Combine(_temp, "model.json");
            // The file is filled with text first, so leftover characters would break the read-back
            // if the save appended instead of replacing.
            File.WriteAllText(path, new string('x', 5000));
            var model = new Model
            {
                InputData = TestCases.FullClayCase(),
                Results = new ResultsOverview { DesignDisplacement = 0.503, NumberOfSeeds = 2 }
            };

            FileIO.SerializeAndPrint(model, path);

            // Reading the JSON back shows that the inputs, the enum values and the results survive
            // the round trip.
            Model read = JsonConvert.DeserializeObject<Model>(File.ReadAllText(path));
            Assert.Equal(950.0, read.InputData.SubmergedWeightInstallation);
            Assert.Equal(model.InputData.SoilType, read.InputData.SoilType);
            Assert.Equal(0.503, read.Results.DesignDisplacement);
        }
    }
}
