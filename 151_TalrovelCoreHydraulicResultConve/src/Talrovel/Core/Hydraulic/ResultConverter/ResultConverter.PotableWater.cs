/*
 * Converts a potable water dimensioning result into a CalculationResult. The first overload builds
 * the standard component property extractor from repositories, options and simulation data, then
 * delegates to the second overload, which takes any extractor. The second overload builds sections
 * and flowpaths through a PotableWaterSectionAndFlowpathFactory, maps pipe segments to their
 * pipes, extracts the components and sorts the messages. It uses the same
 * CreatePipeSement2RohrMapping and CreateComponents helpers as the heating path.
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
        /// <summary>
        /// In this overload, the technical data, standard flow rate and simulation parameters and
        /// the potable water options are used only to build the extractor.
        /// </summary>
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

        /// <summary>
        /// Every component value comes from the given extractor, so an extractor built for a
        /// different result than trinkwasserErgebnis yields components that do not match its
        /// sections.
        /// </summary>
        public static CalculationResult CreatePotableWaterCalculationResult(
            ITrinkwasserAuslegungsErgebnis trinkwasserErgebnis,
            IProductData productData, IMaterialRepository materialRepository, IEnumerable<IMessage> messages,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository, string userData, PotableWaterComponentPropertiesExtractor extractor)
        {
            // The factory is built from the same result the sections and flowpaths are read from.
            PotableWaterSectionAndFlowpathFactory factory = new PotableWaterSectionAndFlowpathFactory(trinkwasserErgebnis, materialRepository, productData, aktiveProduktfolgenRepository);

            // Sections keep the order of trinkwasserErgebnis.Teilstrecken, one per section.
            Section[] sections = trinkwasserErgebnis.Teilstrecken.Select(ts => factory.GetSection(ts)).ToArray();
            // Unlike heating, where the converter walks the circulation systems itself, the
            // factory derives all flowpaths from the result.
            Flowpath[] flowpaths = factory.CreateFlowpaths(trinkwasserErgebnis).ToArray();
            // Sections without a pipe add no entries, and a PipeSegment listed under two piped
            // sections makes this call throw.
            Dictionary<PipeSegment, Talrovel.Material.TechnicalData.RohreFormstücke.IRohr> pipeSement2RohrMapping = CreatePipeSement2RohrMapping(trinkwasserErgebnis);
            // Components come out one per element of trinkwasserErgebnis.Bauteile, in that order.
            var components = CreateComponents(extractor, trinkwasserErgebnis, pipeSement2RohrMapping);

            // Null messages are filtered out only on the potable water path. The heating,
            // wastewater and messages-only paths pass messages straight to Sort and Convert, so
            // there a null message would fail.
            IEnumerable<IMessage> sortiert = MessagesGroupingAndSortingService.Value.Sort(messages.Where(m => m != null));
            // Potable water results carry no drainage areas.
            CalculationResult result = new CalculationResult(sections, flowpaths, components, Array.Empty<Area>(), sortiert.Select(Convert).ToArray(), userData);

            return result;
        }
    }
}
