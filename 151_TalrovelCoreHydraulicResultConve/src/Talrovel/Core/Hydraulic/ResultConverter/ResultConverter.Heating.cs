/*
 * Builds the calculation result of a heating design from the design result. A
 * HeatingSectionAndFlowpathFactory turns each Teilstrecke into a Section and builds two kinds of
 * flowpath: one circulating flowpath per circuit of each hydraulic network, carrying that
 * network's pump and number, and one terminal flowpath per end flow path. Components come from a
 * HeatingComponentPropertiesExtractor, which also receives a map from each pipe segment to the
 * pipe of its section. The messages are sorted and converted. CreateComponents and
 * CreatePipeSement2RohrMapping are shared with the waste-water conversion in the other part of
 * this partial class.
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
        public static CalculationResult CreateHeatingCalculationResult(
            IHeizungsAuslegungsErgebnis heizungErgebnis,
            IProductData productData,
            ITechnischeDatenRepository technischeDatenRepository,
            IMaterialRepository materialRepository,
            IEnumerable<IMessage> messages,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            HeizungsBerechnungsOptionen heizungBerechnungsOptions,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
            string userData)
        {
            // One factory is used for both the sections and the flowpaths, so both are built from
            // the same design result and repositories.
            HeatingSectionAndFlowpathFactory sectionFactory = new HeatingSectionAndFlowpathFactory(heizungErgebnis, materialRepository, productData, aktiveProduktfolgenRepository);

            // The sections keep the order of heizungErgebnis.Teilstrecken, one Section per
            // Teilstrecke.
            Section[] sections = heizungErgebnis.Teilstrecken.Select(ts => sectionFactory.GetSection(ts)).ToArray();

            List<Flowpath> flowpaths = new List<Flowpath>();
            // For each circulation plant, the circulating flowpaths of all its networks are added
            // first and its terminal flowpaths after them.
            foreach (IThermischeZirkulationsAnlage zirkulationsAnlage in heizungErgebnis.ThermischeZirkulationsAnlagen)
            {
                foreach (IHydraulischesNetz hydraulischesNetz in zirkulationsAnlage.HydraulischeNetze)
                {
                    // Cast throws InvalidCastException if an element of ZirkulationsKreise is not
                    // an IHydraulischerKreis.
                    foreach (IHydraulischerKreis hydraulischerKreis in hydraulischesNetz.ZirkulationsKreise.Cast<IHydraulischerKreis>())
                    {
                        flowpaths.Add(sectionFactory.GetZirkulierendenFlowpath(hydraulischerKreis.Id, hydraulischerKreis.LaufendeNummer, hydraulischerKreis.TeilstreckenInFließrichtung, hydraulischesNetz.Pumpe, hydraulischesNetz.LaufendeNummer));
                    }
                }

                foreach (IHeizungsFließweg heizungsFliessweg in zirkulationsAnlage.EndständigeFließwege)
                {
                    flowpaths.Add(
                        sectionFactory.GetEndständigenFlowpath(
                            heizungsFliessweg.Id,
                            heizungsFliessweg.LaufendeNummer,
                            heizungsFliessweg.TeilstreckenInFließrichtung
                            ));
                }
            }

            // The map is built before the components, so the extractor can look up the pipe of any
            // pipe segment.
            Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping = CreatePipeSement2RohrMapping(heizungErgebnis);
            var components = CreateComponents(new HeatingComponentPropertiesExtractor(heizungErgebnis, productData, technischeDatenRepository, materialRepository, aktiveProduktfolgenRepository, heizungBerechnungsOptions, gefiltertesPickerDataRepository), heizungErgebnis, pipeSement2RohrMapping);
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages);
            // A heating result has no drainage surfaces, so it gets an empty area array.
            CalculationResult result = new CalculationResult(sections, flowpaths.ToArray(), components, Array.Empty<Area>(), sortiert.Select(Convert).ToArray(), userData);

            return result;
        }


        /// <summary>
        /// Builds one Component per Bauteil of the design result, in the order of
        /// ergebnis.Bauteile, by asking the given extractor; with no Bauteile the array is empty.
        /// </summary>
        private static Component[] CreateComponents(
            ComponentPropertiesExtractor extractor, IAuslegungsErgebnis ergebnis,
            IDictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping)
        {
            List<Component> result = new List<Component>();

            foreach (Talrovel.Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil bauteil in ergebnis.Bauteile)
            {
                result.Add(extractor.GetComponent(bauteil, pipeSement2RohrMapping));
            }

            return result.ToArray();
        }

        /// <summary>
        /// Maps each PipeSegment to the pipe of the Teilstrecke that contains it. For example, a
        /// section with pipe R1 and segments s1 and s2 gives {s1: R1, s2: R1}, while a section with
        /// no pipe adds nothing, so its segments have no entry.
        /// </summary>
        private static Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> CreatePipeSement2RohrMapping(IAuslegungsErgebnis auslegungsErgebnis)
        {
            // The Where clause makes the null-forgiving Rohr! below hold. ToDictionary throws
            // ArgumentException if one PipeSegment appears in two sections that both have a pipe.
            return auslegungsErgebnis.Teilstrecken.Where(ts => ts.Rohr != null)
                .SelectMany(
                    teilstrecke => teilstrecke.Bauteile.OfType<PipeSegment>(),
                    (teilstrecke, pipeSegment)=>new Tuple<Talrovel.Material.TechnicalData.RohreFormstücke.IRohr, PipeSegment>(teilstrecke.Rohr!, pipeSegment)
                    )
                .ToList().ToDictionary(a=>a.Item2, a=>a.Item1);
        }
    }
}
