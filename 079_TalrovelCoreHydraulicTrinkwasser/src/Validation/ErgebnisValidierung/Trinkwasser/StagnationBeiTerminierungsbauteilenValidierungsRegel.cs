/*
 * Warns about dead-end lines leading to components that are used only now and then, where water
 * can stand. Execute selects every segment that carries a TerminierungsBauteil and is not
 * non-potable water. For each one it asks the rule's options whether its length and inner diameter
 * amount to stagnation. It raises one warning per such segment, showing its length in centimetres.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Bauteile.Einbauteile.Verbraucher;
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.DomainTypes.Globalization;
    using Common.UiServices.Messages;
    using Contracts.Ergebnisse;
    using Contracts.Options.Immutable;
    using Exceptions;
    using Hydraulic.Model;
    using Hydraulic.Teilstrecken;
    using Messages.Contracts;
    using Messages.Services;

    public class StagnationBeiTerminierungsbauteilenValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public StagnationBeiTerminierungsbauteilenValidierungsRegel() : base(
            "StagnationsVolumenValidierungsRegel",
            "Prüft die kritische Leitungslänge zu nur sporadisch durchflossenen Bauteilen")
        {
        }
        
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis networkToValidate,
            TrinkwasserOptionen options)
        {
            var optionen = options.StagnationBeiTerminierungsbauteilenValidierungsOptionen;

            var messages = new List<IMessage>();

            // Only non-potable segments (NPW, cold or warm) are excluded; every other medium,
            // including warm drinking water, is checked.
            var teilstreckenMitZuProlongierendemEnde = networkToValidate.Teilstrecken.Where(teilstrecke =>
                teilstrecke.Medium != Medium.NPW
                && teilstrecke.Bauteile.OfType<TerminierungsBauteil>().Any()).ToArray();

            // No candidate segments means an empty list, without any success message.
            if (!teilstreckenMitZuProlongierendemEnde.Any())
            {
                return messages;
            }

            // The decision rests entirely with IstStagnationVorhanden from the options; the query
            // is lazy and runs only when AddRange enumerates it.
            var inStagnationTs = teilstreckenMitZuProlongierendemEnde.Where(teilstrecke =>
                   optionen.IstStagnationVorhanden(teilstrecke.Länge,
                       teilstrecke.Rohr.Innendurchmesser))
                .Select(teilstrecke => new Tuple<Teilstrecke, Länge, double, Durchmesser>(teilstrecke,
                    teilstrecke.Länge,
                    optionen.LängeZuDurchmesserVerhältnis * teilstrecke.Rohr.Innendurchmesser.InCm,
                    teilstrecke.Rohr.Innendurchmesser));
            messages.AddRange(inStagnationTs.Select(item => MessageFactory.CreateMessage(new TrinkwasserTeilstreckeHygieneException(item.Item1,
                DitaTextFactory.StichleitungZuEinemNurSporadischDurchflossenenBauteil(LängeCmGlobalizer.Global.GetDisplayString(item.Item2))), MessageLevel.Warning)));

            // Called with the messages list and a key after the warnings are added, whether or not
            // any warnings were raised.
            SuccessMessageFactory.TryAddSuccessMessage(messages, "StichleitungZuEinemNurSporadischDurchflossenenBauteil");

            return messages;
        }
    }
}
