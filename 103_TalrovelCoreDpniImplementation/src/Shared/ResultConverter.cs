/*
 * Turns a design result for potable water, waste water or heating into a CalculationResult made of
 * sections, flowpaths, components and messages. Convert picks a trade-specific builder by the
 * result's runtime type. Each builder maps the result's Teilstrecken to sections and its Fließwege
 * to flowpaths, which refer to sections by name. It then builds a PipeSegment-to-pipe lookup that
 * CreateComponents uses to find article links and nominal widths. Messages are converted
 * separately, taking CAD handles from the message or from its attached exception, and the class
 * keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using Talrovel.Api.Hydraulic.Trade.Heating;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using MessageLevel = Talrovel.Api.Hydraulic.Common.MessageLevel;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public static class ResultConverter
    {
        /// <summary>
        /// The type checks run in order, so a result that implemented more than one trade interface
        /// would be treated as potable water. Any other type throws ArgumentException, and a null
        /// ergebnis fails on GetType with a NullReferenceException.
        /// </summary>
        public static CalculationResult Convert(IAuslegungsErgebnis ergebnis, IMaterialRepository materialRepository, IEnumerable<IMessage> messages)
        {
            if (ergebnis is ITrinkwasserAuslegungsErgebnis trinkwasserErgebnis)
            {
                return CreatePotableWaterCalculationResult(trinkwasserErgebnis, materialRepository, messages);
            }

            if (ergebnis is IAbwasserAuslegungsErgebnis abwasserErgebnis)
            {
                return CreateWasteWaterCalculationResult(abwasserErgebnis, materialRepository, messages);
            }

            if (ergebnis is IHeizungsAuslegungsErgebnis heizungErgebnis)
            {
                return CreateHeatingCalculationResult(heizungErgebnis, materialRepository, messages);
            }

            throw new ArgumentException("ResultConverter: Unbekannter Ergebnistyp: " + ergebnis.GetType().Name);
        }

        public static CalculationResult Convert(IEnumerable<IMessage> messages)
        {
            // Used when there is no design result: the CalculationResult has empty section,
            // flowpath and component arrays and only carries the converted messages.
            return CreateOnlyMessagesCalculationResult(messages);
        }

        private static CalculationResult CreateOnlyMessagesCalculationResult(IEnumerable<IMessage> messages)
        {
            return new CalculationResult(
                Enumerable.Empty<Section>().ToArray(),
                Enumerable.Empty<Flowpath>().ToArray(),
                Enumerable.Empty<Component>().ToArray(),
                messages.Select(Convert).ToArray());
        }

        private static CalculationResult CreateHeatingCalculationResult(IHeizungsAuslegungsErgebnis heizungErgebnis, IMaterialRepository materialRepository, IEnumerable<IMessage> messages)
        {
            // Each heating section takes its power in watts and its mass flow in kg/h from the
            // design case's heating data, which is fetched once per value.
            var sections = heizungErgebnis.Teilstrecken.Select(ts => new HeatingSection(
                new SectionId(ts.Name),
                new LengthInMeters(ts.Länge.InMeter),
                GetPipe(ts),
                Convert(ts.GetCadHandles()),
                ts.AuslegungsFall.GetHeizungsDaten().Leistung.InWatt,
                ts.AuslegungsFall.GetHeizungsDaten().Massenstrom.InKgProH)).ToArray();

            var flowpaths = heizungErgebnis.Fließwege.Select(fw => new HeatingFlowpath(
                new FlowpathId(fw.LaufendeNummer.ToString()),
                new LengthInMeters(fw.Länge.InMeter),
                fw.Teilstrecken.Select(ts => new SectionId(ts.Name)).ToArray())).ToArray();

            // The lookup must be built before CreateComponents, which depends on it to give pipe
            // segments the article of their section's pipe.
            var pipeSement2RohrMapping = CreatePipeSement2RohrMapping(heizungErgebnis);

            var components = CreateComponents(heizungErgebnis, materialRepository, pipeSement2RohrMapping);

            return new CalculationResult(sections, flowpaths, components, messages.Select(Convert).ToArray());
        }

        /// <summary>
        /// Only sections that have a pipe contribute, and each PipeSegment among such a section's
        /// components maps to that section's pipe. ToDictionary throws ArgumentException if the
        /// same PipeSegment appears under two sections.
        /// </summary>
        private static Dictionary<PipeSegment, IRohr> CreatePipeSement2RohrMapping(IAuslegungsErgebnis auslegungsErgebnis)
        {
            return auslegungsErgebnis.Teilstrecken
                .Where(ts => ts.Rohr != null)
                .SelectMany(teilstrecke => teilstrecke.Bauteile.OfType<PipeSegment>(),
                    (teilstrecke, pipeSegment) => new Tuple<IRohr, PipeSegment>(teilstrecke.Rohr, pipeSegment))
                .ToList()
                .ToDictionary(a => a.Item2, a => a.Item1);
        }

        private static Component[] CreateComponents(IAuslegungsErgebnis ergebnis, IMaterialRepository materialRepository,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            // Produces exactly one Component per entry in ergebnis.Bauteile, in the same order.
            return ergebnis.Bauteile.Select(b =>
            {
                DatanormLink articleLink;
                NominalWidth nominalWidth;
                // A pipe segment found in the lookup takes its article link and nominal width from
                // the section's pipe. A pipe segment in a section without a pipe falls through to
                // the else branch like any other component.
                if (b is PipeSegment pipeSegment && pipeSement2RohrMapping.TryGetValue(pipeSegment, out var pipe))
                {
                    articleLink = pipe.DatanormLink;
                    nominalWidth = new NominalWidth(pipe.Nennweite);
                }
                else
                {
                    articleLink = b.AusgelegterArtikel;
                    // Outside pipe segments, a nominal width exists only when the component's
                    // product is an IArmaturMitNennweite; otherwise it stays null.
                    nominalWidth = (b as IBauteilMitProdukt)?.Produkt is IArmaturMitNennweite armatur
                        ? new NominalWidth(armatur.Nennweite)
                        : null;
                }

                // The repository is queried only when there is a link. Because TryGetArticle may
                // give null, the short texts below fall back to empty strings.
                var article = articleLink==null ? null : materialRepository.TryGetArticle(new ArticleLink(articleLink.HerstellerId, articleLink.ArtikelId));
                // A missing link still yields a component, with "unbekannt" as both manufacturer
                // id and article number.
                ManufacturerId manufacturerId = new ManufacturerId(articleLink?.HerstellerId ?? "unbekannt");
                ArticleNumber articleNumber = new ArticleNumber(articleLink?.ArtikelId ?? "unbekannt"); 
                return new Component(manufacturerId, articleNumber, b.DisplayName, nominalWidth, new UserId(b.BauteilId), article?.ShortText1 ?? "", article?.ShortText2 ?? "", Convert(b.GetCadHandles()));
            }).ToArray();
        }

        private static CalculationResult CreateWasteWaterCalculationResult(IAbwasserAuslegungsErgebnis abwasserErgebnis, IMaterialRepository materialRepository, IEnumerable<IMessage> messages)
        {
            // Waste water sections add the effective filling degree, which is computed for the
            // section's own pipe, plus the slope and the buried flag. Filling degree and slope may
            // be null.
            var sections = abwasserErgebnis.Teilstrecken.Select(ts =>
                new WasteWaterSection(new SectionId(ts.Name),
                    new LengthInMeters(ts.Länge.InMeter),
                    GetPipe(ts),
                    Convert(ts.GetCadHandles()),
                    ts.AuslegungsFall.GetAbwasserDaten().TryGetEffektiverFüllungsGrad(ts.Rohr)?.Value,
                    ts.Merkmale.Gefälle?.Value, 
                    ts.Merkmale.IstErdverlegt
                    )).ToArray();

            var flowpaths = abwasserErgebnis.Fließwege.Select(fw => new WasteWaterFlowpath(
                new FlowpathId(fw.LaufendeNummer.ToString()),
                new LengthInMeters(fw.Länge.InMeter),
                fw.Teilstrecken.Select(ts => new SectionId(ts.Name)).ToArray())).ToArray();

            var pipeSement2RohrMapping = CreatePipeSement2RohrMapping(abwasserErgebnis);

            var components = CreateComponents(abwasserErgebnis, materialRepository, pipeSement2RohrMapping);

            return new CalculationResult(sections, flowpaths, components, messages.Select(Convert).ToArray());
        }

        /// <summary>
        /// Public, unlike the other two trade builders, so it can be called directly without the
        /// type dispatch.
        /// </summary>
        public static CalculationResult CreatePotableWaterCalculationResult(ITrinkwasserAuslegungsErgebnis ergebnis, IMaterialRepository materialRepository, IEnumerable<IMessage> messages)
        {
            var sections = ergebnis.Teilstrecken.Select(ts => new PotableWaterSection(new SectionId(ts.Name),
                new LengthInMeters(ts.Länge.InMeter), 
                GetPipe(ts),
                Convert(ts.GetCadHandles()),
                ts?.AuslegungsFall?.GetTrinkwasserDaten()?.Volumenstrom?.InLtrProSek ?? 0)).ToArray();

            var flowpaths = ergebnis.Fließwege.Select(fw => new PotableWaterFlowpath(
                new FlowpathId(fw.LaufendeNummer.ToString()),
                new LengthInMeters(fw.Länge.InMeter),
                fw.Teilstrecken.Select(ts => new SectionId(ts.Name)).ToArray())).ToArray();

            var pipeSement2RohrMapping = CreatePipeSement2RohrMapping(ergebnis);

            var components = CreateComponents(ergebnis, materialRepository, pipeSement2RohrMapping);

            return new CalculationResult(sections, flowpaths, components, messages.Select(Convert).ToArray());
        }

        /// <summary>
        /// Every message is put into the fixed group "unknown", and its level and CAD handles are
        /// converted separately.
        /// </summary>
        private static Message Convert(IMessage message)
        {
            return new Message(new MessageGroup("unknown"),
                new MessageText(message.Text), ConvertMessageLevel(message.Level), ConvertHandles(message));
        }

        private static CadHandle[] ConvertHandles(IMessage message)
        {
            // Handles on the message itself take priority. Otherwise they come from its attached
            // exception when that exception implements IHasCadHandles; if neither applies, the
            // result is an empty array.
            if (message is IHasCadHandles hasCadHandles)
            {
                return hasCadHandles.GetHandles().Select(h => new CadHandle(h)).ToArray();
            }
            else if (message.TryGetExceptionOfType<Exception>() is IHasCadHandles hasCadHandlesException)
            {
                return hasCadHandlesException.GetHandles().Select(h => new CadHandle(h)).ToArray();
            }
            else
            {
                return new CadHandle[]{};
            }
        }

        /// <summary>
        /// Maps each level to the API level of the same name. Any value not listed throws
        /// ArgumentOutOfRangeException, which aborts the whole conversion.
        /// </summary>
        private static MessageLevel ConvertMessageLevel(Common.UiServices.Messages.MessageLevel messageLevel)
        {
            switch (messageLevel)
            {
                case Common.UiServices.Messages.MessageLevel.Error:
                    return MessageLevel.Error;
                case Common.UiServices.Messages.MessageLevel.Warning:
                    return MessageLevel.Warning;
                case Common.UiServices.Messages.MessageLevel.Info:
                    return MessageLevel.Info;
                case Common.UiServices.Messages.MessageLevel.Success:
                    return MessageLevel.Success;
                case Common.UiServices.Messages.MessageLevel.Exception:
                    return MessageLevel.Exception;
                default:
                    throw new ArgumentOutOfRangeException(nameof(messageLevel), messageLevel, null);
            }
        }

        private static CadHandle[] Convert(IEnumerable<string> handles)
        {
            // Wraps each handle string in a CadHandle, keeping their order.
            return handles.Select(h => new CadHandle(h)).ToArray();
        }

        private static Pipe GetPipe(Core.Hydraulic.Teilstrecken.Teilstrecke ts)
        {
            var pipe = ts.Rohr;
            // Returns null for a section without a pipe. Wall thickness and outer diameter are
            // read in millimetres and passed on as millimetres.
            return pipe == null ? null :
            new Pipe(
                new NominalWidth(pipe.Nennweite),
                Thickness.FromMillimeters(pipe.Wandstärke.InMilliMeter),
                Diameter.FromMillimeters(pipe.Aussendurchmesser.InMilliMeter),
                new PipeSystem(pipe.Rohrsystem));
        }
    }
}
