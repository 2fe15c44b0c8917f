/*
 * Checks, for every pressure stage of a drinking-water design result, whether the least favourable
 * drawing path still has more than 3 hPa of friction pressure per metre. Stages are walked
 * depth-first from those without predecessors, successors first. When a path falls short, an HTML
 * message box lists the pressure budget and possible remedies. If the user does not confirm with
 * Yes, a warning is added to the message collection and an InvalidUserOperationException ends the
 * whole check.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal class VerfügbarerDruckÜberprüfungsRegel : IVerfügbarerDruckÜberprüfungsRegel
    {
        /// <summary>
        /// Fixed threshold of 3 hPa per metre. Values at or below it trigger the prompt.
        /// </summary>
        private static readonly RWert AbsoluterMinimumDruckProMeter = RWert.FromHPaProM(3);
        private readonly IMessageCollection _messageCollection;
        private readonly TalrovelEventAggregator _talrovelEventAggregator;

        public VerfügbarerDruckÜberprüfungsRegel(IMessageCollection messageCollection, TalrovelEventAggregator talrovelEventAggregator)
        {
            _messageCollection = messageCollection;
            _talrovelEventAggregator = talrovelEventAggregator;
        }

        public void PrüfeVerfügbarenDruck(IAuslegungsErgebnis auslegungsErgebnis)
        {
            // The cast throws if the result is not a drinking-water design result. Root stages are
            // those with no predecessors; every other stage is reached through Nachfolger.
            var startDruckStufen = ((ITrinkwasserAuslegungsErgebnis) auslegungsErgebnis).Druckstufen.Where(ds => 
            {
                return !ds.Vorgänger.Any();
            });

            foreach (var druckstufe in startDruckStufen)
            {
                PrüfeDruckstufe(druckstufe);
            }
        }
        private void PrüfeDruckstufe(IDruckstufe druckstufe)
        {

            // Successors are checked before the stage itself. An exception in a deeper stage
            // therefore stops the check of this stage and of all stages not yet visited.
            foreach (var nachfolgendeDruckstufe in druckstufe.Nachfolger)
            {
                PrüfeDruckstufe(nachfolgendeDruckstufe);
            }

            // The first drawing path of the stage is treated as the least favourable, so the order
            // of Fließwege decides which path is checked. Stages without such a path are skipped.
            var ungünstigsterFließweg = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().FirstOrDefault();
            
            if (ungünstigsterFließweg != null)
            {
                PrüfeObVerfügbarerDruckFürBenutzerOkIst(druckstufe.Nummer.ToString(), ungünstigsterFließweg);
            }
        }

        internal void PrüfeObVerfügbarerDruckFürBenutzerOkIst(string druckstufenNummer, IPwcPwhEntnahmeFließweg ungünstigsterFließweg)
        {
            var fließweglänge = ungünstigsterFließweg.Länge;
            // For example, 150 hPa available over a 60 m path gives 2.5 hPa/m. Since 2.5 is not
            // above 3, the prompt is shown.
            var verfügbarerDruckProMeter = RWert.FromHPaProM(ungünstigsterFließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa / fließweglänge.InMeter);
            if(verfügbarerDruckProMeter <= AbsoluterMinimumDruckProMeter)
            {
                // These figures feed both the localized text and the detail table. The table shows
                // supply pressure minus geodetic loss, fitting loss and minimum flow pressure,
                // giving the available pressure.
                var eingangsdruck = ungünstigsterFließweg.GetMindestVersorgungsdruck();
                var mindestfließdruck = ungünstigsterFließweg.GetMindestFließDruck();
                var geodetischerDruckverlust = ungünstigsterFließweg.GetGeodätischenDruckverlust();
                var apparateDruckverlust = ungünstigsterFließweg.GetApparateDruckverlust();
                var verfügbarerDruck = ungünstigsterFließweg.VerfügbareRohrreibungsDruckdifferenz;
                var ditaText = DitaTextFactory.VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(
                    AbsoluterMinimumDruckProMeter.GetGlobalDisplayStringInHpaProM(),
                    druckstufenNummer,
                    verfügbarerDruckProMeter.GetGlobalDisplayStringInHpaProM(),
                    eingangsdruck.GetGlobalDisplayStringInHPa(),
                    geodetischerDruckverlust.GetGlobalDisplayStringInHPa(),
                    apparateDruckverlust.GetGlobalDisplayStringInHPa(),
                    mindestfließdruck.GetGlobalDisplayStringInHPa(),
                    verfügbarerDruck.GetGlobalDisplayStringInHPa(),
                    fließweglänge.GetGlobalDisplayStringInM());

                // Doubled braces survive string.Format as single CSS braces, and {0} receives the
                // composed message body.
                var htmlTemplate = "<!DOCTYPE html>" +
                    "<html>" +
                    "<head><meta http-equiv='Content-Type' content='text/html; charset=UTF-8'/>" +
                    "<style>* {{ font-family:\"Calibri\",sans-serif; }}" +
                    ".alnright {{ text-align: right; }}</style>" +
                    "</head>" +
                    "<body>{0}</body>" +
                    "</html>";

                // Builds the body: the localized text, a prompt to continue anyway, the pressure
                // table with right-aligned values, and a list of remedies.
                var talrovelXhtmlMessage = string.Format(
                    ditaText.Text +"<br/>" +
                    "<br/>" +
                    "<b>" + Properties.Resources.VerfügbarerDruckZuKlein_trotzdem_weiter + "</b>" +
                    "<br/>" +
                    "<br/>" +
                    "<b>" + string.Format(Properties.Resources.VerfügbarerDruckZuKlein_Details, druckstufenNummer)  + ":</b>"+
                    "<br/>"+
                    "<table>"+
                    "<tr><td>" + Properties.Resources.VerfügbarerDruckZuKlein_Eingangsdruck + ":</td><td class='alnright'>" + eingangsdruck.GetGlobalDisplayStringInHPa() + "</td></tr>" +
                    "<tr><td>- " + Properties.Resources.VerfügbarerDruckZuKlein_geodätischer_Druckverlust + ":</td><td class='alnright'>" + geodetischerDruckverlust.GetGlobalDisplayStringInHPa() + "</td></tr>" +
                    "<tr><td>- " + Properties.Resources.VerfügbarerDruckZuKlein_Apparate_Druckverlust + ":</td><td class='alnright'>" + apparateDruckverlust.GetGlobalDisplayStringInHPa() + "</td></tr>" +
                    "<tr><td>- " + Properties.Resources.VerfügbarerDruckZuKlein_Mindestfließdruck + ":</td><td class='alnright'>" + mindestfließdruck.GetGlobalDisplayStringInHPa() + "</td></tr>" +
                    "<tr><td>= " + Properties.Resources.VerfügbarerDruckZuKlein_verfügbarer_Druck + ":</td><td class='alnright'>" + verfügbarerDruck.GetGlobalDisplayStringInHPa() + "</td></tr>" +
                    "<tr><td>&nbsp;</td><td>&nbsp;</td></tr>" +
                    "<tr><td>" + Properties.Resources.VerfügbarerDruckZuKlein_Fließweglänge + ":</td><td class='alnright'>" + fließweglänge.GetGlobalDisplayStringInM() + "</td></tr>" +
                    "</table>" +
                    "<br/>" +
                    "<b>" + Properties.Resources.VerfügbarerDruckZuKlein_Lösungsmöglichkeiten + ":</b>" +
                    "<br/>" +
                    "<ul>" +
                    "<li>" + Properties.Resources.VerfügbarerDruckZuKlein_pmin_V_überprüfen + "</li>" +
                    "<li>" + Properties.Resources.VerfügbarerDruckZuKlein_Länge_des_Fließwegs_überprüfen + "</li>" +
                    "<li>" + Properties.Resources.VerfügbarerDruckZuKlein_Rohrnetzgeometrie_verändern + "</li>" +
                    "<li>" + Properties.Resources.VerfügbarerDruckZuKlein_Mindestfließdruckanforderung_reduzieren + "</li>" +
                    "<li>" + Properties.Resources.VerfügbarerDruckZuKlein_Apparatedruckverluste_überprüfen + "</li>" +
                    "<li>" + Properties.Resources.VerfügbarerDruckZuKlein_Einbau_Druckerhöhungsanlage + "</li>" +
                    "</ul>");

                // No is given as the default result.
                var messageBoxEvent = new MessageBoxEvent(string.Format(htmlTemplate, talrovelXhtmlMessage),
                    Properties.Resources.MessageBoxCaption_Hinweis, TalrovelMessageBoxButton.YesNo,
                    TalrovelMessageBoxResult.No);
                // The result is read right after Publish, so a subscriber must set it before
                // Publish returns.
                _talrovelEventAggregator.Publish(messageBoxEvent);

                // Any answer other than Yes records the path as invalid with a warning and throws.
                // The false argument is passed as the code shows, with its meaning defined in the
                // exception type.
                if (messageBoxEvent.MessageBoxResult != TalrovelMessageBoxResult.Yes)
                {
                    _messageCollection.Add(new InvalidFließwegException(ungünstigsterFließweg, ditaText), MessageLevel.Warning);
                    throw new InvalidUserOperationException(false);
                }
            }
        }

    }
}
