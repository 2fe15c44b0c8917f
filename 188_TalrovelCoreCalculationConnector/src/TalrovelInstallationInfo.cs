/*
 * Resolves the suite's shared data folder and per-user configuration folder, preferring the
 * default installation record and otherwise searching upward from this assembly's folder.
 */
using System.Reflection;
using System.IO;
using Talrovel.Common.Installation;

namespace Talrovel.Core.Calculation.Connector
{
    public static class TalrovelInstallationInfo
    {
        /// <summary>
        /// Получить путь до данных - ProgramData
        /// </summary>
        public static string GetProgramDataPath()
        {
            Installations installations = Installations.GetDefaultInstance(true);

            if (installations != null)
                return ApplicationFolderPathes.GetProgramDataPath(installations);
            else
            {
                string dataPath = "ProgramData";
                string executablePath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(TalrovelInstallationInfo)).Location);

                // Each pass climbs one parent level until a "ProgramData" subfolder exists; the
                // root has no parent, so the search ends there.
                while (!Directory.Exists(Path.Combine(executablePath, dataPath)))
                    executablePath = Path.GetDirectoryName(executablePath) ?? throw new DirectoryNotFoundException(dataPath);

                return Path.GetFullPath(Path.Combine(executablePath, dataPath));


            }
        }

        /// <summary>
        /// Путь к папке с конфигурацией
        /// </summary>
        public static string GetConfigPath()
        {
            string directoryPath = ApplicationFolderPathes.GetUserConfigurationDirectory(Installations.GetDefaultInstance(true));

            // Creating the folder here lets callers write settings straight away; CreateDirectory
            // also builds any missing parent folders.
            if (!Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);

            return directoryPath;
        }
    }
}
