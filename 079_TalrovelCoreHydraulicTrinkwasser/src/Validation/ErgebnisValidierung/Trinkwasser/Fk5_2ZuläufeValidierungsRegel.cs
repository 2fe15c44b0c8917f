/*
 * Warns when a safety separation station at the start of a pressure stage must deliver more than
 * its product's flow limit but does not have both inlets connected. Each pressure stage is checked
 * on its own and yields at most one warning, which is attached to the stage's start component.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    internal class Fk5_2ZuläufeValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public Fk5_2ZuläufeValidierungsRegel()
            : base("Sicherheitstrennstation Validierung", "Prüft den korrekten Einsatz der Sicherheitstrennstationen")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
                                                      TrinkwasserOptionen options)
        {
            var messages = new List<IMessage>();
            foreach (var druckstufe in trinkwasserAuslegungsErgebnis.Druckstufen)
            {
               // Stages that start with any other component, or whose start segment has no
               // station, are passed over.
               var startBauteil = druckstufe.StartBauteil as FK5StartBauteilSegment;
               if (startBauteil != null)
               {
                   var trennstation = startBauteil.Trennstation;
                   if (trennstation != null)
                   {
                       // An inlet counts as connected when the first connection of Verbraucher1 or
                       // Verbraucher2 has any attached connection, so the count is 0, 1 or 2.
                       var anzahlAngeschlosseneZuläufe = 0;
                       if (trennstation.Verbraucher1.Anschluss1.AngeschlosseneAnschlüsse.Any()) anzahlAngeschlosseneZuläufe++;
                       if (trennstation.Verbraucher2.Anschluss1.AngeschlosseneAnschlüsse.Any()) anzahlAngeschlosseneZuläufe++;

                       var gewünschterVolumenstrom = trennstation.Förderstrom;
                       // If the station has no product or no flow value, the lifted comparison is
                       // false and no warning is raised. For example, 120 l/min required against
                       // an 80 l/min limit warns with one inlet connected, but not with both.
                       if ((gewünschterVolumenstrom > trennstation.Produkt?.DurchflussMengenBegrenzung) && anzahlAngeschlosseneZuläufe < 2)
                       {
                           // Both flows are printed in litres per minute with no decimals.
                           messages.Add(
                               MessageFactory.CreateMessage(
                               new InvalidBauteilException(
                                   druckstufe.StartBauteil, DitaTextFactory.TW_Fk5_2ZulaeufeAnschliessen(string.Format("{0:F0}", trennstation.Förderstrom.Value.InLtrProMin), string.Format("{0:F0}",trennstation.Produkt?.DurchflussMengenBegrenzung.Value.InLtrProMin))),
                                   MessageLevel.Warning));
                       }
                   }
               }

            }

            return messages;

        }
    }
}
