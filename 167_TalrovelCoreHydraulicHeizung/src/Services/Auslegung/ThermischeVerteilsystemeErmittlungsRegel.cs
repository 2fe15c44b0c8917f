#region using

using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;

#endregion

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class ThermischeVerteilsystemeErmittlungsRegel
    {
        /// <summary>
        /// Erzeugt thermische Verteilsysteme betreffend einzelner ZirkulationsAnlagen
        /// Zirkulationsanlagen, welche über Mehrkesseltstücke verbunden sind,
        /// werden folglich in einem thermischen Verteilsystem eingesammelt
        /// </summary>
        /// <param name="zirkulationsAnlagen"></param>
        /// <returns></returns>
        public IEnumerable<ThermischesVerteilsystem> ErzeugeVerteilSysteme(
            IEnumerable<IThermischeZirkulationsAnlage> zirkulationsAnlagen)
        {
            // Materialized once because the sequence is enumerated several times below.
            var anlagen = zirkulationsAnlagen as IThermischeZirkulationsAnlage[] ?? zirkulationsAnlagen.ToArray();
            var verteilsysteme = new List<ThermischesVerteilsystem>();

            var anlagenTstücke = ErmittleTstücke(anlagen);

            foreach (var anlage in anlagen)
            {
                // ErmittleTstücke adds every plant, even those with an empty set. A plant without
                // tee pieces therefore usually ends up alone through the intersection check, not
                // through this branch.
                if (!anlagenTstücke.TryGetValue(anlage, out var tstücke))
                {
                    // keine MehrkesselTstücke gefunden
                    verteilsysteme.Add(new ThermischesVerteilsystem(new[] { anlage }));
                    continue;
                }

                // Anlagen identifizieren, welche dieselben Mehrkessel-Tstücke verwenden, wenn ja, sind diese in
                // einem Verteilsystem zu bündeln
                var valueAnlagen = ErmittleAnlagenVonTstücken(tstücke, anlage, anlagenTstücke);

                // verteilssytem erstellen und evtl. duplikate entfernen
                var verteilsystem = new ThermischesVerteilsystem(valueAnlagen);
                // Plants in one group usually yield the same Id, because the constructor sorts
                // them. Only the first system with a given Id is kept.
                if (verteilsysteme.SingleOrDefault(s => s.Id == verteilsystem.Id) == null)
                {
                    verteilsysteme.Add(verteilsystem);
                }
            }

            return verteilsysteme;
        }

        /// <summary>
        /// Collects all plants that share a tee piece with this plant directly or through other
        /// plants, so the grouping is transitive. Example: if A shares with B and B with C but A
        /// not with C, A gives {A,B,C} and B gives {B,A,C}.
        /// </summary>
        private IThermischeZirkulationsAnlage[] ErmittleAnlagenVonTstücken(HashSet<HeizungsTstück> tstücke,
            IThermischeZirkulationsAnlage anlage, Dictionary<IThermischeZirkulationsAnlage,
                HashSet<HeizungsTstück>> anlagenTstücke)
        {
            // andere ZirkulationsAnlagen einsammeln (außer this)
            var anderen = anlagenTstücke
               .Where(kv => kv.Key != anlage)
               .ToArray();

            // The plant itself is always included, so the result is never empty.
            var valueAnlagen = new List<IThermischeZirkulationsAnlage>() { anlage };

            // gemeinsame Tstücke ermitteln
            var gesammelteTstücke = new HashSet<HeizungsTstück>(tstücke);
            bool gefunden;
            do
            {
                gefunden = false;
                foreach (var kv in anderen)
                {
                    var anderenAnlage = kv.Key;
                    if (valueAnlagen.Contains(anderenAnlage))
                    {
                        continue;
                    }

                    var anderenTstücke = anlagenTstücke[anderenAnlage];

                    // Uses HeizungsTstück equality. An empty set never intersects, so such a plant is
                    // never grouped.
                    if (gesammelteTstücke.Intersect(anderenTstücke).Any())
                    {
                        valueAnlagen.Add(anderenAnlage);
                        gesammelteTstücke.UnionWith(anderenTstücke);
                        gefunden = true;
                    }
                }
            } while (gefunden);

            return valueAnlagen.ToArray();
        }

        private Dictionary<IThermischeZirkulationsAnlage, HashSet<HeizungsTstück>> ErmittleTstücke(
            IEnumerable<IThermischeZirkulationsAnlage> zirkulationsAnlagen)
        {
            Dictionary<IThermischeZirkulationsAnlage, HashSet<HeizungsTstück>> anlagenTstücke = new();

            foreach (var anlage in zirkulationsAnlagen)
            {
                var tstücke = anlage.Teilstrecken
                   .SelectMany(ts => ts.Bauteile.OfType<HeizungsTstück>())
                   .Where(ts => ts.MehrkesselTstückDaten != null)
                   .Distinct()
                   .ToHashSet();

                // Add throws ArgumentException if the same plant occurs twice in the input.
                anlagenTstücke.Add(anlage, tstücke);
            }

            return anlagenTstücke;
        }
    }
}
