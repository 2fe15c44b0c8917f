/*
 * Reports an error for every cold-water cooler found in the sections of the model's ring circuits.
 * Execute casts the model to the drinking-water type and flattens the sections of all rings into
 * one distinct array. It then scans each section's components for coolers. A set of coolers
 * already reported keeps a cooler that sits in several sections from producing a second message.
 * The options argument is not read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung
{
 /// <summary>
 /// Diese Klasse prüft die Teilstrecken eines Ringleitungsabschnitts,
 /// ob ein Kaltwasserkühler verbaut wurde. Ist diese erfolgt,
 /// wird ein Fehler erzeugt.
 /// </summary>
    public class KeinKaltwasserkühlerInRingleitungValidierungsRegel : ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
    {
        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TrinkwasserErfassungOptionen optionen)
        {
            // A direct cast, so a model of any other type throws InvalidCastException instead of
            // returning messages.
            var trinkwasserTeilstreckenModell = (TrinkwasserTeilstreckenModell)teilstreckenModell;
            var messages = new List<IMessage>();
            // Distinct drops repeats, so a section listed in two rings is scanned once rather than
            // twice.
            var allTeilstrecken = trinkwasserTeilstreckenModell.Ringleitungen
                .SelectMany(r => r.Teilstrecken)
                .Distinct()
                .ToArray();
            var already = new HashSet<KaltwasserKühler>();
            foreach (var teilstrecke in allTeilstrecken)
            {
                var bauteile = teilstrecke.Bauteile.OfType<KaltwasserKühler>();
                foreach (var kaltwasserKuehler in bauteile)
                {
                    if (already.Contains(kaltwasserKuehler))
                        continue;//we already catched that...
                    // The exception is never thrown; it only pairs the cooler with its text so the
                    // factory can build the message.
                    var exc = new InvalidBauteilException(kaltwasserKuehler, DitaTextFactory.KaltwasserKuehlerInRingWirdNichtUnterstuetzt());
                    var message = MessageFactory.CreateMessage(exc, MessageLevel.Error);
                    messages.Add(message);
                    already.Add(kaltwasserKuehler);
                }
            }
            // When there are no rings or no coolers, this is an empty list, which means the model
            // passes this rule.
            return messages;
        }
    }
}
