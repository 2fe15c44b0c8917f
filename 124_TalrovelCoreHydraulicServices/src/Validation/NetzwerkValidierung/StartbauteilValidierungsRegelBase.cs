/*
 * Checks that each medium carried by pipe segments is covered by at least one flow-path start
 * connection. It gathers the media of the pipe segments and the media of the start connections
 * found by every sub-network filter. It then widens the start media with media that a start medium
 * also supplies and compares the two sets. Missing media are either returned as one error message
 * or thrown as an exception, so callers must handle both outcomes.
 */
namespace Talrovel.Core.Hydraulic.Services.Validation.NetzwerkValidierung
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Services;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Common.Utilities;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    /// <summary>
    /// Derived rules must assign NetzwerkNavigationsParameter before Execute runs, because Execute
    /// dereferences it without a null check.
    /// </summary>
    public abstract class StartbauteilValidierungsRegelBase : ServiceRule, INetworkValidationRule
    {
        /// <summary>
        ///     Gets NetzwerkNavigationsParameter.
        /// </summary>
        protected INetzwerkNavigationsParameter NetzwerkNavigationsParameter;

        /// <summary>
        ///     Initializes a new instance of the <see cref="StartbauteilValidierungsRegelBase" /> class.
        /// </summary>
        protected StartbauteilValidierungsRegelBase()
            : base("StartbauteilValidierung", "Prüft, ob Startbauteile pro Medium vorhanden sind.")
        {
        }

        /// <inheritdoc />
        public IEnumerable<IMessage> Execute(IPipeNetwork network)
        {
            // Undefined is excluded on both sides, so segments without a defined medium never
            // demand a start part.
            Medium[] pipeMedium = network.Bauteile
                .OfType<PipeSegment>().ToArray()
                .Select(p => p.Medium)
                .Distinct()
                .Except(new[] { Medium.Undefined })
                .ToArray();
            // The result is collected into a list so that the derived media below can be appended.
            var medienMitStartbauteilen = NetzwerkNavigationsParameter.SubNetzwerkNavigationsParameter
                .SelectMany(
                    snnp => snnp.AnschlussErmittlungsFilter.GetFließwegStartBauteilAnschlüsse(network)).ToArray()
                .Select(a => a.Medium).Distinct()
                .Except(new[] { Medium.Undefined }).ToList();

            var zusatzMedien = new List<Medium>();
            // The widening is one level deep: media added here are not expanded again. Example: a
            // WasserDampfMischer start covers Wasser, WasserKonstant, WasserMischer, DampfMischer
            // and DampfKonstant, while a WasserKonstant start covers only Wasser besides itself.
            foreach (Medium medium in medienMitStartbauteilen)
            {
                switch (medium)
                {
                    case Medium.WasserMischer:
                        zusatzMedien.Add(Medium.Wasser);
                        zusatzMedien.Add(Medium.WasserKonstant);
                        break;
                    case Medium.WasserKonstant:
                        zusatzMedien.Add(Medium.Wasser);
                        break;
                    case Medium.Wasserdampf:
                        zusatzMedien.Add(Medium.Wasser_Warm);
                        break;
                    case Medium.WasserDampfMischer:
                        zusatzMedien.Add(Medium.Wasser);
                        zusatzMedien.Add(Medium.WasserKonstant);
                        zusatzMedien.Add(Medium.WasserMischer);
                        zusatzMedien.Add(Medium.DampfMischer);
                        zusatzMedien.Add(Medium.DampfKonstant);
                        break;
                    case Medium.DampfMischer:
                        zusatzMedien.Add(Medium.DampfKonstant);
                        break;
                    case Medium.VorlaufHeizung:
                        zusatzMedien.Add(Medium.RücklaufHeizung);
                        break;
                    case Medium.HeizwasserVorlauf:
                        zusatzMedien.Add(Medium.HeizwasserRücklauf);
                        break;
                    case Medium.Abwasser:
                        zusatzMedien.Add(Medium.Mischwasser);
                        break;
                }
            }
            medienMitStartbauteilen.AddRange(zusatzMedien.Distinct());

            // Example: the pipes carry Wasser and Abwasser and the only start medium is
            // WasserKonstant; Wasser is covered through the widening, so only Abwasser remains.
            Medium[] ohneStartbauteil = pipeMedium.Except(medienMitStartbauteilen).ToArray();

            var messageList = new List<IMessage>();
            // An empty result returns an empty list, which also keeps the All check below from
            // ever seeing an empty set.
            if (!ohneStartbauteil.Any())
            {
                return messageList;
            }

            DitaText exceptionMessage = DitaTextFactory.KeinStartbauteilVorhanden(
                string.Join(", ", ohneStartbauteil.Select(m => m.GetDescription())));
            // Only when every missing medium is Ultraschallsignal or Laserstrahl does the rule add
            // an error message and return normally. Any other missing medium makes Execute throw,
            // so no messages are returned in that case.
            if (ohneStartbauteil.All(m => m == Medium.Ultraschallsignal || m == Medium.Laserstrahl))
            {
                messageList.Add(MessageFactory.CreateMessage(new TalrovelException(exceptionMessage), MessageLevel.Error));
            }
            else
            {
                throw new TalrovelException(exceptionMessage);
            }

            return messageList;
        }
    }
}
