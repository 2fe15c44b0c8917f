using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Revit.Ralmeria.Mappings;

namespace Talrovel.Revit.Ralmeria.Services
{
    internal static class RevitMappingUtils
    {
        public static readonly string RevitFieldNamesUrl = Properties.Settings.Default.RevitFieldNamesUrl;
        public static readonly string ManufacturerNamesUrl = Properties.Settings.Default.ManufacturerNamesUrl;

        private static readonly string[] ManufacturerParameterNames = new[] { "Hersteller", "Manufacturer" };
        private static readonly MappingsRepository FieldMappingsRepository = new MappingsRepository(RevitFieldNamesUrl, ComputeDefaultMappingFileName("RevitFieldNames.xml"), ComputeLastMappingFileName("LastRevitFieldNames.xml"));

        /// <summary>
        /// Liefert die Liste der erlaubten Bezeichner für den Hersteller auf Basis der online verfügbaren Mappings.
        /// Im Zweifel wird eine statische Liste von möglichen Bezeichnern geliefert.
        /// </summary>
        /// <returns>die Liste der erlaubten Bezeichner für den Hersteller</returns>
        public static string[] ManufacturerFieldMappings => _manufacturerFieldMappings ??= FieldMappingsRepository.TryGetMappingsOfId("Hersteller")?.ToArray() ?? ManufacturerParameterNames;

        private static readonly string[] ArticleNumberParameterNames = new[] { "Artikelnummer", "Article number", "Articlenumber", "GEB_Article_Number", "Modelnumber", "RSen_C_code_article", "Modell" };

        /// <summary>
        /// Liefert die Liste der erlaubten Bezeichner für die Artikelnummer auf Basis der online verfügbaren Mappings.
        /// Im Zweifel wird eine statische Liste von möglichen Bezeichnern geliefert.
        /// </summary>
        /// <returns>die Liste der erlaubten Bezeichner für die Artikelnummer</returns>
        public static string[] ArticleFieldMappings => _articleFieldMappings ??= FieldMappingsRepository.TryGetMappingsOfId("Artikelnummer")?.ToArray() ?? ArticleNumberParameterNames;

        private static string[] _manufacturerFieldMappings;
        private static string[] _articleFieldMappings;

        private static readonly MappingsRepository ManufacturerNameMappingsRepository = new MappingsRepository(ManufacturerNamesUrl, ComputeDefaultMappingFileName("ManufacturerNames.xml"), ComputeLastMappingFileName("LastManufacturerNames.xml"));

        private static string ComputeDefaultMappingFileName(string fileName) => Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), fileName);

        private static string ComputeLastMappingFileName(string fileName) => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), $@"Talrovel\Revit\{fileName}");

        /// <summary>
        /// Ermittelt die Kennung eines Herstellernamens.
        /// </summary>
        /// <param name="mapping">Herstellername</param>
        /// <param name="id">Kennung des Herstellernamen oder <c>null</c></param>
        /// <returns><c>true</c> wenn ein Eintrag für den Herstellername vorhanden ist; sonst <c>false</c></returns>
        public static bool TryGetIdOfMapping(string mapping, out string id)
        {
            id = null;
            try
            {
                return ManufacturerNameMappingsRepository.TryGetIdOfMapping(mapping, out id);
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
