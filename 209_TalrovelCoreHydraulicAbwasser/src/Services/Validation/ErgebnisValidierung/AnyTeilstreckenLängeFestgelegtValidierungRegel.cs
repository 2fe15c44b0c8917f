/*
 * Emits one warning when a result that comes from a schematic drawing contains sections of type
 * Abwasser, other than component-internal ones, that have no fixed length. The warning carries the
 * count of such sections and the total count of Abwasser sections. It points at the non-generated
 * components of the sections that lack a length.
 */
#region Usings

using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile.Group;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Utilities;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

#endregion

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// Regel, die überprüft:, ob die Längen von Sammelleitungen editiert wurde.
    /// </summary>
    public class AnyTeilstreckenLängeFestgelegtValidierungRegel : ServiceRule, IAbwasserResultValidationRule
    {
        /// <inheritdoc />
        public AnyTeilstreckenLängeFestgelegtValidierungRegel() : base("TeilstreckenlängenValidierung",
            "Überprüft, ob die Länge von Sammelleitungen editiert wurde.")
        {
        }

        /// <inheritdoc />
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis,
            AbwasserOptionen validationOptions)
        {
            List<IMessage> listOfMessages = new List<IMessage>();
            // For results not sourced from a schematic drawing, the rule does nothing and returns
            // an empty list.
            if (auslegungsErgebnis.IsNetworkSourceSchematicDrawing)
            {
                Teilstrecke[] sammelleitungen = auslegungsErgebnis.Teilstrecken
                    .Where(t => t.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser).ToArray();
                // Component-internal sections are left out here, but they still count toward the
                // total taken above.
                Teilstrecke[] sammelleitungenOhneFestgelegteLänge = sammelleitungen
                    .Where(t => !t.IstBauteilInterneTeilstrecke && !t.Merkmale.FestgelegteLänge.HasValue).ToArray();
                // Distinct reports a component that belongs to several such sections only once.
                // Generated components are dropped, so only non-generated ones are flagged.
                IEnumerable<IRohrnetzBauteil> invalideBauteile = sammelleitungenOhneFestgelegteLänge
                    .SelectMany(u => u.Bauteile).Where(b => !b.IstGeneriertesBauteil).Distinct();
                if (sammelleitungenOhneFestgelegteLänge.Any())
                {
                    // For example, 3 sections without a length out of 10 Abwasser sections pass
                    // "3" and "10" into the text.
                    DitaText ditaText = DitaTextFactory.AW_KeineFestgelegteTeilstreckenLaenge(
                        sammelleitungenOhneFestgelegteLänge.Length.ToString(), sammelleitungen.Length.ToString());
                    
                    InvalidBauteilExceptionWithoutDeleteQuickFix exception =
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(invalideBauteile, ditaText);
                    // All offending sections are combined into one warning rather than one warning
                    // per section.
                    IMessage message = MessageFactory.CreateMessage(exception, MessageLevel.Warning);
                    listOfMessages.Add(message);
                }
            }
            return listOfMessages;
        }
    }
}
