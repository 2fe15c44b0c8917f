/*
 * Maps each drinking-water consumer fixture to the complete chains of section ids that lead to it.
 * The constructor builds section and component lookups once from the calculation result.
 * ErmittleVerbraucherTeilstrecken keeps the terminated potable-water flow paths whose end resolves
 * to a Verbraucher. For each of these, TryErmittleEingehendeTeilstrecken recursively finds the
 * paths that feed it and puts their sections in front. One path feeds another when its last
 * section's last handle equals the other's first section's first handle.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Extensions;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Services
{
    public class TrinkwasserGesamtFließwegeErmittlungsService
    {
        private readonly CalculationResult _calculationResult;

        public IDictionary<SectionId, Section> SectionsDictionary { get; }

        public IDictionary<CadHandle, Component> ComponentsDictionary { get; }

        public TrinkwasserGesamtFließwegeErmittlungsService(CalculationResult calculationResult)
        {
            _calculationResult = calculationResult;
            SectionsDictionary = calculationResult.GetSectionsDictionary();
            ComponentsDictionary = calculationResult.GetComponentsDictionary();
        }

        /// <summary>
        /// Each consumer gets one chain per flow path ending at it. For example, path A [s1,s2]
        /// ends at handle h, and path B [s3] starts at h and ends at a consumer. That consumer then
        /// gets [[s1,s2,s3]].
        /// </summary>
        public IDictionary<Verbraucher, SectionId[][]> ErmittleVerbraucherTeilstrecken()
        {
            var fließwege = _calculationResult.Flowpaths
                .OfType<PotableWaterTerminatedFlowpath>()
                .ToArray();

            var fließwegeMitVerbraucher = fließwege
                .Select(fließweg => new
                {
                    fließweg,
                    verbraucher = TryGetVerbraucher(fließweg)
                })
                .Where(x => x.verbraucher != null)
                .Select(x => new
                {
                    Verbraucher = x.verbraucher,
                    Fließweg = x.fließweg
                })
                .ToArray();

            var result = new Dictionary<Verbraucher, SectionId[][]>();

            foreach (var item in fließwegeMitVerbraucher)
            {
                var eingehenderFließweg = TryErmittleEingehendeTeilstrecken(item.Fließweg, fließwege);
                var ergebnis = eingehenderFließweg.Concat(item.Fließweg.SectionIds).ToArray();
                
                if(!result.TryGetValue(item.Verbraucher, out var bisherigeErgebnis))
                {
                    bisherigeErgebnis = new[] { ergebnis };
                }
                else
                {
                    // When several paths end at the same consumer, the chain handled later goes to
                    // the front of the array.
                    bisherigeErgebnis = new[] { ergebnis}.Concat(bisherigeErgebnis).ToArray();
                }
                result[item.Verbraucher] = bisherigeErgebnis;
            }

            return result;
        }

        private Verbraucher? TryGetVerbraucher(PotableWaterTerminatedFlowpath fließweg)
        {
            // Last() throws on a flow path without sections, and the indexer throws for a section
            // id missing from the lookup.
            var section = SectionsDictionary[fließweg.SectionIds.Last()];
            var component = section.CadHandles.Last().TryConvertToComponent(ComponentsDictionary);
            if(component is Verbraucher verbraucher)
            {
                return verbraucher;
            }
            return null;
        }

        private SectionId[] TryErmittleEingehendeTeilstrecken(PotableWaterTerminatedFlowpath fließweg, PotableWaterTerminatedFlowpath[] alleEntnahmeFließwege)
        {
            var firstSection = fließweg.SectionIds.First();
            var handleErstesBauteil = SectionsDictionary[firstSection].CadHandles.First();

            // Any other terminated path can match here, not only one that ends at a consumer. The
            // comparison is on CAD handles, not on section ids.
            var eingehendeFließwege = alleEntnahmeFließwege
                .Where(fw =>
                    fw != fließweg &&
                    SectionsDictionary[fw.SectionIds.Last()].CadHandles.Last() == handleErstesBauteil)
                .ToArray();

            // SingleOrDefault throws when more than one path ends at this start handle. When no
            // path ends there, the recursion stops and an empty prefix comes back.
            var eingehenderFließweg = eingehendeFließwege.SingleOrDefault();
            if (eingehenderFließweg == null)
            {
                return [];
            }

            var eingehenderFließweg2 = TryErmittleEingehendeTeilstrecken(eingehenderFließweg, alleEntnahmeFließwege);
            // The prefix from further upstream comes first, so the chain runs in
            // supply-to-consumer order.
            var ergebnis = eingehenderFließweg2.Concat(eingehenderFließweg.SectionIds).ToArray();

            return ergebnis;
        }        
    }
}
