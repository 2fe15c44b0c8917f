/*
 * Loads the embedded GlobalizerSettings.xml resource once and answers unit lookups from it.
 * GetUnitType finds the Setting element for a type name, then takes the value of its conversion
 * child for the given measurement system, falling back to the Setting's default attribute.
 */
using System;
using System.IO;
using System.Xml;

namespace Talrovel.Common.DomainTypes.Globalization.Settings
{
    internal static class SettingManager
    {
        private static readonly XmlDocument Xml;

        static SettingManager()
        {
            // Runs once, before first use; any load failure surfaces as a
            // TypeInitializationException on every later call.
            Xml = GetResourceXmlFile();
        }

        private static XmlDocument GetResourceXmlFile()
        {
            string xmlText;
            using (var stream = typeof(SettingManager).Assembly.GetManifestResourceStream($"{typeof(SettingManager).Namespace}.GlobalizerSettings.xml"))
            using (var reader = new StreamReader(stream))
            {
                xmlText = reader.ReadToEnd();
            }

            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlText);
            return xmlDocument;
        }

        internal static string? GetUnitType(string typeName, MeasurementSystem measurementSystem)
        {
            var node = Xml.DocumentElement!.SelectSingleNode($"Setting[@Type='{typeName}']");
            if (node == null)
            {
                throw new Exception($"Keine Globalisierungs-Einstellungen für den Typ '{typeName}' gefunden.");
            }

            // The enum is matched by its name, so Metric selects conversion[@system='Metric'].
            var conversionNode = node.SelectSingleNode($"conversion[@system='{measurementSystem}']");
            var unit = conversionNode?.Attributes?["value"]?.Value;
            // A Setting with no matching conversion, such as one for UsCustomary, returns its
            // default attribute.
            return unit ?? node.Attributes!["default"]!.Value;
        }
    }
}
