/*
 * Manages the project's "config" subfolder, which sits directly under the project path. Files of
 * one extension are copied into it from an install-wide source folder or a per-user source folder.
 * Files that already exist in the project folder are never overwritten. Every lookup goes through
 * ProjectConfigurationDirectory, which creates the folder when it is missing and returns null when
 * there is no project.
 */
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class ProjectConfiguration
    {
        public const string PROJECT_CONFIGURATION_DIRECTORY = "config";
        private readonly Project _Project;
        private readonly IApplicationFolders _applicationFolders;

        /// <summary>
        /// Reading this property creates the folder as a side effect. As a result, GetConfigFiles
        /// and the existence checks in Copy and ResetConfigFiles always find the folder present.
        /// </summary>
        public string ProjectConfigurationDirectory
        {
            get
            {
                if (_Project != null)
                {
                    if (!ProjectConfigurationDirectoryExists)
                    {
                        CreateProjectConfigurationDirectory();
                    }
                    return Path.Combine(_Project.ProjectPath, PROJECT_CONFIGURATION_DIRECTORY);
                }
                return null;
            }
        }

        private bool ProjectConfigurationDirectoryExists
        {
            get { return Directory.Exists(Path.Combine(_Project.ProjectPath, PROJECT_CONFIGURATION_DIRECTORY)); }
        }

        public bool CopyFilesFromInstallConfigDir(string fileExtension)
        {
            var source = Path.Combine(_applicationFolders.ProgramData, "Configuration");

            return Copy(source, fileExtension);
        }

        public bool CopyFilesFromUserConfigDir(string fileExtension)
        {
            string source = Path.Combine(_applicationFolders.UserConfigDirectory, PROJECT_CONFIGURATION_DIRECTORY);
            return Copy(source, fileExtension);
        }

        /// <summary>
        /// The extension is used as a wildcard suffix, so ".xml" becomes "*.xml". Because the
        /// folder is created first, an empty result means no matching files rather than a missing
        /// folder.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetConfigFiles(string fileExtension)
        {
            var pattern = $"*{fileExtension}";
            return Directory.GetFiles(ProjectConfigurationDirectory, pattern);
        }

        public ProjectConfiguration(Project project, IApplicationFolders applicationFolders)
        {
            _applicationFolders = applicationFolders;
            _Project = project;
        }

        /// <summary>
        /// Matching files are deleted before copying because Copy skips targets that already exist.
        /// Without the delete, the user versions would never replace the project copies.
        /// </summary>
        public void ResetConfigFiles(string fileExtension)
        {
            var pattern = $"*{fileExtension}";

            if (Directory.Exists(ProjectConfigurationDirectory))
                foreach (var file in Directory.GetFiles(ProjectConfigurationDirectory, pattern))
                {
                    File.Delete(file);
                }

            CopyFilesFromUserConfigDir(fileExtension);
        }

        /// <summary>
        /// Returns true when the source holds at least one matching file, even if every one was
        /// skipped because its target already existed. Returns false when the source folder is
        /// missing or a FileNotFoundException is raised; other IO exceptions propagate to the
        /// caller.
        /// </summary>
        private bool Copy(string sourceDirectory, string fileExtension)
        {
            try
            {
                var pattern = $"*{fileExtension}";

                if (!Directory.Exists(ProjectConfigurationDirectory))
                {
                    CreateProjectConfigurationDirectory();
                }

                if (!Directory.Exists(sourceDirectory))
                {
                    return false;
                }

                var sourceConfigFiles = Directory.GetFiles(sourceDirectory, pattern);
                foreach (var sourceConfigFile in sourceConfigFiles)
                {
                    // The target name is the text after the last backslash of the source path,
                    // which is the bare file name. That name is then placed in the project config
                    // folder.
                    var target = Path.Combine(ProjectConfigurationDirectory, sourceConfigFile.Substring(sourceConfigFile.LastIndexOf('\\') + 1));
                    if (File.Exists(sourceConfigFile) && !File.Exists(target))
                    {
                        File.Copy(sourceConfigFile, target);
                    }
                }
                    
                return sourceConfigFiles.Any();
            }
            catch (FileNotFoundException)
            {
                return false;
            }
        }

        private void CreateProjectConfigurationDirectory()
        {
            DirectoryInfo info = Directory.CreateDirectory(Path.Combine(_Project.ProjectPath, PROJECT_CONFIGURATION_DIRECTORY));
            info.Attributes = FileAttributes.Directory;
        }
    }
}
