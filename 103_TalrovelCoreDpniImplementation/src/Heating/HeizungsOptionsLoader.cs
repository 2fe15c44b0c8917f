using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Heizung.Persistence;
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
            var pathFile = Path.Combine(new[] { programDataPath, "Options", herstellerId, derivat.Id,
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

            // The older .xml format is not converted: 162's OldHeizungOptionsLoader is of another version and out.
            // Reached when no .opt file exists; the load is attempted on the .xml path.
            return HeizungXmlOptionsPersistor.Instance.Load(path);
        }
    }
}
