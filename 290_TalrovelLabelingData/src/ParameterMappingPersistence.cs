using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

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
            ClearTemplateDirectory(parameterMappimngsDirectory);
            if (!Directory.Exists(parameterMappimngsDirectory))
            {
                Directory.CreateDirectory(parameterMappimngsDirectory);
            }

            foreach (var template in templateList)
            {
                template.SaveToFile(Path.Combine(parameterMappimngsDirectory,
                    template.DisplayName + ParameterMappingFileExtension));
            }
        }

        private static void ClearTemplateDirectory(string templateDirectory)
        {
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
