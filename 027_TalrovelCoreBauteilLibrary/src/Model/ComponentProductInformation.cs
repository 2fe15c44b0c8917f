using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.Core.BauteilLibrary.Model
{
    /// <summary>
    /// The products of a component: a group of product series per trade, and one group for all trades
    /// that have none of their own.
    /// </summary>
    public class ComponentProductInformation
    {
        public List<GewerkProduktInformation> GewerkListe { get; } = new List<GewerkProduktInformation>();

        public ProduktfolgenGruppe ProduktfolgenGruppe { get; set; }

        /// <summary>
        /// The product series group of each trade, keyed by trade id; trades without any group are left out.
        /// </summary>
        public IDictionary<string, ProduktfolgenGruppe> GetGewerkProduktfolgenGruppen()
        {
            var result = new Dictionary<string, ProduktfolgenGruppe>();
            foreach (var gewerk in GewerkListe)
            {
                var gruppe = gewerk.ProduktfolgenGruppe ?? ProduktfolgenGruppe;
                if (gruppe != null)
                    result[gewerk.Id] = gruppe;
            }

            return result;
        }

        /// <summary>
        /// The default product series of the trade's product series group for the pre-wall system, or null
        /// when the trade has no group or the group names none for it.
        /// </summary>
        public string TryGetDefaultProduktfolgeVonVorwandsystem(string gewerkId, string vorwandsystemId)
        {
            return GetGewerkProduktfolgenGruppen().TryGetValue(gewerkId, out var gruppe) ? gruppe.TryGetDefaultProduktfolgeVorwandsystem(vorwandsystemId) : null;
        }

        /// <summary>
        /// The component group (category) of the component in the trade, or null when the trade doesn't list it.
        /// </summary>
        public string GetKategorie(string gewerkId)
        {
            return GewerkListe.FirstOrDefault(g => g.Id == gewerkId)?.Kategorie;
        }

        public IEnumerable<string> GetKategorien()
        {
            return GewerkListe.Select(g => g.Kategorie).Where(k => !string.IsNullOrEmpty(k)).Distinct();
        }
    }

    public class GewerkProduktInformation
    {
        public string Id { get; set; }

        public string Kategorie { get; set; }

        public ProduktfolgenGruppe ProduktfolgenGruppe { get; set; }
    }
}
