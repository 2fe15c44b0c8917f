/*
 * Checks that the non-circulating part of each hot drinking-water withdrawal flow path holds no
 * more than three litres. Each offending flow path gets an error, a stricter level than the
 * warnings of the other rules, naming the limit and the actual volume. If no path exceeds the
 * limit, a success message is added directly.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    using System.Collections.Generic;
    using System.Linq;
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.DomainTypes.Globalization;
    using Common.UiServices.Messages;
    using Contracts.Ergebnisse;
    using Contracts.Options.Immutable;
    using Hydraulic.Fließwege;
    using Messages.Contracts;
    using Messages.Services;

    internal class StagnationInPwhFließwegValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        /// <summary>
        /// Compared with strictly greater, so a path holding exactly 3 litres passes.
        /// </summary>
        private readonly Volumen _maximalErlaubtesNichtZirkulierendesVolumen = Volumen.FromLtr(3);

        public StagnationInPwhFließwegValidierungsRegel()
            : base("Nicht zirkulierendes PWH Volumen überprüfen",
                    "Überprüft ob das Volumen des nicht zirkulierenden Teils eines Warmwasser-Fließwegs zu groß ist")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
            TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();

            var fließwege = auslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                .Where(fw => fw.Medium == Medium.PWH).ToArray();

            // No hot-water flow paths yields an empty list without a success message.
            if (!fließwege.Any())
            {
                return messages;
            }

            // Paths whose non-circulating volume has no value are skipped entirely.
            foreach (var fließweg in fließwege
                .Where(fw => fw.NichtZirkulierendesPwcPwhVolumen.HasValue
                && fw.NichtZirkulierendesPwcPwhVolumen.Value > this._maximalErlaubtesNichtZirkulierendesVolumen))
            {
                var fw = fließweg;
                var volLtr = VolumenLtrGlobalizer.Global.GetDisplayString(fließweg.NichtZirkulierendesPwcPwhVolumen.Value);
                // The limit shown in the text comes from a separate 3-litre value, so changing the
                // field alone leaves the message, and the success text below, showing 3 litres.
                var exception = new InvalidFließwegException(fw, DitaTextFactory.PwhLeitungVerstoesstGegen3LiterRegel(Volumen.FromLtr(3).GetGlobalDisplayStringInLtr(), volLtr));
                messages.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error));
            }

            if (!messages.Any())
            {
                messages.Add(DitaTextFactory.PwhLeitungVerstoesstGegen3LiterRegel_Success(Volumen.FromLtr(3).GetGlobalDisplayStringInLtr()).ToIMessage());
            }

            return messages;
        }
    }
}
