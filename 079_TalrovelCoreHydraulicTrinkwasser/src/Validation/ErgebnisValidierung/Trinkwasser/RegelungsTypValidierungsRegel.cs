/*
 * Reports an error for every component with control characteristics whose configured control type
 * HatZulässigenRegelungsTyp rejects. The rule itself only picks the message text and wraps the
 * component in an InvalidBauteilException. Each rejected component produces exactly one
 * Error-level message.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class RegelungsTypValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public RegelungsTypValidierungsRegel() : base("Regelungstyp-Validierung", "Prüft, ob die eingestellten Regelungstypen für das eingestellte Produkt zulässig sind.")
        {
        }

        #region Overrides of TrinkwasserErgebnisValidierungsRegel

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
        {
            var resultMessages = new List<IMessage>();
            // Only components implementing IBauteilMitRegelungsMerkmalen are checked, and all
            // other components of the result are skipped.
            var bauteileMitRegelungsMerkmalen = trinkwasserAuslegungsErgebnis.Bauteile.OfType<IBauteilMitRegelungsMerkmalen>().ToArray();
            foreach (var bauteil in bauteileMitRegelungsMerkmalen)
            {
                if (!bauteil.HatZulässigenRegelungsTyp())
                {
                    DitaText errorText;
                    // The two flushing component types get their own text; every other rejected
                    // component gets the generic unsupported-control text.
                    if (bauteil is Hygienespülung || bauteil is EntnahmeSpülventilMitDoppelAnschluss)
                    {
                        errorText = DitaTextFactory.TW_LORRIVAN_Hygienespuelung_Regelung();
                    }
                    else
                    {
                        errorText = DitaTextFactory.TW_RegelungWirdNichtUnterstuetzt();
                    }
                    // CanDeleteBauteil is set to false on the exception before it becomes the
                    // message.
                    var exception = new InvalidBauteilException(bauteil, errorText)
                        {
                            CanDeleteBauteil = false,
                        };

                resultMessages.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error));
                }
            }

            // Empty when every checked component has a permitted control type.
            return resultMessages;
        }


        #endregion
    }
}
