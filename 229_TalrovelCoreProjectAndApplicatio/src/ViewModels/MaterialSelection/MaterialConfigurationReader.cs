/*
 * Loads every material configuration of one Gewerk from a folder tree into a dictionary keyed by a
 * lower-case Gewerk-plus-configuration name. ReadConfigurations walks the subfolders of
 * <root>/<gewerkId>. For each subfolder, Read checks the XML file against an embedded XSD, passes
 * the raw text through the tagged-text translator, and deserializes the result with XmlSerializer.
 * The first missing file, schema error or load failure throws and ends the whole read, so no
 * partial dictionary is returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Talrovel.Common.Utilities;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection
{
    internal static class MaterialConfigurationReader
    {
        /// <summary>
        /// Base name of the translation data under the configurations root; it is combined with
        /// that root path before being handed to the translator.
        /// </summary>
        public const string TranslationFileBaseName = "Translations";

        public static IDictionary<string, FullConfigurationInfo>
            ReadConfigurations(string materialConfigurationsPath, CultureInfo cultureInfo, string gewerkId)
        {

            var beschreibungsDateien = Path.Combine(materialConfigurationsPath, gewerkId);
            // Configurations sit one folder per configuration under <root>/<gewerkId>. A missing
            // Gewerk folder is an error, not an empty result.
            if (!Directory.Exists(beschreibungsDateien))
            {
                throw new DirectoryNotFoundException(string.Format(Resources.MaterialConfigurationReader_Verzeichnis_nicht_gefunden, beschreibungsDateien));
            }

            var translator = new Translation.Generic.TaggedTextTranslator(Path.Combine(materialConfigurationsPath, TranslationFileBaseName), false, cultureInfo);

            var dict = new Dictionary<string, FullConfigurationInfo>();

            // Each subfolder must contain <gewerkId>-<folder>.xml. For gewerkId "TW" and folder
            // "Std" the file is TW/Std/TW-Std.xml and the key is "tw-std". Dictionary.Add throws
            // if two folder names give the same lower-case key.
            foreach (var dir in Directory.GetDirectories(beschreibungsDateien))
            {
                var configName = Path.GetFileName(dir);
                var info = Read(Path.Combine(dir, gewerkId + "-" + configName + ".xml"), translator);
                var key = ComputeDictionaryKey(gewerkId, configName);
                dict.Add(key, new FullConfigurationInfo(info, dir));
            }
            return dict;
        }

        /// <summary>
        /// Lower-cases the key so lookups ignore case. Callers must build keys through this method
        /// to match the ones ReadConfigurations stores.
        /// </summary>
        public static string ComputeDictionaryKey(string gewerkId, string configName)
        {
            return (gewerkId + "-" + configName).ToLowerInvariant();
        }

        private static MaterialConfigurationInfo Read(string fileName, Translation.Generic.TaggedTextTranslator translator)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(string.Format(Resources.MaterialConfigurationReader_Datei_nicht_gefunden, fileName));
            }

            // Validation runs on the untranslated file and outside the try below. Schema errors
            // therefore reach the caller as schema exceptions rather than as FileLoadException.
            ValidateXml(fileName);

            MaterialConfigurationInfo info;
            try
            {
                var text = File.ReadAllText(fileName);
                // The translator works on the raw XML text before deserialization, so its output
                // is what XmlSerializer sees.
                text = translator.TranslateText(text);
                info = TryReadFromString(text);
                if (info == null)
                {
                    throw new FileLoadException(string.Format(Resources.MaterialConfigurationReader_Ungültige_Datei, fileName));
                }
            }
            catch (Exception e)
            {
                // Every failure in the try, including the null check above, becomes a
                // FileLoadException whose message is the resource text plus the inner message. The
                // inner exception object itself is not passed on.
                throw new FileLoadException(string.Format(Resources.MaterialConfigurationReader_Fehler_beim_Laden_von_Datei, fileName) + e.Message);
            }
            return info;
        }

        private static MaterialConfigurationInfo TryReadFromString(string xml)
        {
            // XmlSerializer expects a root element matching the type's XmlRoot attribute, which
            // has an empty namespace. Any other root throws InvalidOperationException, which Read
            // wraps.
            var deserializer = new XmlSerializer(typeof(MaterialConfigurationInfo));
            using (var reader = new StringReader(xml))
                return (MaterialConfigurationInfo)deserializer.Deserialize(reader);
        }

        private static void ValidateXml(string xmlPath)
        {
            // Basic settings for configuring XmlReader
            var settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            // Warnings also reach the handler, and because the handler throws, a warning fails
            // validation just like an error.
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += (_, args) =>
            {
                Console.WriteLine("❌ Schema error: " + args.Message);
                Console.WriteLine($"➡ Line {args.Exception.LineNumber}, Position {args.Exception.LinePosition}");
                throw args.Exception; // Throw the exception, since we want to catch errors later
            };
            // The schema is an embedded resource whose name is this class's namespace plus
            // ".MaterialConfigurationInfo.xsd". Renaming the namespace or the resource breaks this
            // lookup.
            using (var stream = Assembly.GetExecutingAssembly()
                       .GetManifestResourceStream(typeof(MaterialConfigurationReader).Namespace + ".MaterialConfigurationInfo.xsd"))
            {
                if (stream == null)
                    throw new Exception("Could not load embedded 'MaterialConfigurationInfo.xsd' resource.");

                try
                {
                    var schema = XmlSchema.Read(stream, null);
                    // Add scheme to xml-reader
                    settings.Schemas.Add(schema);

                    // Validation happens only as the reader advances, so the file is read to its
                    // end. The first handler call throws out of this loop.
                    using (XmlReader reader = XmlReader.Create(xmlPath, settings))
                    {
                        // Reading the xml and checking it using validation
                        while (reader.Read()) ;
                    }
                }
                catch (XmlSchemaException)
                {
                    throw;
                }
            }
        }
    }
}
