/*
 * Reads and writes the Settings XML file with XmlSerializer. Saving creates the file or overwrites
 * an existing one. Loading opens an existing file and throws FileNotFoundException when it is
 * missing, which is why HeizlastDocument checks File.Exists first.
 */
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Studio.HeizlastProvider.Settings
{
    public class SettingsRepository
    {
        public const string SettingsExtension = ".settings";

        public static void SaveSettings(string filePath, Settings settings)
        {
            var mySerializer = new XmlSerializer(typeof(Settings));
            using (var fileStream = new FileStream(filePath, FileMode.Create))
            {
                mySerializer.Serialize(fileStream, settings);
            }
        }

        public static Settings LoadSettings(string filePath)
        {
            var mySerializer = new XmlSerializer(typeof(Settings));
            using (var fileStream = new FileStream(filePath, FileMode.Open))
            {
                return (Settings) mySerializer.Deserialize(fileStream);
            }
        }
    }
}
