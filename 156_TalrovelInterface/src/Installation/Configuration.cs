/*
 * The heat-load connection's settings file (DHCIConfig.XML beside the Talrovel DLLs): name/value
 * settings, loaded once by the module and written back when it closes; without a file the module
 * starts from the defaults (none). Written from its caller (HH.LoadConfig, HH.Close).
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Talrovel.Interface.Installation
{
    internal class Configuration
    {
        private readonly string filePath;
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

        internal Configuration(string filePath)
        {
            this.filePath = filePath;
        }

        internal bool FileExists() => File.Exists(filePath);

        internal void SetDefault() => settings.Clear();

        internal void Load()
        {
            settings.Clear();
            foreach (XElement setting in XDocument.Load(filePath).Root.Elements("Setting"))
                settings[(string)setting.Attribute("Name")] = (string)setting.Attribute("Value");
        }

        internal void Save()
        {
            new XDocument(new XElement("DHCIConfig",
                settings.Select(s => new XElement("Setting", new XAttribute("Name", s.Key), new XAttribute("Value", s.Value ?? "")))))
                .Save(filePath);
        }
    }
}
