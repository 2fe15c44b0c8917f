using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Einbauteile = Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Übergang Innen/Außen Validierungsregel.
    /// </summary>
    /// <seealso cref="ServiceRule" />
    /// <seealso cref="IResultValidationRule{AbwasserOptionen}" />
    public class ÜbergangInnenAußenValidierungsRegel : ServiceRule, IAbwasserResultValidationRule, IResultValidationRule<AbwasserOptionen>
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ÜbergangInnenAußenValidierungsRegel" /> Klasse.
        /// </summary>
        public ÜbergangInnenAußenValidierungsRegel()
            : base("ÜbergangInnenAußenValidierung", "Übergang Innen/Außen Validierung")
        {
        }

        /// <summary>
        /// Validiert das Ergebnis der Auslegung.
        /// </summary>
        /// <param name="auslegungsErgebnis">Das Ergebnis der Auslegung.</param>
        /// <param name="validationOptions">Die Optionen für die Validierung</param>
        /// <returns>
        /// Eine Liste der Meldungen, die während der Validierung erstellt wurden.
        /// </returns>
        public IEnumerable<IMessage> Execute(Core.Hydraulic.Model.IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            var messages = new List<IMessage>();
            // Collects building transitions located in downpipes or downpipe offsets across all
            // sections.
            var hausdurchführungen = auslegungsErgebnis.Teilstrecken
                .Where(ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug())
                .SelectMany(a => a.Bauteile.OfType<Einbauteile.AbwasserHausdurchführung>()).ToArray();

            // All offending transitions are reported together in a single error message rather
            // than one per transition.
            if (hausdurchführungen.Any())
            {
                var message = MessageFactory.CreateMessage(new Core.PipeNetwork.Model.Bauteile.Exceptions.InvalidBauteilException(hausdurchführungen, DitaTextFactory.AW_UebergangInnenAussenInFallleitung()), MessageLevel.Error);
                messages.Add(message);
            }

            return messages;
        }
    }
}
