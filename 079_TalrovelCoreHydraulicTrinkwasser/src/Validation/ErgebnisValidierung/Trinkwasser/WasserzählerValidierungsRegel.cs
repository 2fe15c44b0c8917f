/*
 * Checks a drinking-water design result for water meters fitted in circulating pipe sections and
 * reports each one as a message. Execute keeps only the sections flagged as circulating, gathers
 * the water-meter components among their parts, and turns each into a message through an
 * invalid-component exception.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
    using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;

    /// <summary>
    ///     Die WasserzählerValidierungsRegel klasse.
    /// </summary>
    public class WasserzählerValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="WasserzählerValidierungsRegel" /> Klasse.
        /// </summary>
        public WasserzählerValidierungsRegel()
            : base("Wasserzählervalidierung", "Prüft, ob ein Wasserzähler in einer Zirkulationsleitung eingebaut wurde.")
        {
        }

        /// <inheritdoc />
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();

            // Only the section filter is evaluated up front by ToArray, while the component lookup
            // runs lazily during the loop. A section holding two meters yields two messages.
            var wasserzähler = trinkwasserAuslegungsErgebnis.AlleTeilstrecken.Where(teilstrecke => teilstrecke.IstZirkulierend).ToArray().SelectMany(ts => ts.Bauteile.OfType<Wasserzähler>());

            foreach (var apparat in wasserzähler)
            {
                // The exception carries the component itself, and its text names the component by
                // DisplayName.
                var message = MessageFactory.CreateMessage(new InvalidBauteilException(apparat, DitaTextFactory.ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(apparat.DisplayName)));
                messages.Add(message);
            }

            // The list is empty when no circulating section holds a meter, including when there
            // are no circulating sections.
            return messages;
        }
    }
}
