using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser;
using System.IO;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    /// <summary>
    /// Lookup order is derivat file, then manufacturer file, then legacy XML; the first existing
    /// file wins and built-in defaults are the last resort.
    /// </summary>
    public static class TrinkwasserOptionsLoader
    {
        public static TrinkwasserOptionen GetDefaultOptions(string herstellerId, string programDataPath, Derivat derivat)
        {
            string derivatPath = Path.Combine(programDataPath, "Options", herstellerId, (string)derivat, "TrinkwasserOptions.opt");
            string hersteolPath = Path.Combine(programDataPath, "Options", herstellerId, $"TrinkwasserOptions.opt");
            string hersteolXmlPath = Path.ChangeExtension(hersteolPath, ".xml");

            if (File.Exists(derivatPath))
            {
                return TrinkwasserXmlOptionsPersistor.Instance.Load(derivatPath);
            }

            if (File.Exists(hersteolPath))
            {
                return TrinkwasserXmlOptionsPersistor.Instance.Load(hersteolPath);
            }

            // A legacy XML file is converted once: saving to the .opt path makes the branch above
            // take over on the next call.
            if (File.Exists(hersteolXmlPath))
            {
                var oldOptions = OldTrinkwasserOptionsLoader.LoadOldOptions(hersteolXmlPath);
                TrinkwasserXmlOptionsPersistor.Instance.Save(hersteolPath, oldOptions);
                return oldOptions;
            }

            // Reached only when none of the three files exists.
            return TrinkwasserOptionenDefaults.Defaults;
        }
    }
}
