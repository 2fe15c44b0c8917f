/*
 * Gives calculation code one lazily created access point to the pipe series. They are loaded once,
 * on first use of Instance, from the KtsDaten/Produktfolgen folder beside this assembly. Lookups
 * go through the "KTS-ROHRSYSTEM" group.
 */
using System.IO;
using System.Reflection;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Products.Produktfolgen;
using Talrovel.KTS.Products.Produktfolgen.Model;

namespace Talrovel.KTS.KtsDaten
{
    public class ProductDataAdapter
    {
        private static ProductDataAdapter _instance;

        private ProductDataAdapter()
        {
            // Load errors, such as a missing folder or an unreadable file, surface on the first
            // Instance access.
            var produktfolgenDictionary =
                XmlProduktfolgenPersistenceService.Load(Path.Combine(
                    Path.GetDirectoryName(Assembly.GetAssembly(typeof(ProductDataAdapter)).Location), "KtsDaten",
                    "Produktfolgen"));
            ProduktfolgenGruppenRepository = new ProduktfolgenGruppenRepository(produktfolgenDictionary);
        }

        public static ProductDataAdapter Instance => _instance ?? (_instance = new ProductDataAdapter());

        public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository { get; }

        public Produktfolge GetRohre(string rohrFolgeId)
        {
            var produktfolge =
                Instance.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe("KTS-ROHRSYSTEM").TryGetProduktfolge(rohrFolgeId);
            // An id that is not in the group is reported as a calculation error. A missing group
            // throws KeyNotFoundException from the repository instead.
            if (produktfolge == null)
            {
                throw new KtsBerechnungsException("Das eingestellte Rohr wurde nicht gefunden.");
            }

            return produktfolge;
        }

        public string GetRohrName(string rohrFolgeId)
        {
            return GetRohre(rohrFolgeId).Name;
        }
    }
}
