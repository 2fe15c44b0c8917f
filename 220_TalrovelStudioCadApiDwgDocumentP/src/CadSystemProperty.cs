/*
 * Plain data holder for one entry of the supported-CAD table, with auto-properties for display,
 * registry, COM and ARX data plus public fields for architecture and CAD type.
 */
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
    public class CadSystemProperty
    {
        public string PluginName { get; set; }
        public string PluginDescription { get; set; }
        public string PluginImage { get; set; }

        public string DisplayName { get; set; }
        public string Name { get; set; }
        public double VersionNr { get; set; }
        public string RegistryKey { get; set; }
        public string AppProgId { get; set; }
        public string ArxFile { get; set; }
        public string ImageName { get; set; }

        public string RegistryPath { get; set; }

        /// <summary>
        /// Entries that omit RunOnOs keep Both.
        /// </summary>
        public OsType RunOnOs = OsType.Both;

        public CadType CadType;
    }
}
