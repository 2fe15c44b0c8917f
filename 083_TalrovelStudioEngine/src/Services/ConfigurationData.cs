using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Engine
{
    /// <summary>
    /// The settings sections of one configuration file (System.Configuration format): a section is found
    /// by its name and added when it is not there yet; Save writes the file. The sections that the user may
    /// edit ([UserEditableConfigurationSection]) are listed in <see cref="VisualConfigurationTreeNode"/>
    /// under their category path ("CAD/Grundriss").
    /// </summary>
    public class ConfigurationData
    {
        private Configuration _configuration;

        public ConfigurationData(string fileName)
        {
            FileName = fileName;
            Open();
        }

        public string FileName { get; }

        public VisualConfigurationTreeNode VisualConfigurationTreeNode { get; private set; } = new VisualConfigurationTreeNode();

        public T GetSection<T>(string name) where T : ConfigurationSection, new() => (T)GetSection(typeof(T), name);

        public ConfigurationSection GetSection(Type sectionType, string name)
        {
            if (_configuration.Sections[name] is ConfigurationSection section && sectionType.IsInstanceOfType(section))
            {
                return section;
            }
            section = (ConfigurationSection)Activator.CreateInstance(sectionType);
            _configuration.Sections.Add(name, section);
            return section;
        }

        /// <summary>
        /// Lists every loaded settings class marked [UserEditableConfigurationSection] with its section
        /// (named after the class) under the class's category path.
        /// </summary>
        public void RegisterEditableConfigurationSections()
        {
            var sectionTypes = AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => !assembly.IsDynamic)
                .SelectMany(ExportedTypes)
                .Where(type => typeof(ExtendedConfigurationSection).IsAssignableFrom(type) && !type.IsAbstract);
            foreach (var sectionType in sectionTypes)
            {
                var attribute = (UserEditableConfigurationSectionAttribute)Attribute.GetCustomAttribute(sectionType, typeof(UserEditableConfigurationSectionAttribute));
                if (attribute != null)
                {
                    VisualConfigurationTreeNode.CreatePath(attribute.Categorie, null, GetSection(sectionType, sectionType.Name));
                }
            }
        }

        private static Type[] ExportedTypes(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetExportedTypes();
            }
            catch (Exception e) when (e is System.Reflection.ReflectionTypeLoadException || e is FileNotFoundException || e is FileLoadException)
            {
                // An assembly whose references cannot be loaded holds no settings the user can reach.
                return Type.EmptyTypes;
            }
        }

        /// <summary>Forgets all sections read so far; they are read again from the file.</summary>
        public void Clear()
        {
            VisualConfigurationTreeNode = new VisualConfigurationTreeNode();
            Open();
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            _configuration.Save(ConfigurationSaveMode.Modified);
        }

        private void Open()
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = FileName };
            _configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
