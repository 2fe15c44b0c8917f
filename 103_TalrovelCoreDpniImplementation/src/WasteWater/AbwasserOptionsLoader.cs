/*
 * Resolves the default waste-water options for a manufacturer and derivat by checking option files
 * from most to least specific, then falling back to built-in defaults. The derivat-specific file
 * Options\herstellerId\derivat.Id\AbwasserOptions.opt takes precedence over the manufacturer-wide
 * Options\herstellerId\AbwasserOptions.opt, and the first one that exists is loaded through the
 * shared persistor instance.
 */
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using System.IO;

namespace Talrovel.Core.Dpni.Implementation.WasteWater
{
    public static class AbwasserOptionsLoader
    {
        public static AbwasserOptionen GetDefaultOptions(string herstellerId, string programDataPath, Derivat derivat)
        {
            string derivatXmlFilePath = Path.Combine(programDataPath, @"Options", herstellerId, derivat.Id, "AbwasserOptions.opt");
            string xmlFilePath = Path.Combine(programDataPath, @"Options", herstellerId, "AbwasserOptions.opt");
            string text = derivatXmlFilePath;
            if (File.Exists(text))
            {
                return AbwasserXmlOptionsPersistor.Instance.Load(text);
            }
            text = xmlFilePath;
            if (File.Exists(text))
            {
                return AbwasserXmlOptionsPersistor.Instance.Load(text);
            }
            text = Path.ChangeExtension(text, ".xml");
            // It is not converted: 162's OldAbwasserOptionsLoader needs 209's correction service of another version and is out.
            return AbwasserOptionenDefaults.Defaults;
        }
    }
}
