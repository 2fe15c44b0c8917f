/*
 * Post-processes drinking-water rings. For each ring whose through section carries water, it turns
 * the through section and the ring sections into pipe data for the first assumed operating case,
 * lets the ring calculation service search for the smallest through-flow with turbulent ring flow,
 * and stores that flow on the through section's flow divider. The progress text counts the rings.
 * A user cancel logs one error for the ring in progress and stops the loop, while a service
 * failure is rethrown as a ring exception naming that ring.
 */
using System.Collections.Generic;
using System.Linq;
// ReSharper disable RedundantUsingDirective
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
// ReSharper restore RedundantUsingDirective
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Common.UiServices;
using Talrovel.Common.Ringleitungsberechnung;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Berechnung.Ringleitungsberechnung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    /// <summary>
    /// Nachbereitung der Ringleitungsberechnung.
    /// Berechnung des minimalen nachgeschalteten Volumenstroms der Strömungsteiler für die turbulente Ringdurchströmung.
    /// </summary>
    public class RingleitungsNachbereitungsService
    {
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Created once per service with the given progress manager and reused for every ring, so
        /// all searches report to the same progress.
        /// </summary>
        private readonly ExtendedRingBerechnungsService _ringBerechnungsService;

        public  RingleitungsNachbereitungsService(IMessageCollection messageCollection, ProgressManager progressManager)
        {
            _ringBerechnungsService = new ExtendedRingBerechnungsService(progressManager);
            _messageCollection = messageCollection;
        }

        private void SetzeFürAlleStrömungsteilerMinimalenNachgeschaltetenVolumenstromMitTurbulenterRingStrömung(IEnumerable<Ringleitung> ringleitungen)
        {
            // Rings whose through section has another medium are skipped entirely, and their
            // dividers keep whatever value they had.
            var ringeMitWasserAlsFluid =
                (from ringleitung in ringleitungen
                where ringleitung.DurchgangsTeilstrecke.Medium == Medium.Wasser
                select ringleitung).ToArray();
            var ringeZaehler = 0;
            var ringeMitWasserAlsFluidCount = ringeMitWasserAlsFluid.Length;
            foreach (var ringleitung in ringeMitWasserAlsFluid)
            {
                try
                {
                    // The counter is read before it is incremented, so with three water rings the
                    // text shows 0, 1 and 2 of 3.
                    string progressDescription = string.Format(Resources.Ringleitung_ProgressMeldung_ermittle_Volumenstrom_für_Turbulenz, ringeZaehler, ringeMitWasserAlsFluidCount);
                    // SingleOrDefault gives null when there is no divider and throws when there
                    // are several; that exception is not caught here.
                    var strömungsteiler =
                        ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().SingleOrDefault();

                    // A ring without a divider is still counted but not calculated.
                    if (strömungsteiler != null)
                        strömungsteiler.MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing =
                            FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(ringleitung, BetriebsFall.ErsterAngenommenerBetriebsfall, progressDescription);
                    ringeZaehler++;
                }
                catch (OperationCanceledByUserException)
                {
                    // The error is attached to the ring that was being processed when the cancel
                    // happened.
                    _messageCollection.Add(
                        new InvalidRingleitungException(
                            ringleitung,
                            DitaTextFactory.TW_AbbruchRingleitungsNachberechnung()),
                            MessageLevel.Error);
                    // The remaining rings are left unprocessed; values already stored on earlier
                    // dividers stay.
                    break;
                }
            }
        }

        public void Execute(IEnumerable<Ringleitung> ringleitungen)
        {
            SetzeFürAlleStrömungsteilerMinimalenNachgeschaltetenVolumenstromMitTurbulenterRingStrömung(ringleitungen);
        }

        /// <summary>
        /// Untersucht die gegebene ringleitung und ermittelt den minimalen Volumenstrom bei turbulenter Ringdurchströmung.
        /// </summary>
        /// <param name="ringleitung">Die zu untersuchende Ringleitung.</param>
        /// <param name="betriebsFall">Der zu untersuchende Betriebsfall.</param>
        /// <param name="progressDescription">Beschreibung im Fortschrittsdialog der GUI.</param>
        /// <returns>Der minimale Durchgangsvolumenstrom bei turbulenter Ringdurchströmung.</returns>
        public Volumenstrom? FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(Ringleitung ringleitung, BetriebsFall betriebsFall, string progressDescription)
        {
            Volumenstrom? minDurchgangsVolumenstrom = null;
            try
            {

                // Each section is converted for the given operating case, and the ring sections
                // keep the order of ringleitung.Teilstrecken.
                var durchgangsTeilstreckePipeData = RingPipeDataFactory.CreateRingPipeData(ringleitung.DurchgangsTeilstrecke, betriebsFall);
                var ringTeilstreckePipeData = ringleitung.Teilstrecken.Select(ts => RingPipeDataFactory.CreateRingPipeData(ts, betriebsFall)).ToArray();

                //der eigentliche algorythmus ist eingekapselt in ein objecR
                var result =
                    _ringBerechnungsService.FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(
                        durchgangsTeilstreckePipeData, ringTeilstreckePipeData, progressDescription);

                // Only the total flow of the service result is kept.
                minDurchgangsVolumenstrom = result.GesamtVolumenstrom;
            }
            catch (RingBerechnungsServiceException ex)
            {
                // The service message is passed into the text so the user sees why the minimum
                // flow could not be found; the original exception is not kept as an inner
                // exception.
                throw new Exceptions.InvalidRingleitungException(ringleitung, DitaTextFactory.MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(ex.Message));
            }

            return minDurchgangsVolumenstrom;
        }



    }
}
