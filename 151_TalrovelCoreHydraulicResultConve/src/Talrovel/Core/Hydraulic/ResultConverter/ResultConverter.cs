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
    public static class ResultConverter
    {
        /// <summary>
        /// One shared grouping and sorting service, created on first use. Lazy&lt;T&gt; makes that
        /// creation thread safe by default, and Convert reuses the same service for group names.
        /// </summary>
        public static Lazy<MessagesGroupingAndSortingService> MessagesGroupingAndSortingService = new Lazy<MessagesGroupingAndSortingService>(() => new MessagesGroupingAndSortingService());
        /// <summary>
        /// Produces a result that holds only messages, with no sections, flowpaths, components or
        /// areas, and an empty userData string.
        /// </summary>
        public static CalculationResult Convert(IEnumerable<IMessage> messages)
        {
            return CreateOnlyMessagesCalculationResult(messages);
        }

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
            HeatingSectionAndFlowpathFactory sectionFactory = new HeatingSectionAndFlowpathFactory(heizungErgebnis, materialRepository, productData, aktiveProduktfolgenRepository);

            // There is one Section per calculated section, in the order of
            // heizungErgebnis.Teilstrecken.
            Section[] sections = heizungErgebnis.Teilstrecken.Select(ts => sectionFactory.GetSection(ts)).ToArray();

            List<Flowpath> flowpaths = new List<Flowpath>();
            // For each circulation system, the circulating flowpaths of every hydraulic network
            // come first, followed by its terminal flowpaths. Flowpaths are added system by system
            // in that order.
            foreach (IThermischeZirkulationsAnlage zirkulationsAnlage in heizungErgebnis.ThermischeZirkulationsAnlagen)
            {
                foreach (IHydraulischesNetz hydraulischesNetz in zirkulationsAnlage.HydraulischeNetze)
                {
                    // Cast throws if a circulation circuit does not implement IHydraulischerKreis.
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

            // This lookup lets component extraction find the pipe that belongs to each
            // PipeSegment.
            Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping = CreatePipeSement2RohrMapping(heizungErgebnis);
            var components = CreateComponents(new HeatingComponentPropertiesExtractor(heizungErgebnis, productData, technischeDatenRepository, materialRepository, aktiveProduktfolgenRepository, heizungBerechnungsOptions, gefiltertesPickerDataRepository), heizungErgebnis, pipeSement2RohrMapping);
            // Messages are sorted before conversion, so the order of the result's messages is the
            // order Sort produces.
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages);
            // Heating results never carry drainage areas.
            CalculationResult result = new CalculationResult(sections, flowpaths.ToArray(), components, Array.Empty<Area>(), sortiert.Select(Convert).ToArray(), userData);

            return result;
        }

        public static CalculationResult CreatePotableWaterCalculationResult(
            ITrinkwasserAuslegungsErgebnis trinkwasserErgebnis,
            IProductData productData,
            ITechnischeDatenRepository technischeDatenRepository,
            IMaterialRepository materialRepository,
            IEnumerable<IMessage> messages,
            TrinkwasserOptionen trinkwasserOptionen,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            INormVolumenstromRepository normVolumenstromRepository,
            dcs simulationData, ISimulationResult lorrivanSimulationResult, IGefiltertesPickerDataRepository gefiltertesPickerDataRepository,
            string userData)
        {
            // Builds the standard extractor and hands it to the overload below. Callers can use
            // that overload directly to supply their own extractor.
            return CreatePotableWaterCalculationResult(trinkwasserErgebnis, productData, materialRepository, messages,
                aktiveProduktfolgenRepository, userData,
                new PotableWaterComponentPropertiesExtractor(trinkwasserErgebnis, productData, technischeDatenRepository, materialRepository, normVolumenstromRepository, trinkwasserOptionen, aktiveProduktfolgenRepository, simulationData, lorrivanSimulationResult, gefiltertesPickerDataRepository));
        }

        public static CalculationResult CreatePotableWaterCalculationResult(
            ITrinkwasserAuslegungsErgebnis trinkwasserErgebnis,
            IProductData productData, IMaterialRepository materialRepository, IEnumerable<IMessage> messages,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository, string userData, PotableWaterComponentPropertiesExtractor extractor)
        {
            PotableWaterSectionAndFlowpathFactory factory = new PotableWaterSectionAndFlowpathFactory(trinkwasserErgebnis, materialRepository, productData, aktiveProduktfolgenRepository);

            Section[] sections = trinkwasserErgebnis.Teilstrecken.Select(ts => factory.GetSection(ts)).ToArray();
            Flowpath[] flowpaths = factory.CreateFlowpaths(trinkwasserErgebnis).ToArray();
            Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping = CreatePipeSement2RohrMapping(trinkwasserErgebnis);
            var components = CreateComponents(extractor, trinkwasserErgebnis, pipeSement2RohrMapping);

            // Null messages are filtered out only on the potable water path. The heating,
            // wastewater and messages-only paths pass messages straight to Sort and Convert, so
            // there a null message would fail.
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages.Where(m => m != null));
            CalculationResult result = new CalculationResult(sections, flowpaths, components, Array.Empty<Area>(), sortiert.Select(Convert).ToArray(), userData);

            return result;
        }

        public static CalculationResult CreateWasteWaterCalculationResult(
                IAbwasserAuslegungsErgebnis abwasserErgebnis, IProductData productData, ITechnischeDatenRepository technischeDatenRepository, IMaterialRepository materialRepository, IEnumerable<IMessage> messages,
                IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
                AbwasserOptionen abwasserBerechnungsOptions,RegenwasserOptionen regenwasserOptions,
                IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository,
                IGefiltertesPickerDataRepository gefiltertesPickerDataRepository, string userData
           )
        {
            // The section options come from the wastewater dimensioning options.
            WasteWaterSectionAndFlowpathFactory sectionFactory = new WasteWaterSectionAndFlowpathFactory(abwasserErgebnis, materialRepository, productData, aktiveProduktfolgenRepository, abwasserBerechnungsOptions.DimensioningOptions.AbwasserTeilstreckenOptionen);

            // Flowpaths are created before sections here, the reverse of the heating and potable
            // water order, in case the factory depends on call order.
            Flowpath[] flowpaths = abwasserErgebnis.Fließwege.Select(fw => sectionFactory.CreateFlowpath(fw)).ToArray();
            // Unlike the other systems, AlleTeilstrecken is used here rather than Teilstrecken.
            // CreatePipeSement2RohrMapping still reads Teilstrecken.
            Section[] sections = abwasserErgebnis.AlleTeilstrecken.Select(ts => sectionFactory.GetSection(ts)).ToArray();
            Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping = CreatePipeSement2RohrMapping(abwasserErgebnis);
            var components = CreateComponents(new WasteWaterComponentPropertiesExtractor(abwasserErgebnis, productData, technischeDatenRepository, materialRepository, aktiveProduktfolgenRepository, abwasserBerechnungsOptions, regenwasserOptions, entwässerungsflächenRepository, abwasserBerechnungsOptions.BauteilEigenschaftenOptions, gefiltertesPickerDataRepository), abwasserErgebnis, pipeSement2RohrMapping);
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages);

            // Only wastewater results carry areas, and they are built from the drainage area
            // collection.
            List<Area> areas = GetAreas(abwasserBerechnungsOptions, entwässerungsflächenRepository);

            CalculationResult result = new CalculationResult(sections, flowpaths, components, areas.ToArray(), sortiert.Select(Convert).ToArray(), userData);

            return result;
        }

        /// <summary>
        /// Builds the drainage areas for the result: first all open areas, then all roof areas, so
        /// callers see that order. Runoff values are in l/s and areas are in m².
        /// </summary>
        private static List<Area> GetAreas(AbwasserOptionen abwasserBerechnungsOptions,IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository)
        {
            List<Area> areas = new List<Area>();
            var regenwasserOptions = abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen;
            // The rain intensity is looked up once for all open areas and falls back to 0 l/(s·ha)
            // if none is configured. Every open area then gets the same value.
            var regenspendeFreiflaeche = regenwasserOptions.TryGetRegenspende(regenwasserOptions.Freifläche)?.InLtrProSekHa ?? 0;
            foreach (Freifläche freiflaeche in entwässerungsflächenRepository.Freiflächen)
            {
                AbflussbeiwertUtils.TryGet(freiflaeche.AbflussBeiwertId, regenwasserOptions.CustomAbflussbeiwerte, out AbflussbeiwertDetails? abflussbeiwertDetails);
                // Without an area value no target runoff is computed and the area reports 0 l/s,
                // not null. The same holds for the area itself, which reports 0 m².
                Volumenstrom? grundstückSollAbfluss = freiflaeche.Fläche.HasValue ? regenwasserOptions.TryBerechneGrundstückSollAbfluss(freiflaeche.Fläche.Value, freiflaeche.AbflussBeiwertId) : default;
                // The "!" operators assume TryGet always finds details with a peak runoff
                // coefficient for the area's coefficient id. If it finds none, this line throws a
                // NullReferenceException or InvalidOperationException instead of skipping the
                // area. Open areas have no emergency drainage, so that value is always 0.
                Area area = new Area(freiflaeche.Handle, freiflaeche.EindeutigeBezeichnung, freiflaeche.Fläche?.InM2 ?? 0, abflussbeiwertDetails!.SpitzenAbflussbeiwertCs!.Value, freiflaeche.AbflussBeiwertId, grundstückSollAbfluss?.InLtrProSek ?? 0, 0, regenspendeFreiflaeche);
                areas.Add(area);
            }

            // Roof areas use their own rain intensity, also looked up once for all of them with 0
            // as the fallback.
            var regenspendeDachflaeche = regenwasserOptions.TryGetRegenspende(regenwasserOptions.Dachfläche)?.InLtrProSekHa ?? 0;
            foreach (Dachfläche dachflaeche in entwässerungsflächenRepository.Dachflächen)
            {
                AbflussbeiwertUtils.TryGet(dachflaeche.AbflussBeiwertId, regenwasserOptions.CustomAbflussbeiwerte, out AbflussbeiwertDetails? abflussbeiwertDetails);
                Volumenstrom? dachSollAbfluss = dachflaeche.Fläche.HasValue ? regenwasserOptions.TryBerechneDachSollAbfluss(dachflaeche.Fläche.Value, dachflaeche.AbflussBeiwertId) : default;
                // Emergency drainage target runoff depends on the global emergency drainage
                // protection setting, not on the individual roof.
                Volumenstrom? notentwässerungSollAbfluss = dachflaeche.Fläche.HasValue ? regenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(dachflaeche.Fläche.Value, dachflaeche.AbflussBeiwertId, regenwasserOptions.IstNotentwässerungsSchutz) : default;
                // The same "!" assumption as for open areas applies here: a missing coefficient
                // makes this throw.
                Area area = new Area(dachflaeche.Handle, dachflaeche.EindeutigeBezeichnung, dachflaeche.Fläche?.InM2 ?? 0, abflussbeiwertDetails!.SpitzenAbflussbeiwertCs!.Value, dachflaeche.AbflussBeiwertId, dachSollAbfluss?.InLtrProSek ?? 0, notentwässerungSollAbfluss?.InLtrProSek ?? 0, regenspendeDachflaeche);
                areas.Add(area);
            }

            return areas;
        }

        private static Message Convert(IMessage message)
        {
            return new Message(new MessageGroup(MessagesGroupingAndSortingService.Value.GetMessageGroup(message).DisplayName), new MessageText(message.Text), ConvertMessageLevel(message.Level), ConvertHandles(message), ConvertSolutions(message.GetSolutions()), new MessageTypeId(message.MessageId));
        }

        private static CadHandle[] ConvertHandles(IMessage message)
        {
            if (message is IHasCadHandles hasCadHandlesMessage)
            {
                return hasCadHandlesMessage.GetHandles().Select(h => new CadHandle(h)).ToArray();
            }

            // If the message itself has no handles, the handles of an attached exception are used
            // instead. Message handles take precedence and the two are never merged.
            if (message.TryGetExceptionOfType<Exception>() is IHasCadHandles hasCadHandlesException)
            {
                return hasCadHandlesException.GetHandles().Select(h => new CadHandle(h)).ToArray();
            }

            // If neither the message nor its exception carries handles, an empty array is returned
            // rather than null.
            return Array.Empty<CadHandle>();
        }

        /// <summary>
        /// Maps each message level one to one onto the API level. A level not listed here throws,
        /// so a new level added to the messages contract must be mapped here too.
        /// </summary>
        private static Talrovel.Api.Hydraulic.Common.MessageLevel ConvertMessageLevel(Talrovel.Messages.Contracts.MessageLevel messageLevel)
        {
            switch (messageLevel)
            {
                case Talrovel.Messages.Contracts.MessageLevel.None:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.None;
                case Talrovel.Messages.Contracts.MessageLevel.QualityControl:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.QualityControl;
                case Talrovel.Messages.Contracts.MessageLevel.Info:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Info;
                case Talrovel.Messages.Contracts.MessageLevel.Warn:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Warning;
                case Talrovel.Messages.Contracts.MessageLevel.Error:
                    return Talrovel.Api.Hydraulic.Common.MessageLevel.Error;
                default:
                    throw new ArgumentOutOfRangeException(nameof(messageLevel), messageLevel, null);
            }
        }

        /// <summary>
        /// A null solutions array gives an empty array. Null entries inside the array are not
        /// handled.
        /// </summary>
        private static Solution[] ConvertSolutions(ISolution[] solutions)
        {
            if (solutions == null)
            {
                return Array.Empty<Solution>();
            }

            List<Solution> result = new List<Solution>();

            foreach (ISolution solution in solutions)
            {
                Solution newSol = new Solution(new SolutionId(solution.Id), solution.Parameters.Select(p => new SolutionParam(p.Id, p.Value)).ToArray());

                result.Add(newSol);
            }

            return result.ToArray();
        }

        /// <summary>
        /// There is one component per element of ergebnis.Bauteile, in the same order, with no
        /// filtering.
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

        private static CalculationResult CreateOnlyMessagesCalculationResult(IEnumerable<IMessage> messages)
        {
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages);

            return new CalculationResult(Array.Empty<Section>(), Array.Empty<Flowpath>(), Array.Empty<Component>(),
                Array.Empty<Area>(),
                sortiert.Select(Convert).ToArray(), "");
        }

        private static Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> CreatePipeSement2RohrMapping(IAuslegungsErgebnis auslegungsErgebnis)
        {
            // Only sections with a pipe contribute, and every PipeSegment in such a section maps
            // to that section's pipe. ToDictionary throws if the same PipeSegment appears in two
            // sections, so a segment must belong to exactly one section.
            return auslegungsErgebnis.Teilstrecken.Where(ts => ts.Rohr != null)
                .SelectMany(
                    teilstrecke => teilstrecke.Bauteile.OfType<PipeSegment>(),
                    (teilstrecke, pipeSegment)=>new Tuple<Talrovel.Material.TechnicalData.RohreFormstücke.IRohr, PipeSegment>(teilstrecke.Rohr!, pipeSegment)
                    )
                .ToList().ToDictionary(a=>a.Item2, a=>a.Item1);
        }
    }
}
