/*
 * Holds exactly one group, built from the given id and Produktfolgen, in a dictionary keyed by
 * group id; every gewerkId argument is ignored. Saving first stores the group in memory and then
 * hands every held group to the save callback, which does the actual writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.Material.ProductSeries.Repositories
{
    public class XmlProduktfolgenGruppenRepository : IGewerksProduktfolgenGruppenRepository
    {

        readonly Action<ProduktfolgenGruppe> _save;

        public XmlProduktfolgenGruppenRepository(string produktfolgenGruppenId, List<Produktfolge> produktfolgen,  Action<ProduktfolgenGruppe> save)
        {
            _save = save;
            // The list is passed on as is, so the group holds the caller's list; ToDictionary
            // throws on a null id.
            ProduktfolgenGruppenDictionary= new ProduktfolgenGruppe[]{ new ProduktfolgenGruppe(produktfolgenGruppenId, produktfolgen)}.ToDictionary(produktfolgenGruppe => produktfolgenGruppe.Id);
        }

        Dictionary<string, ProduktfolgenGruppe> ProduktfolgenGruppenDictionary { get; }


        public IEnumerable<ProduktfolgenGruppe> GetProduktfolgenGruppen(string gewerkId)
        {
            // Returns the dictionary's live value collection, not a copy.
            return ProduktfolgenGruppenDictionary.Values;
        }

        public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId)
        {
            ProduktfolgenGruppenDictionary.TryGetValue(produktfolgenGruppeId, out ProduktfolgenGruppe produktfolgenGruppe);
            return produktfolgenGruppe;
        }

        public ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId)
        {
            ProduktfolgenGruppe result;
            result = TryGetProduktfolgenGruppe(produktfolgenGruppeId, gewerkId);
            if (result == null)
            {
                throw new InvalidOperationException("Interner Fehler: Produktfolgengruppe mit der Id " + produktfolgenGruppeId + " nicht gefunden.");
            }
            return result;
        }
        

        public void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, string gewerkId)
        {
            // A group with a different id is added next to the existing one rather than replacing
            // it, and both are then saved.
            ProduktfolgenGruppenDictionary[produktfolgenGruppe.Id] = produktfolgenGruppe;
            Save(ProduktfolgenGruppenDictionary.Values.ToArray());
        }

        public void Save(ProduktfolgenGruppe[] produktfolgenGruppen)
        {
            // The callback runs once per group in dictionary order; an exception stops the
            // remaining groups.
            foreach (ProduktfolgenGruppe produktfolgenGruppe in produktfolgenGruppen)
            {
                _save.Invoke(produktfolgenGruppe);
            }
        }
    }
}
