/*
 * Supplies the application's folder paths. Most are computed afresh on each read from the assembly
 * location, special folders, the configuration or the active project. Only the user configuration
 * directory is created at construction. The temp directory is created on its first read, and
 * Dispose deletes it with its contents.
 */
using System.IO;
using System.Reflection;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Services.Configuration;

namespace Talrovel.Studio.Engine.Infos
{
    public class ApplicationFolders : IApplicationFolders, System.IDisposable
    {
        private readonly Installations _installations;
        private string _tempDirectory;
        private readonly System.Version _version;

        public ApplicationFolders(Installations installations)
        {
            _installations = installations;
            // Throws when the installation's version string is not a valid System.Version.
            _version = new System.Version(_installations.Version);

            CreateDirectoryIfNotExists(UserConfigDirectory);
        }

        public string ApplicationDirectory => Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public string CommandIconsDirectory => Path.Combine(ApplicationDirectory, "CommandIcons");

        public string ConfigDirectory => Path.Combine(ProgramData, "Configuration");

        public string DemoProjectDirectory => Path.Combine(PublicDocuments, "Demoprojekte");

        public string GlobalDirectory => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments), "Talrovel");

        public string HelpFileDirectory => Path.Combine(ApplicationDirectory, "_Help");

        public string PrivateDocuments => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Talrovel");

        public string ProgramData => ApplicationFolderPathes.GetProgramDataPath(_installations);

        /// <summary>
        /// Reads the active project on every access, so it fails while no project is open.
        /// </summary>
        public string ProjectConfigDirectory => Path.Combine(StudioEngine.Projects.ActiveProject.ProjectFolder.FileName, "config");

        /// <summary>
        /// Reads and writes the shared engine configuration rather than a field.
        /// </summary>
        public string ProjectDirectory
        {
            get { return StudioEngineConfiguration.Default.ProjectDirectory; }
            set { StudioEngineConfiguration.Default.ProjectDirectory = value; }
        }

        public string PublicDocuments => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments), "Talrovel", _installations.ProductId);

        public string TempDirectory
        {
            get
            {
                // Cached after the first read, so one process reuses one folder until Dispose.
                if (_tempDirectory != null)
                    return _tempDirectory;

                // The folder name is the local time to the second in yyyyMMddHHmmss form, an
                // underscore and the process id, which keeps two processes started in the same
                // second apart.
                _tempDirectory = Path.Combine(Path.GetTempPath(), "Talrovel", System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + System.Diagnostics.Process.GetCurrentProcess().Id);
                Directory.CreateDirectory(_tempDirectory);
                return _tempDirectory;
            }
        }

        public string UserConfigDirectory => ApplicationFolderPathes.GetUserConfigurationDirectory(_installations);

        public void Dispose()
        {
            if (_tempDirectory == null)
                return;

            // An IOException is swallowed and the path is kept, so a later Dispose tries again;
            // other exceptions propagate.
            try
            {
                Directory.Delete(_tempDirectory, true);
                _tempDirectory = null;
            }
            catch (IOException)
            {
            }
        }

        private static void CreateDirectoryIfNotExists(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}
