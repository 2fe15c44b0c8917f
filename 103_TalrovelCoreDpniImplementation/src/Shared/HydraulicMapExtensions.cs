/*
 * Builds a hydraulic Map from a design result. Each section lists the ids of its non-generated
 * components, and each designed flowpath lists its section names. Virtual flowpaths come from the
 * section model. Each component carries article data and dynamic data. Sections must be built
 * before the flowpath-to-component lookup, which resolves flowpath section names against them.
 * That lookup is then passed into CreateDynamicData for every component.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public static class HydraulicMapExtensions
    {
        public static Map GetHydraulicMap(this IAuslegungsErgebnis auslegungsErgebnis, IMaterialRepository materialRepository, TeilstreckenModell teilstreckenModell)
        {
            var sections = new List<Section>();
            foreach (var teilstrecke in auslegungsErgebnis.AlleTeilstrecken)
            {
                // Generated components are skipped, so they never appear in a section, a flowpath
                // lookup or the component list.
                var componentIds = teilstrecke.Bauteile
                    .Where(b => !b.HauptBauteil.IstGeneriertesBauteil)
                    .Select(b => b.ObjectId).ToArray();

                // The section name serves as the section id, and flowpaths refer to sections by
                // that name.
                sections.Add(new Section(teilstrecke.Name,
                    componentIds));
            }

            var mapFlowpaths = new List<Flowpath>();
            var ausgelegterFließwegDict = new Dictionary<string, IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>>();
            foreach (var ausgelegterFließweg in auslegungsErgebnis.Fließwege)
            {
                // Keyed by the running number as a string, the same key used for the Flowpath id;
                // Add throws if two flowpaths share a number.
                ausgelegterFließwegDict.Add(ausgelegterFließweg.LaufendeNummer.ToString(), ausgelegterFließweg.Teilstrecken);

                mapFlowpaths.Add(new Flowpath(ausgelegterFließweg.LaufendeNummer.ToString(),
                    ausgelegterFließweg.Teilstrecken.Select(t => t.Name).ToArray()));
            }

            var mapVirtualFlowpaths = new List<Flowpath>();
            // Virtual flowpaths keep the model's own ids and are not used when looking up
            // components.
            foreach (var mapVirtualFlowpath in teilstreckenModell.GesamtFließwege)
            {
                var newFlowpath = new Flowpath(mapVirtualFlowpath.Id,
                    mapVirtualFlowpath.Teilstrecken.Select(t => t.Name).ToArray());

                mapVirtualFlowpaths.Add(newFlowpath);
            }

            var flowpathComponentMap = new Dictionary<string, string[]>();
            foreach (var flowpath in mapFlowpaths)
            {
                var list = new List<string>();
                foreach (var sectionId in flowpath.SectionIds)
                {
                    // Single throws if no section, or more than one section, has this name, so
                    // section names must be unique.
                    foreach (var componentId in sections.Single(s => s.Id == sectionId).ComponentIds)
                    {
                        list.Add(componentId);
                    }
                }

                // Components shared by sections are listed once, e.g. sections A [1,2] and B [2,3]
                // yield 1, 2 and 3.
                flowpathComponentMap.Add(flowpath.Id, list.Distinct().ToArray());
            }

            // Pipe segments and generated parts are excluded. Without a designed article, the
            // manufacturer and article ids become empty strings and the short texts stay null.
            var bauteile =
                auslegungsErgebnis.Bauteile.Where(b => !b.IstGeneriertesBauteil && !(b is PipeSegment)).Select(b =>
                {
                    var shortTexts = GetShortTexts(b, materialRepository);
                    var shortText1 = shortTexts.shortText1;
                    var shortText2 = shortTexts.shortText2;
                    return new Component(b.ObjectId, b.AusgelegterArtikel?.HerstellerId ?? "",
                        b.AusgelegterArtikel?.ArtikelId ?? "",
                        shortText1,
                        shortText2,
                        CreateDynamicData(b, flowpathComponentMap, ausgelegterFließwegDict));
                }).ToArray();

            var circulationsSystems = CreateCirculationsSystems(auslegungsErgebnis);
            var components =
                bauteile.ToArray();


            // This call requires a drinking-water result, because CreateRingSectionsDictionary
            // casts without checking.
            var ringSectionsDictionary = CreateRingSectionsDictionary(auslegungsErgebnis);
            var map = new Map(sections.ToArray(), mapFlowpaths.ToArray(), mapVirtualFlowpaths.ToArray(),
                components,
                circulationsSystems, ringSectionsDictionary);
            return map;
        }

        private static CirculationSystem[] CreateCirculationsSystems(IAuslegungsErgebnis auslegungsErgebnis)
        {
            // Results that are not drinking-water results have no circulation systems and yield an
            // empty array.
            if (auslegungsErgebnis is not ITrinkwasserAuslegungsErgebnis ergebnis)
            {
                return [];
            }

            // Flattens circulation systems across all pressure stages. Each one is keyed by its
            // thermal generator's BauteilId, and its flowpath numbers are converted to strings so
            // they match the Flowpath ids in the map.
            return ergebnis.Druckstufen.SelectMany(
                    d => d.ZirkulationsAnlagen.Select((c, i) =>
                        new CirculationSystem(c.ThermischerErzeuger.BauteilId, c.Fließwege.Select(f => f.LaufendeNummer.ToString()).ToArray())))
                .ToArray();
        }

        private static Dictionary<string, string> CreateRingSectionsDictionary(IAuslegungsErgebnis ergebnis)
        {
            var trinkwasserErgebnis = (ITrinkwasserAuslegungsErgebnis)ergebnis;
            var ret = new Dictionary<string, string>();
            // Maps every section of each ring line to that ring's pass-through section name; Add
            // throws if a section name occurs in two ring lines.
            foreach (var ringleitung in trinkwasserErgebnis.Ringleitungen)
            {
                foreach (TrinkwasserTeilstrecke trinkwasserTeilstrecke in ringleitung.AlleTeilstrecken)
                {
                    ret.Add(trinkwasserTeilstrecke.Name, ringleitung.DurchgangsTeilstrecke.Name);
                }
            }

            return ret;
        }

        private static IReadOnlyDictionary<string, string> CreateDynamicData(IRohrnetzBauteil rohrnetzBauteil,
            Dictionary<string, string[]> flowpathComponentMap, Dictionary<string, IEnumerable<Hydraulic.Teilstrecken.Teilstrecke>> ausgelegterFließwegDict)
        {
            var dynamicData = new Dictionary<string, string>();
            // Collects every designed flowpath whose component list contains this component.
            var result = flowpathComponentMap.Where(l => l.Value.Contains(rohrnetzBauteil.ObjectId)).ToArray();
            // Joins the flowpath keys, e.g. flowpaths 1 and 3 give "1, 3", or an empty string if
            // there are none.
            var cumulatedFp = String.Join(", ", result.Select(fp => fp.Key));
            var anRingleitung = false;
            foreach (var item in result)
            {
                var key = item.Key;
                if (ausgelegterFließwegDict.TryGetValue(key, out var val))
                {
                    // The flag becomes true when any section of a matching flowpath has a type for
                    // which IsTrinkwasser() is true. Missing Merkmale or a missing type counts as
                    // false, and once set the flag stays true.
                    if (val.Select(ts => ts.Merkmale?.TeilstreckenTyp).Any(teilstreckenTyp => teilstreckenTyp?.IsTrinkwasser() == true))
                    {
                        anRingleitung = true;
                        continue;
                    }
                }
            }

            // The keys are fixed strings; the boolean values are stored as "True" or "False".
            dynamicData.Add("OKS", rohrnetzBauteil.OKS);
            dynamicData.Add("AnRingleitung", anRingleitung.ToString());
            dynamicData.Add("Bauteilbezeichnung", rohrnetzBauteil.BauteilId);
            dynamicData.Add("Fließwegnummer", cumulatedFp);
            dynamicData.Add("BauteilSymbolId", rohrnetzBauteil.BauteilSymbolId);
            // True only for an EntnahmeSpülventilC instance.
            dynamicData.Add("SpülventilC", (rohrnetzBauteil is EntnahmeSpülventilC).ToString());
            return new ReadOnlyDictionary<string, string>(dynamicData);
        }

        private static (string? shortText1, string? shortText2) GetShortTexts(IRohrnetzBauteil? rohrnetzBauteil,
            IMaterialRepository materialRepository)
        {
            // Returns (null, null) when the component, the repository, the designed article or the
            // repository lookup is missing.
            if (rohrnetzBauteil == null || materialRepository == null)
            {
                return (null, null);
            }

            var link = rohrnetzBauteil.AusgelegterArtikel;
            if (link == null)
            {
                return (null, null);
            }

            var p = new ArticleLink(link.HerstellerId, link.ArtikelId);
            var article = materialRepository.TryGetArticle(p);

            if (article == null)
            {
                return (null, null);
            }

            return (article.ShortText1, article.ShortText2);
        }
    }
}
