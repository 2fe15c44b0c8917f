using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Common.Installation;
using System.IO;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    /// <summary>
    /// Lookup order is derivat file, then manufacturer file, then built-in defaults; the first existing
    /// file wins.
    /// </summary>
    public static class TrinkwasserOptionsLoader
    {
        public static TrinkwasserOptionen GetDefaultOptions(string herstellerId, string programDataPath, Derivat derivat)
        {
            string derivatPath = Path.Combine(programDataPath, "Options", herstellerId, derivat.Id, "TrinkwasserOptions.opt");
            string hersteolPath = Path.Combine(programDataPath, "Options", herstellerId, $"TrinkwasserOptions.opt");

            if (File.Exists(derivatPath))
            {
                return TrinkwasserXmlOptionsPersistor.Instance.Load(derivatPath);
            }

            if (File.Exists(hersteolPath))
            {
                return TrinkwasserXmlOptionsPersistor.Instance.Load(hersteolPath);
            }

            // A legacy XML file is not converted: 162's OldTrinkwasserOptionsLoader is of another version and out.
            // Reached only when none of the three files exists.
            return TrinkwasserOptionenDefaults.Defaults;
        }
    }
}
