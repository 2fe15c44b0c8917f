/*
 * Reads every *.paramMapping file in a directory into parameter mapping objects and writes a list
 * of them back, one file per DisplayName. After writing, it deletes earlier mapping files whose
 * names were not written again. The flow mirrors the labeling template persistence, only with this
 * extension.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Talrovel.Labeling.Data
{
    public static class ParameterMappingPersistence
    {
        public static readonly string ParameterMappingFileExtension = ".paramMapping";

        #region -- Template files ---

        public static IList<IParameterMapping> LoadParameterMappingsFromDirectory<TSetting>(
            string parameterMappimngsDirectory)
            where TSetting : Types.ParameterMappingSetting, new()
        {
            var templateList = new ObservableCollection<IParameterMapping>();
            // A null, empty or missing directory yields an empty list; an unreadable file throws
            // from the ParameterMapping constructor and stops the load.
            if (string.IsNullOrEmpty(parameterMappimngsDirectory) || !Directory.Exists(parameterMappimngsDirectory))
            {
                return templateList;
            }

            var files = Directory.GetFiles(parameterMappimngsDirectory, "*" + ParameterMappingFileExtension);
            foreach (var templateFile in files)
            {
                templateList.Add(new ParameterMapping<TSetting>(templateFile));
            }

            return templateList;
        }

        public static void SaveParameterMappingsToDirectory(string parameterMappimngsDirectory,
            IList<IParameterMapping> templateList)
        {
            // Listed before writing, so the cleanup compares against the files that existed before
            // this save.
            var oldFiles = Directory.Exists(parameterMappimngsDirectory)
                ? Directory.GetFiles(parameterMappimngsDirectory, "*" + ParameterMappingFileExtension)
                : new string[0];
            if (!Directory.Exists(parameterMappimngsDirectory))
            {
                Directory.CreateDirectory(parameterMappimngsDirectory);
            }

            var savedFileNames = new List<string>();
            foreach (var template in templateList)
            {
                var fileName = template.DisplayName + ParameterMappingFileExtension;
                template.SaveToFile(Path.Combine(parameterMappimngsDirectory, fileName));
                savedFileNames.Add(fileName);
            }

            // Runs only after every save succeeded; names compare ignoring case, so
            // 'a.paramMapping' on disk is kept when 'A' was saved.
            foreach (var oldFile in oldFiles)
            {
                if (!savedFileNames.Contains(Path.GetFileName(oldFile), System.StringComparer.OrdinalIgnoreCase))
                {
                    File.Delete(oldFile);
                }
            }
        }

        private static void ClearTemplateDirectory(string templateDirectory)
        {
            // A missing directory means there is nothing to delete.
            if (!Directory.Exists(templateDirectory))
            {
                return;
            }

            var files = Directory.GetFiles(templateDirectory, "*" + ParameterMappingFileExtension);
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }

        #endregion
    }
}
