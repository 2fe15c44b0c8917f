using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Heizung.Persistence;
using Talrovel.Core.Hydraulic.OptionConverter.Heizung;
using System.IO;

namespace Talrovel.Core.Dpni.Implementation.Heating
{
    /// <summary>
    /// Resolves heating options by lookup order: the variant-specific file, then the
    /// per-manufacturer file, then a legacy XML file.
    /// </summary>
    public static class HeizungsOptionsLoader
    {
        public static Hydraulic.Heizung.Contracts.Optionen.Immutable.HeizungsOptionen GetDefaultOptions(
            string herstellerId, string programDataPath, Derivat derivat)
        {
            var pathFile = Path.Combine(new[] { programDataPath, "Options", herstellerId, (string)derivat,
                "HeizungsOptions.opt" });

            var oldPath = Path.Combine(programDataPath, "Options", herstellerId,
                "HeizungsOptions.opt");

            var path = pathFile;

            if (File.Exists(path))
                return HeizungXmlOptionsPersistor.Instance.Load(path);

            path = oldPath;

            if (File.Exists(path))
                return HeizungXmlOptionsPersistor.Instance.Load(path);

            // Only the per-manufacturer path gets an .xml fallback; the variant folder has none.
            path = Path.ChangeExtension(path, ".xml");

            if (File.Exists(path))
            {
                var options = OldHeizungOptionsLoader.LoadOldOptions(path);
                // The converted options are written to the per-manufacturer .opt path, so later
                // calls load that file instead of converting again.
                HeizungXmlOptionsPersistor.Instance.Save(oldPath, options);
                return options;
            }
            // Reached when no file exists; the load is attempted on the missing .xml path.
            return HeizungXmlOptionsPersistor.Instance.Load(path);
        }
    }
}
