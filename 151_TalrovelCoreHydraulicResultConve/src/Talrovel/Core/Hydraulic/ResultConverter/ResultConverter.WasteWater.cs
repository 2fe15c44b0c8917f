/*
 * Builds the calculation result of a waste-water design along the same path as the heating
 * conversion, with a few differences. Flowpaths come directly from the result's Fließwege, and
 * sections from AlleTeilstrecken. The section factory also gets the Teilstrecken options. The
 * component extractor gets the waste-water, rain-water and component-property options together
 * with the drainage surfaces. Unlike heating, the result carries one Area per open surface and per
 * roof, computed by GetAreas from the rain-water options.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.ResultConverter
{
    public static partial class ResultConverter
    {
        public static CalculationResult CreateWasteWaterCalculationResult(
                IAbwasserAuslegungsErgebnis abwasserErgebnis, IProductData productData, ITechnischeDatenRepository technischeDatenRepository, IMaterialRepository materialRepository, IEnumerable<IMessage> messages,
                IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
                AbwasserOptionen abwasserBerechnungsOptions,RegenwasserOptionen regenwasserOptions,
                IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository,
                IGefiltertesPickerDataRepository gefiltertesPickerDataRepository, string userData
           )
        {
            // The factory is given the Teilstrecken options from the dimensioning options, in
            // addition to the inputs the heating factory uses.
            WasteWaterSectionAndFlowpathFactory sectionFactory = new WasteWaterSectionAndFlowpathFactory(abwasserErgebnis, materialRepository, productData, aktiveProduktfolgenRepository, abwasserBerechnungsOptions.DimensioningOptions.AbwasserTeilstreckenOptionen);

            // The flowpaths keep the order of Fließwege, one flowpath per Fließweg.
            Flowpath[] flowpaths = abwasserErgebnis.Fließwege.Select(fw => sectionFactory.CreateFlowpath(fw)).ToArray();
            Section[] sections = abwasserErgebnis.AlleTeilstrecken.Select(ts => sectionFactory.GetSection(ts)).ToArray();
            // This uses the same pipe-segment map helper as heating, so the same duplicate-segment
            // rule applies.
            Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping = CreatePipeSement2RohrMapping(abwasserErgebnis);
            var components = CreateComponents(new WasteWaterComponentPropertiesExtractor(abwasserErgebnis, productData, technischeDatenRepository, materialRepository, aktiveProduktfolgenRepository, abwasserBerechnungsOptions, regenwasserOptions, entwässerungsflächenRepository, abwasserBerechnungsOptions.BauteilEigenschaftenOptions, gefiltertesPickerDataRepository), abwasserErgebnis, pipeSement2RohrMapping);
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages);

            // The areas are taken from the dimensioning options' RegenwasserOptionen, not from the
            // separate regenwasserOptions parameter, which only goes to the extractor.
            List<Area> areas = GetAreas(abwasserBerechnungsOptions, entwässerungsflächenRepository);

            CalculationResult result = new CalculationResult(sections, flowpaths, components, areas.ToArray(), sortiert.Select(Convert).ToArray(), userData);

            return result;
        }

        /// <summary>
        /// Returns the open surfaces first and the roofs after them, each in repository order; with
        /// no surfaces the list is empty.
        /// </summary>
        private static List<Area> GetAreas(AbwasserOptionen abwasserBerechnungsOptions,IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository)
        {
            List<Area> areas = new List<Area>();
            var regenwasserOptions = abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen;
            // The rain intensity for open surfaces, in l/(s·ha), is looked up once and shared by
            // every open surface. It is 0 when TryGetRegenspende yields nothing.
            var regenspendeFreiflaeche = regenwasserOptions.TryGetRegenspende(regenwasserOptions.Freifläche)?.InLtrProSekHa ?? 0;
            foreach (Freifläche freiflaeche in entwässerungsflächenRepository.Freiflächen)
            {
                // The boolean that TryGet returns is not checked. The Area construction below
                // needs the id to resolve to details that have a peak coefficient; otherwise the
                // dereference there throws.
                AbflussbeiwertUtils.TryGet(freiflaeche.AbflussBeiwertId, regenwasserOptions.CustomAbflussbeiwerte, out AbflussbeiwertDetails? abflussbeiwertDetails);
                // The target outflow is computed only when the surface has an area. For example, a
                // surface with no Fläche gets null here, which becomes 0 l/s and 0 m² in its Area.
                Volumenstrom? grundstückSollAbfluss = freiflaeche.Fläche.HasValue ? regenwasserOptions.TryBerechneGrundstückSollAbfluss(freiflaeche.Fläche.Value, freiflaeche.AbflussBeiwertId) : default;
                // For open surfaces the seventh value, which roofs fill with the
                // emergency-drainage outflow, is always 0.
                Area area = new Area(freiflaeche.Handle, freiflaeche.EindeutigeBezeichnung, freiflaeche.Fläche?.InM2 ?? 0, abflussbeiwertDetails!.SpitzenAbflussbeiwertCs!.Value, freiflaeche.AbflussBeiwertId, grundstückSollAbfluss?.InLtrProSek ?? 0, 0, regenspendeFreiflaeche);
                areas.Add(area);
            }

            // Roofs use their own rain intensity, taken from the Dachfläche setting, also in
            // l/(s·ha) and 0 when none is found.
            var regenspendeDachflaeche = regenwasserOptions.TryGetRegenspende(regenwasserOptions.Dachfläche)?.InLtrProSekHa ?? 0;
            foreach (Dachfläche dachflaeche in entwässerungsflächenRepository.Dachflächen)
            {
                AbflussbeiwertUtils.TryGet(dachflaeche.AbflussBeiwertId, regenwasserOptions.CustomAbflussbeiwerte, out AbflussbeiwertDetails? abflussbeiwertDetails);
                Volumenstrom? dachSollAbfluss = dachflaeche.Fläche.HasValue ? regenwasserOptions.TryBerechneDachSollAbfluss(dachflaeche.Fläche.Value, dachflaeche.AbflussBeiwertId) : default;
                // The emergency-drainage target outflow also depends on the
                // IstNotentwässerungsSchutz option. Like the normal outflow, it is null, and so 0
                // in the Area, when the roof has no area.
                Volumenstrom? notentwässerungSollAbfluss = dachflaeche.Fläche.HasValue ? regenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(dachflaeche.Fläche.Value, dachflaeche.AbflussBeiwertId, regenwasserOptions.IstNotentwässerungsSchutz) : default;
                Area area = new Area(dachflaeche.Handle, dachflaeche.EindeutigeBezeichnung, dachflaeche.Fläche?.InM2 ?? 0, abflussbeiwertDetails!.SpitzenAbflussbeiwertCs!.Value, dachflaeche.AbflussBeiwertId, dachSollAbfluss?.InLtrProSek ?? 0, notentwässerungSollAbfluss?.InLtrProSek ?? 0, regenspendeDachflaeche);
                areas.Add(area);
            }

            return areas;
        }
    }
}
