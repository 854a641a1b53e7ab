/*
 * Locates PILSS folders and writes JSON files. The install folder comes from the environment
 * variable named in CommonConstants, checked at machine, user and process level. The Fortran
 * binaries are expected under its bin\x64 or bin\x86 subfolder, and SetPathToRedistDlls appends a
 * folder to this process's PATH. Other helpers walk up from the current directory to the folder
 * holding the solution file, search below a folder by name, and serialize an object to indented
 * JSON.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace CommonLib
{
    public static class FileIO
    {
        /// <summary>
        /// This is the marker file whose presence identifies the repository root in
        /// GetRepoDirectoryInfo.
        /// </summary>
        private const string SolutionName = "TestFrameworkProjects.sln";

        /// <summary>
        /// Gets the expected location of the compiled Fortran binaries
        /// </summary>    
        public static string GetFortranBinariesFolder(bool is64Bit)
        {
            string installDir = GetInstallDir();
            // The bitness flag only picks the subfolder; true resolves to the install folder's
            // bin\x64.
            string subFolder = is64Bit ? "x64" : "x86";
            string fortranBinariesFolder = Path.Combine(installDir, "bin", subFolder);

            if (Directory.Exists(fortranBinariesFolder))
                return fortranBinariesFolder;

            throw new DirectoryNotFoundException($"Unable to locate {fortranBinariesFolder}: Your PILSS installation may be corrupt. " +
                                   "Make sure no projects or solutions have changed names, and that both the x64 and x86 " +
                                   "dll versions are present in their respective folders");
        }

        public static void SetPathToRedistDlls(string installDir)
        {
            string environmentPath = Environment.GetEnvironmentVariable("PATH", EnvironmentVariableTarget.Process);
            if (environmentPath == null)
                throw new DirectoryNotFoundException("Unable to find 'PATH' system environment variable");


            // The folder is appended with a ';' separator at process scope only, so it affects
            // this process and any processes it starts afterwards. Each call appends the folder
            // again.
            string updateEnvVariable = environmentPath + ";" + installDir;
            Environment.SetEnvironmentVariable("PATH", updateEnvVariable,EnvironmentVariableTarget.Process);
        }

        /// <summary>
        /// Gets the current installation folder by evaluating the PILSS_V_X_Y_Z system environment variable
        /// </summary>
        private static string GetInstallDir()
        {
            string envVarName = CommonConstants.InstallDirSysEnVar;

            //Try fetching it first at the machine, user, and the process levels
            string installDirPath = Environment.GetEnvironmentVariable(envVarName, EnvironmentVariableTarget.Machine);
            // Machine scope is tried first. User and process scopes are consulted only while the
            // result is still null or empty, so a machine-level value wins.
            if (String.IsNullOrEmpty(installDirPath))
            {
                installDirPath = Environment.GetEnvironmentVariable(envVarName, EnvironmentVariableTarget.User);
            }
            if (String.IsNullOrEmpty(installDirPath))
            {
                installDirPath = Environment.GetEnvironmentVariable(envVarName, EnvironmentVariableTarget.Process);
            }
            if (!String.IsNullOrEmpty(installDirPath))
                return installDirPath;

            //Otherwise throw an error
            throw new DirectoryNotFoundException($"Unable to locate environment variable {envVarName}. " +
                                   "Make sure it is present by checking the 'Edit the system environment variables' " +
                                   "dialogue in Windows. If not present, try re-installingPILSS with administrator privileges");
        }

        /// <summary>
        /// attempt to locate the root of the repository
        /// </summary>  
        public static DirectoryInfo GetRepoDirectoryInfo()
        {
            DirectoryInfo directory = new DirectoryInfo(Directory.GetCurrentDirectory());
            if (File.Exists(Path.Combine(directory.FullName, SolutionName)))
                return directory;

            // If no ancestor holds the solution file, the loop stops at the drive root and returns
            // that root, never null.
            while (directory.Parent != null)
            {
                directory = directory.Parent;
                if (File.Exists(Path.Combine(directory.FullName, SolutionName)))
                    break;
            }
            return directory;
        }

        public static DirectoryInfo FindSubDirectoryByName(DirectoryInfo root, string targetName)
        {
            // The search is depth-first. Each child is compared by name, case-insensitively under
            // the current culture, before its own subtree is searched. A folder named packages can
            // still match but is never descended into. Returns null when nothing matches.
            foreach (var subDir in root.GetDirectories())
            {
                if (String.Equals(subDir.Name, targetName, StringComparison.CurrentCultureIgnoreCase))
                    return subDir;

                if (subDir.Name.ToLower() != "packages")
                {
                    var maybeFound = FindSubDirectoryByName(subDir, targetName);
                    if (maybeFound != null)
                        return maybeFound;
                }
            }
            return null;
        }

        public static void SerializeAndPrint(Object data, string fPath)
        {
            // Formatting.Indented makes Json.NET write multi-line JSON, and an existing file at
            // fPath is deleted before the new text is written.
            string jsonData = JsonConvert.SerializeObject(data, Formatting.Indented);
            if (File.Exists(fPath))
                File.Delete(fPath);
            File.WriteAllText(fPath, jsonData);
        }
    }
}
