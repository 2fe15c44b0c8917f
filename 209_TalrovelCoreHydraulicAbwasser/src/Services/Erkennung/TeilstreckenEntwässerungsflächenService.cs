/*
 * Maps each section of a stormwater-compatible flow path to the drainage areas that feed it. For
 * each path, the first section in flow direction is checked for a drainage object with a non-empty
 * area name. That name is matched against the unique names of the areas given at construction, and
 * the matched area is added to every section along the path. One dictionary is shared across all
 * paths, so a section lying on several paths gathers the area of each. Every section of a
 * processed path gets an entry, even if its list stays empty.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung
{
    internal class TeilstreckenEntwässerungsflächenService
    {
        private readonly Entwässerungsfläche[] _entwässerungsflächen;

        public TeilstreckenEntwässerungsflächenService(IEnumerable<Entwässerungsfläche> entwässerungsflächen)
        {
            _entwässerungsflächen = entwässerungsflächen as Entwässerungsfläche[] ?? entwässerungsflächen.ToArray();
        }

        public IDictionary<AbwasserTeilstrecke, List<Entwässerungsfläche>> BerechneEntwässerungflächen(
            IEnumerable<IAbwasserFließweg> fließwege)
        {
            var einzugsgebiete = new Dictionary<AbwasserTeilstrecke, List<Entwässerungsfläche>>();

            foreach (var fließweg in fließwege.Where(fw => fw.Medium.IstRegenwasserKompatiblesMedium()))
            {
                UpdateEntwässerungflächen(fließweg, einzugsgebiete);
            }

            return einzugsgebiete;
        }

        private void UpdateEntwässerungflächen(IAbwasserFließweg fließweg, IDictionary<AbwasserTeilstrecke, List<Entwässerungsfläche>> dictionary)
        {
            var teilstrecken = fließweg.TeilstreckenInFließrichtung().ToArray();

            // First throws on a flow path with no sections, so each processed path must have at
            // least one.
            var first = teilstrecken.First();

            Entwässerungsfläche? eingangsseitigeFläche = null;

            if (first.Bauteile.OfType<RegenwasserEntwässerungsObjekt>().FirstOrDefault() is { } eingangsseitigeEntwässerung &&
                eingangsseitigeEntwässerung is IHatEntwässerungsflächenbezeichnung { Entwässerungsflächenbezeichnung.Length: > 0 } objektMitEntwässerungsflächenbezeichnung)
            {
                // The first area with a matching name wins; if none matches, the sections still
                // get entries but no area from this path.
                eingangsseitigeFläche = _entwässerungsflächen.FirstOrDefault(fl => fl.EindeutigeBezeichnung == objektMitEntwässerungsflächenbezeichnung.Entwässerungsflächenbezeichnung);
            }

            foreach (var teilstrecke in teilstrecken)
            {
                // Example: paths A→C and B→C both reach C, so C's list ends up holding both
                // entrance areas.
                if (!dictionary.TryGetValue(teilstrecke, out var einzugsgebiet))
                {
                    einzugsgebiet = new List<Entwässerungsfläche>();
                    dictionary[teilstrecke] = einzugsgebiet;
                    
                }
                
                // The Contains check stops an area from being added twice when the same section
                // and area meet again.
                if (eingangsseitigeFläche is not null && !einzugsgebiet.Contains(eingangsseitigeFläche))
                {
                    einzugsgebiet.Add(eingangsseitigeFläche);
                }
            }
        }
    }
}
