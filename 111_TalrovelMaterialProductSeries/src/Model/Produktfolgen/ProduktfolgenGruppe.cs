/*
 * A named group of Produktfolgen plus Vorwandsystem defaults, with lookups by id.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.ProductSeries.Model.Produktfolgen
{

    public class ProduktfolgenGruppe
    {
        public List<Produktfolge> Produktfolgen { get; } = new List<Produktfolge>();

        public List<Vorwandsystem> Vorwandsysteme { get; } = new List<Vorwandsystem>();

        public ProduktfolgenGruppe(){}

        public ProduktfolgenGruppe(string produktfolgenGruppenId, List<Produktfolge> produktfolgen)
        {
            // Keeps the passed list itself, not a copy, so changes made by either side are shared.
            Produktfolgen = produktfolgen;
            Id = produktfolgenGruppenId; 
        }

        public Produktfolge TryGetProduktfolge(string produktfolgeId)
        {
            // Null when no Produktfolge has the id; SingleOrDefault throws when several do.
            return Produktfolgen.SingleOrDefault(pf => pf.Id == produktfolgeId);
        }

        public string TryGetDefaultProduktfolgeVorwandsystem(string vorwandsystemId)
        {
            // Returns the Produktfolge string of the Vorwandsystem with that id, or null when none
            // matches.
            return Vorwandsysteme.SingleOrDefault(vs => vs.Id == vorwandsystemId)?.Produktfolge;
        }

        public string Id { get; set; }

        public override string ToString()
        {
            return $"{Id}: {Produktfolgen.Count} Produktfolgen";
        }

    }
}
